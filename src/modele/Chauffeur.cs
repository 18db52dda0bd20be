/*
 * Holds one driver's data. The setters of nom, mail and tel check the value and throw a plain
 * Exception with a French message instead of storing it, while the other properties accept
 * anything.
 */
using System.Text.RegularExpressions;
using System;


namespace covoiturage.modele
{
    public class Chauffeur
    {
        public string id { get; set; }

        string _nom;
        public string nom
        {
            get
            {
                return _nom;
            }
            set
            {
                if (!string.IsNullOrEmpty(value)) _nom = value;
                else throw new Exception("Le champ nom ne doit pas être vide !!");
            }
        }

        public string prenom { get; set; }


        string _mail;
        public string mail
        {
            get { return _mail; }
            set
            {
                // The pattern has no anchors, so IsMatch succeeds when any part of the value has
                // the shape of an address.
                Regex r = new Regex(@"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?");
                if (!r.IsMatch(value) || string.IsNullOrEmpty(value))
                {
                    throw new Exception("Adresse mail non valide !!");
                }
                _mail = value;
            }
        }
        private string _tel;
        public string tel
        {
            get { return _tel; }
            set
            {
                // Only the length is checked, so the value must be exactly 10 characters long, as
                // in "0600000001".
                if (value.Length != 10 || string.IsNullOrEmpty(value))
                    throw new Exception("le numéro de téléphone doit contenir 10 chiffres !!");
                _tel = value;
            }
        }

        public string user { get; set; }
        public string mdp { get; set; }

    }
}
