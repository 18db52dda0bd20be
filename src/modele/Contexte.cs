/*
 * Keeps the application's data in memory: static lists of drivers, of offers leaving from the
 * company and of offers leaving from home, filled by the static constructor before any member is
 * used. Query methods filter these lists with LINQ and return new lists that hold the same stored
 * objects, so an object taken from a result can be passed back to supprimeroffre to delete it from
 * the shared list. ajouteChauffeur appends a driver unless one with the same user and password
 * exists. getLogin builds a user name and a random password without storing them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using System.Security.Cryptography;

namespace covoiturage.modele
{
    /// <summary>
    /// All members are static, so every page sees the same lists, and the static constructor runs
    /// once, before the first access.
    /// </summary>
    public class Contexte
    {
        #region Déclarations
        /// <summary>
        /// Length of the passwords produced by getLogin.
        /// </summary>
        private const int NB_CAR_MDP = 4;

        /// <summary>
        /// Backing list for drivers. It must be filled before the offer lists, whose seed data
        /// looks drivers up in it.
        /// </summary>
        private static List<Chauffeur> _lesChauffeurs;

        /// <summary>
        /// Every lookup below reads through this property, so assigning a new list replaces the
        /// data for all later queries. Assigning null makes them throw.
        /// </summary>
        public static List<Chauffeur> lesChauffeurs
        {
            get { return _lesChauffeurs; }
            set { _lesChauffeurs = value; }
        }


        /// <summary>
        /// Offers are kept in two separate lists by direction, and each list has its own query and
        /// delete methods.
        /// </summary>
        private static List<OffreDepartEntreprise> _lesOffresDepartEntreprise;

        public static List<OffreDepartEntreprise> lesOffresDepartEntreprise
        {
            get { return _lesOffresDepartEntreprise; }
            set { _lesOffresDepartEntreprise = value; }
        }

        private static List<OffreDepartDomicile> _lesOffresDepartDomicile;

        public static List<OffreDepartDomicile> lesOffresDepartDomicile
        {
            get { return _lesOffresDepartDomicile; }
            set { _lesOffresDepartDomicile = value; }
        }

        #region  retourner une liste 
       

        /// <summary>
        /// Matches on the id of the chauffeur object held by each offer, using case-sensitive
        /// string equality. With the seed data, id "1" yields offers 1, 4 and 10. An id no driver
        /// has gives an empty list, never null.
        /// </summary>
        public static List<OffreDepartEntreprise> getMesOffresDepartEntreprise(string idChauffeur)
       {
           return lesOffresDepartEntreprise.Where(o => o.chauffeur.id == idChauffeur).ToList();
       }

        /// <summary>
        /// Same filter on the home-departure list. For id "5" the seed data gives offers 8 and 9.
        /// </summary>
        public static List<OffreDepartDomicile> getMesOffresDepartDomicile(string idChauffeur)
        {
            return lesOffresDepartDomicile.Where(o => o.chauffeur.id == idChauffeur).ToList();
        }

        /// <summary>
        /// Returns the first driver with this id, or null when none has it. It is private and used
        /// by the static constructor to attach drivers to seed offers; the public two-parameter
        /// overload is a different lookup.
        /// </summary>
        private static Chauffeur getLeChauffeur(string id)
        {
            Chauffeur leChauffeur = null;
            var les = lesChauffeurs.Where(o => o.id == id).ToList();
            if (les.Count > 0) leChauffeur = les.First();
            return leChauffeur;
        }

        /// <summary>
        /// Login lookup: user and mdp must both match exactly, case included, so a user name
        /// differing only in case, such as "aubrya" instead of "aubryA", returns null. It also
        /// serves as the duplicate test in ajouteChauffeur.
        /// </summary>
        public static Chauffeur getLeChauffeur(string user, string mdp)
        {
            Chauffeur leChauffeur = null;
            var les = lesChauffeurs.Where(o => o.user == user && o.mdp == mdp).ToList();
            if (les.Count > 0) leChauffeur = les.First();
            return leChauffeur;
        }

        /// <summary>
        /// Exact, case-sensitive match on the day text. "mardi" gives offers 1, 2, 5 and 11 from
        /// the seed data, while "Mardi" gives an empty list. The date field is not looked at, so
        /// permanent and dated offers are returned alike.
        /// </summary>
        public static List<OffreDepartEntreprise> getLesOffresDepartEntreprise(string jour)
        {
            return lesOffresDepartEntreprise.Where(o => o.jour==jour).ToList();
        }

        /// <summary>
        /// Same filter on the home-departure list. "lundi" gives offers 1, 7, 8 and 10.
        /// </summary>
        public static List<OffreDepartDomicile> getLesOffresDepartDomicile(string jour)
        {
            return lesOffresDepartDomicile.Where(o => o.jour == jour).ToList();
        }

        #endregion
        #region ajout,mise à jour,suppression

        /// <summary>
        /// Adds the driver only when no stored driver has the same user and mdp pair. Otherwise it
        /// returns silently and leaves the argument's id unchanged. A driver with an existing user
        /// name but a different password is added.
        /// </summary>
        public static void ajouteChauffeur(Chauffeur chauffeur)
        {
            if (getLeChauffeur(chauffeur.user, chauffeur.mdp) == null)
            {
                // The id is the list size plus one, so with the five seed drivers the first added
                // driver gets "6". This overwrites any id already set on the argument.
                chauffeur.id = (lesChauffeurs.Count + 1).ToString();
                lesChauffeurs.Add(chauffeur);
            }
        }
        /// <summary>
        /// Builds a string of nb characters, each picked by one cryptographically random byte taken
        /// modulo the table length. An nb of 0 gives an empty string.
        /// </summary>
        private static string getMdp(int nb)
        {
            RNGCryptoServiceProvider r = new RNGCryptoServiceProvider();
            byte[] octet = new byte[1];
            string mdp = "";
            // The table holds 23 characters: the letters A to R without O, and the digits 1 to 6.
            char[] tab = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', '1', '2', '3', '4', '5', '6' };
            for (int i = 0; i < nb; i++)
            {
                r.GetBytes(octet);
                // A byte of 200 gives 200 % 23 = 16, which is 'R'. A byte of 30 gives 7, which is
                // 'H'.
                mdp += tab[octet[0] % tab.Length];
            }
            return mdp;

        }
        /// <summary>
        /// Builds the pair { user, mdp } without storing anything. user is nom in lower case
        /// followed by the first letter of prenom in upper case, so "Dupont" and "jean" give
        /// "dupontJ". mdp is a fresh random password of NB_CAR_MDP characters. An empty prenom
        /// makes the [0] index throw IndexOutOfRangeException.
        /// </summary>
        public static string[] getLogin(string nom, string prenom)
        {
            string user=nom.ToLower() + prenom.ToUpper()[0];
            string mdp=getMdp(NB_CAR_MDP);
            return new string[] { user, mdp };

        }
        /// <summary>
        /// List.Remove deletes the first element equal to o and does nothing when there is none.
        /// Objects returned by the query methods are the stored instances, so passing one back
        /// removes it. Only Contexte's list changes, and a page's own copy must be updated by the
        /// page.
        /// </summary>
        public static void supprimeroffre(OffreDepartDomicile o)
        {
            lesOffresDepartDomicile.Remove(o);
        }
        /// <summary>
        /// Same removal for company-departure offers. The overload is chosen by the static type of
        /// the argument.
        /// </summary>
        public static void supprimeroffre(OffreDepartEntreprise o)
        {
            lesOffresDepartEntreprise.Remove(o);
        }
        #endregion
        #endregion
        #region données statiques
        /// <summary>
        /// Runs once, before the first use of Contexte. Seed drivers go through Chauffeur's
        /// validating setters, so a seed value those setters reject would throw here and make every
        /// later access to Contexte fail with TypeInitializationException.
        /// </summary>
        static Contexte()
        {

            // Drivers must be assigned first: the offer seeds below call getLeChauffeur, which
            // reads this list and would throw on a null list if the order were swapped.
            _lesChauffeurs = new List<Chauffeur>() { 
new Chauffeur() { id  ="1",
                  nom ="Aubry",
                  prenom ="Agnes",
                  mail= "aubry@mail.example",
                  tel = "0600000001",
                  mdp = "aaaa",
                  user= "aubryA"},
new Chauffeur() { id  ="2",
                  nom ="Bertin",
                  prenom ="Bruno",
                  mail= "bertin@mail.example",
                  tel = "0600000002",
                  mdp = "bbbb",
                  user= "bertinB"},
new Chauffeur() { id  ="3",
                  nom ="Colin",
                  prenom ="Cecile",
                  mail= "colin@mail.example",
                  tel = "0600000003",
                  mdp = "cccc",
                  user= "colinC"},
new Chauffeur() { id  ="4",
                  nom ="Durand",
                  prenom ="Denis",
                  mail= "durand@mail.example",
                  tel = "0600000004",
                  mdp = "dddd",
                  user= "durandD"},
new Chauffeur() { id  ="5",
                  nom ="Evrard",
                  prenom ="Emma",
                  mail= "evrard@mail.example",
                  tel = "0600000005",
                  mdp = "eeee",
                  user= "evrardE"}
                                            };

            // Each offer gets the shared Chauffeur instance found by id, not a copy, so a change
            // to a driver shows through every offer that points to it. The driver ids used here
            // are 1 to 5. heure and date are free text, with date holding either "permanent" or a
            // calendar date written as text.
            _lesOffresDepartEntreprise = new List<OffreDepartEntreprise>() 
            {
                new OffreDepartEntreprise() { id  ="1",
                                    chauffeur=getLeChauffeur("1"),
                                    jour="mardi",
                                    heure="15h",
                                    date="permanent",                                   
                                    lieu="paris 20"    




                                        },
                   new OffreDepartEntreprise()   {id  ="2",
                                    chauffeur=getLeChauffeur("2"),
                                    jour="mardi",
                                    heure="16h",
                                    date="15/02/2014",
                                    lieu="Métro Robespierre"   
                                        },
                   new OffreDepartEntreprise()      { id  ="3",
                                    chauffeur=getLeChauffeur("3"),
                                    jour="mercredi",
                                    heure="17h30",
                                    date="26/02/2014",                                  
                                    lieu="Bobigny Mairie" 
                                        },
                     new OffreDepartEntreprise()    { id  ="4",
                                    chauffeur=getLeChauffeur("1"),
                                    jour="mercredi",
                                    heure="17h",
                                    date="permanent",                                   
                                    lieu="paris 20"    
                                        },
                   new OffreDepartEntreprise()      { id  ="5",
                                    chauffeur=getLeChauffeur("2"),
                                    jour="mardi",
                                    heure="17h30",
                                    date="28/02/2014",                                   
                                    lieu="Métro Robespierre"   
                                        },
                    new OffreDepartEntreprise()    { id  ="6",
                                    chauffeur=getLeChauffeur("3"),
                                    jour="vendredi",
                                    heure="15h30",
                                    date="permanent",                                   
                                    lieu="Bobigny Mairie" 
                                        },
                     new OffreDepartEntreprise()    { id  ="7",
                                    chauffeur=getLeChauffeur("4"),
                                    jour="lundi",
                                    heure="16h",
                                    date="permanent",                                  
                                    lieu="Métro république" 
                                        },
                   new OffreDepartEntreprise()      { id  ="8",
                                    chauffeur=getLeChauffeur("5"),
                                    jour="lundi",
                                    heure="17h",
                                    date="21/02/2014",                                  
                                    lieu="Métro Bastille" 
                                        },
                   new OffreDepartEntreprise()      { id  ="9",
                                    chauffeur=getLeChauffeur("5"),
                                    jour="mercredi",
                                    heure="17h30",
                                    date="28/02/2014",                                  
                                    lieu="Métro Bastille" 
                                        },
                     new OffreDepartEntreprise()    { id  ="10",
                                    chauffeur=getLeChauffeur("1"),
                                    jour="lundi",
                                    heure="16h",
                                    date="permanent",                                   
                                    lieu="paris 20"    
                                        },
                   new OffreDepartEntreprise()      { id  ="11",
                                    chauffeur=getLeChauffeur("2"),
                                    jour="mardi",
                                    heure="17h30",
                                    date="30/01/2014",                                   
                                    lieu="Métro Robespierre"   
                                        },
                    new OffreDepartEntreprise()    { id  ="12",
                                    chauffeur=getLeChauffeur("4"),
                                    jour="jeudi",
                                    heure="17h30",
                                    date="permanent",                                   
                                    lieu="Bobigny Mairie" 
                                        }
    


            };


            // Each home-departure offer also carries ramassages, an array of place names. Offers 8
            // and 9 have one entry and the rest have two.
            _lesOffresDepartDomicile = new List<OffreDepartDomicile>()
            {
                new OffreDepartDomicile() { id  ="1",
                                    chauffeur=getLeChauffeur("1"),
                                    jour="lundi",
                                    heure="8h",
                                    date="permanent",                                 
                                    lieu="paris 20",
                                    ramassages = new string[2]{"Métro Gambetta","Porte des Lilas"}    




                                        },
                   new OffreDepartDomicile()   {id  ="2",
                                    chauffeur=getLeChauffeur("2"),
                                    jour="mardi",
                                    heure="7h",
                                    date="15/02/2014",
                                    lieu="Métro Robespierre",
                                    ramassages=new string[2]{"Métro Mairie de Montreuil","Place de Villiers A3"}
                                        },
                   new OffreDepartDomicile()      { id  ="3",
                                    chauffeur=getLeChauffeur("3"),
                                    jour="mercredi",
                                    heure="7h30",
                                    date="26/02/2014",                                   
                                    lieu="Bobigny Mairie",
                                    ramassages=new string[2]{"Autoroute A3 Bobigny","Autoroute A3 sortie Aulnay"}
                                        },
                     new OffreDepartDomicile()    { id  ="4",
                                    chauffeur=getLeChauffeur("1"),
                                    jour="mercredi",
                                    heure="9h",
                                    date="permanent",                                
                                    lieu="paris 20",
                                    ramassages=new string[2]{"Métro Gambetta","Porte des Lilas"}
                                        },
                   new OffreDepartDomicile()      { id  ="5",
                                    chauffeur=getLeChauffeur("2"),
                                    jour="mardi",
                                    heure="11h30",
                                    date="28/02/2014",                                   
                                    lieu="Métro Robespierre",
                                    ramassages=new string[2]{"Métro Mairie de Montreuil","Place de Villiers A3"}
                                        },
                    new OffreDepartDomicile()    { id  ="6",
                                    chauffeur=getLeChauffeur("3"),
                                    jour="vendredi",
                                    heure="10h30",
                                    date="permanent",                                   
                                    lieu="Bobigny Mairie",
                                    ramassages=new string[2]{"Autoroute A3 Bobigny","Autoroute A3 sortie Aulnay"}
                                        },
                     new OffreDepartDomicile()    { id  ="7",
                                    chauffeur=getLeChauffeur("4"),
                                    jour="lundi",
                                    heure="8h",
                                    date="permanent",                                  
                                    lieu="Métro république",
                                    ramassages=new string[2]{"Métro Belleville","Porte des Lilas"}
                                        },
                   new OffreDepartDomicile()      { id  ="8",
                                    chauffeur=getLeChauffeur("5"),
                                    jour="lundi",
                                    heure="10h",
                                    date="21/02/2014",                                  
                                    lieu="Métro Bastille",
                                    ramassages=new string[1]{"Métro Porte de Bercy"}
                                        },
                   new OffreDepartDomicile()      { id  ="9",
                                    chauffeur=getLeChauffeur("5"),
                                    jour="mercredi",
                                    heure="9h30",
                                    date="28/02/2014",                                  
                                    lieu="Métro Bastille",
                                    ramassages=new string[1]{"Métro Porte de Bercy"}
                                        },
                     new OffreDepartDomicile()    { id  ="10",
                                    chauffeur=getLeChauffeur("1"),
                                    jour="lundi",
                                    heure="8h",
                                    date="permanent",                                   
                                    lieu="paris 20",
                                    ramassages = new string[2]{"Métro Gambetta","Porte des Lilas"}    




                                        },
                   new OffreDepartDomicile()      { id  ="11",
                                    chauffeur=getLeChauffeur("2"),
                                    jour="mardi",
                                    heure="7h30",
                                    date="30/01/2014",                                   
                                    lieu="Métro Robespierre",
                                    ramassages=new string[2]{"Métro Mairie de Montreuil","Place de Villiers A3"}
                                        },
                    new OffreDepartDomicile()    { id  ="12",
                                    chauffeur=getLeChauffeur("4"),
                                    jour="jeudi",
                                    heure="8h30",
                                    date="permanent",                                   
                                    lieu="Bobigny Mairie",
                                    ramassages=new string[2]{"Métro Belleville","Porte des Lilas"}
                                        }
                                      
};
        }
        #endregion
        }
}
