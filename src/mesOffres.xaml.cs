/*
 * Lists the offers of the driver whose id is in the application state, in two list boxes by offer
 * type, and deletes an offer once the user confirms it in a message box. Each list box is bound to
 * its own ObservableCollection built from a Contexte query. A deletion removes the item from that
 * collection, which refreshes the list box, and then from Contexte's shared static list. A slider
 * handler shows the slider's value as hours and minutes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Collections.ObjectModel;
using Microsoft.Phone.Shell;
using covoiturage.modele;
namespace covoiturage
{
    public partial class mesOffres : PhoneApplicationPage
    {
        /// <summary>
        /// Page-owned copies of the query results. Removing from them updates the bound list boxes,
        /// but Contexte's lists must be updated separately.
        /// </summary>
        ObservableCollection<OffreDepartEntreprise> mesOffresDepartEntreprise;
        ObservableCollection<OffreDepartDomicile> mesOffresDepartDomicile;

        
        public mesOffres()
        {
            InitializeComponent();
            // Throws KeyNotFoundException if "idChauffeur" has not been stored in the state before
            // this page is built.
            string idChauffeur = PhoneApplicationService.Current.State["idChauffeur"].ToString();
            mesOffresDepartEntreprise = new ObservableCollection<OffreDepartEntreprise>(Contexte.getMesOffresDepartEntreprise(idChauffeur));
            mesOffresDepartDomicile= new ObservableCollection<OffreDepartDomicile>(Contexte.getMesOffresDepartDomicile(idChauffeur));
            lstDepartEntreprise.ItemsSource=mesOffresDepartEntreprise;
            lstDepartDomicile.ItemsSource = mesOffresDepartDomicile; 
        }

        private void lstDepartEntreprise_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also fires when an item is only deselected or removed, for example
            // after the Remove below, and then AddedItems is empty.
            if (e.AddedItems.Count > 0)
            {
                OffreDepartEntreprise offreSelectionnee = (OffreDepartEntreprise)e.AddedItems[0];
                MessageBoxResult res = MessageBox.Show("Confirmez la suppression", "Supprimer une offre", MessageBoxButton.OKCancel);
                if (res == MessageBoxResult.OK)
                {
                    mesOffresDepartEntreprise.Remove(offreSelectionnee);
                    Contexte.supprimeroffre(offreSelectionnee);
                }
            }
        }

        private void lstDepartDomicile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                OffreDepartDomicile offreSelectionnee = (OffreDepartDomicile)e.AddedItems[0];
                MessageBoxResult res = MessageBox.Show("Confirmez la suppression", "Supprimer une offre", MessageBoxButton.OKCancel);
                if (res == MessageBoxResult.OK)
                {
                    mesOffresDepartDomicile.Remove(offreSelectionnee);
                    Contexte.supprimeroffre(offreSelectionnee);
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (slider1 != null)
            {
                 // The value is treated as minutes and truncated: 485.7 gives 485, which is 8 and
                 // 5, shown as "8 h 5" with no zero padding.
                 int heure = (int)slider1.Value;
                 int minute=heure % 60;
                 int h = heure / 60;
                txtHeure.Text = h.ToString() + " h " + minute.ToString();

            }
        }

       
    }
}
