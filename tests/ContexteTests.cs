/*
 * Tests Contexte against its seed data: which offer ids each driver and each day yields, lookup by
 * login, login generation, removing offers and adding drivers.
 */
using System.Linq;
using covoiturage.modele;
using Xunit;

namespace covoiturage.tests
{
    // Contexte's lists are static: the tests of one class run one after the other, and each leaves them as it found them.
    public class ContexteTests
    {
        [Fact]
        public void mesOffresDonneLesOffresDuChauffeurSeulement()
        {
            // Driver "1" has offers 1, 4 and 10 in both lists. The asserts compare ids in list
            // order.
            Assert.Equal(new[] { "1", "4", "10" }, Contexte.getMesOffresDepartEntreprise("1").Select(o => o.id));
            Assert.Equal(new[] { "1", "4", "10" }, Contexte.getMesOffresDepartDomicile("1").Select(o => o.id));
        }

        [Fact]
        public void supprimeroffreRetireLOffreDesOffresDuChauffeur()
        {
            OffreDepartEntreprise entreprise = Contexte.getMesOffresDepartEntreprise("2")[0];
            OffreDepartDomicile domicile = Contexte.getMesOffresDepartDomicile("2")[0];
            // The indexes are saved before removal so the finally block can put each offer back at
            // its old place, keeping the order other tests compare.
            int indexEntreprise = Contexte.lesOffresDepartEntreprise.IndexOf(entreprise);
            int indexDomicile = Contexte.lesOffresDepartDomicile.IndexOf(domicile);
            try
            {
                Contexte.supprimeroffre(entreprise);
                Contexte.supprimeroffre(domicile);
                Assert.DoesNotContain(entreprise, Contexte.getMesOffresDepartEntreprise("2"));
                Assert.DoesNotContain(domicile, Contexte.getMesOffresDepartDomicile("2"));
                // Driver "2" is left with two OffreDepartEntreprise offers, so it had three before
                // the removal.
                Assert.Equal(2, Contexte.getMesOffresDepartEntreprise("2").Count);
            }
            finally
            {
                Contexte.lesOffresDepartEntreprise.Insert(indexEntreprise, entreprise);
                Contexte.lesOffresDepartDomicile.Insert(indexDomicile, domicile);
            }
        }

        [Fact]
        public void getLeChauffeurTrouveLeChauffeurParSonUserEtSonMdp()
        {
            Assert.Equal("Aubry", Contexte.getLeChauffeur("aubryA", "aaaa").nom);
            Assert.Null(Contexte.getLeChauffeur("aubryA", "bbbb"));
        }

        [Fact]
        public void lesOffresDuJourNeDonnentQueCeJour()
        {
            Assert.Equal(new[] { "7", "8", "10" }, Contexte.getLesOffresDepartEntreprise("lundi").Select(o => o.id));
            // Offer 1 is a Monday offer only in the home list, so the two days' lists differ.
            Assert.Equal(new[] { "1", "7", "8", "10" }, Contexte.getLesOffresDepartDomicile("lundi").Select(o => o.id));
        }

        [Fact]
        public void getLoginDonneLeUserEtUnMdpDeQuatreCaracteres()
        {
            string[] login = Contexte.getLogin("Martin", "Paul");
            // The user is the lower-cased last name followed by the first name's initial: Martin,
            // Paul gives martinP.
            Assert.Equal("martinP", login[0]);
            Assert.Equal(4, login[1].Length);
            // Only the length and the allowed characters are checked, not an exact value.
            Assert.All(login[1], c => Assert.Contains(c, "ABCDEFGHIJKLMNPQR123456"));
        }

        [Fact]
        public void ajouteChauffeurDonneLIdSuivantEtNAjoutePasDeuxFoisLeMemeLogin()
        {
            int nombre = Contexte.lesChauffeurs.Count;
            Chauffeur nouveau = new Chauffeur() { user = "martinP", mdp = "AB12" };
            try
            {
                Contexte.ajouteChauffeur(nouveau);
                // This second driver has the same login, so it must not be added and the count
                // grows by one only.
                Contexte.ajouteChauffeur(new Chauffeur() { user = "martinP", mdp = "AB12" });
                // The new id is the previous driver count plus one, as text: with five drivers it
                // would be "6".
                Assert.Equal((nombre + 1).ToString(), nouveau.id);
                Assert.Equal(nombre + 1, Contexte.lesChauffeurs.Count);
            }
            finally
            {
                // Removing the first driver alone undoes the change, since the duplicate never
                // entered the list.
                Contexte.lesChauffeurs.Remove(nouveau);
            }
        }
    }
}
