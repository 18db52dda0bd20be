/*
 * Carpool offer data: its driver, plus day, time, date and place, all held as strings.
 */
namespace covoiturage.modele
{
    public class Offre
    {
        public string id { get; set; }
        public Chauffeur chauffeur { get; set; }
        public string jour { get; set; }
        public string heure { get; set; }
        public string date { get; set; }
        public string lieu { get; set; }
    }
}
