/*
 * Logs a driver in, then passes the driver's id to the offers page through the shared application
 * state.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using covoiturage.modele;
namespace covoiturage
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void btnConnexion_Click(object sender, RoutedEventArgs e)
        {
            Chauffeur leChauffeur = Contexte.getLeChauffeur(txtUser.Text, txtMdp.Password);
            // A null result means no driver has this user and password. ContexteTests shows a
            // right user with a wrong password gives null.
            if (leChauffeur != null)
            {
                PhoneApplicationService.Current.State["idChauffeur"] = leChauffeur.id;
                NavigationService.Navigate(new Uri("/mesOffres.xaml", UriKind.Relative));
            }
            else
            {
                MessageBox.Show("Utilisateur ou mot de passe incorrect", "Connexion");
            }
        }
    }
}
