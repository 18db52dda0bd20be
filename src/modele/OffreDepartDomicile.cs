/*
 * Offer subtype that adds an array of strings named ramassages to the base offer fields.
 */
namespace covoiturage.modele
{
    public class OffreDepartDomicile : Offre
    {
        public string[] ramassages { get; set; }
    }
}
