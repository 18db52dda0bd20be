/*
 * Offer subtype adding no members; only its type tells it apart from other offers.
 */
namespace covoiturage.modele
{
    public class OffreDepartEntreprise : Offre
    {
    }
}
