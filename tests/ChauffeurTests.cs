/*
 * Checks that Chauffeur's setters throw a plain Exception with a set message for an empty name,
 * the sample bad mail and a short phone number.
 */
using System;
using covoiturage.modele;
using Xunit;

namespace covoiturage.tests
{
    public class ChauffeurTests
    {
        [Fact]
        public void lesSettersRefusentUnNomVideUnMailEtUnTelNonValides()
        {
            Chauffeur chauffeur = new Chauffeur();
            Assert.Equal("Le champ nom ne doit pas être vide !!", Assert.Throws<Exception>(() => chauffeur.nom = "").Message);
            Assert.Equal("Adresse mail non valide !!", Assert.Throws<Exception>(() => chauffeur.mail = "aubry.mail.example").Message);
            // 060000001 has nine digits, one short of the ten the message asks for.
            Assert.Equal("le numéro de téléphone doit contenir 10 chiffres !!", Assert.Throws<Exception>(() => chauffeur.tel = "060000001").Message);
        }
    }
}
