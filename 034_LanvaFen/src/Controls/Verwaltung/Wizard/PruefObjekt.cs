using System.Collections.Generic;
using LanvaFen.BLL;

namespace LanvaFen.Controls.Verwaltung.Wizard
{
    /// <summary>
    /// Was die Seiten des Prüfdefinitions-Assistenten (PruefungenWiz) gemeinsam bearbeiten: die
    /// gewählte Prüfdefinition und den gewählten Prüfschritt, je mit dem Stand der Bearbeitung, und
    /// die Fehlertexte des Prüfschritts, die beim Speichern des Schritts geschrieben werden.
    /// </summary>
    public class PruefObjekt
    {
        /// <summary>
        /// KeinStatus: nichts in Bearbeitung; Neu / Aendern: von der Übersichtsseite aus neu anlegen
        /// oder ändern; NeuVonStartseite: von der Startseite aus neu anlegen.
        /// </summary>
        public enum Status
        {
            KeinStatus,
            Neu,
            Aendern,
            NeuVonStartseite
        }

        /// <summary>
        /// Ein Fehlertext eines Prüfschritts; eine negative ID steht für einen noch nicht
        /// gespeicherten Text, die Prüfschritt-ID -1 für einen noch nicht gespeicherten Schritt.
        /// </summary>
        public class Fehlertext
        {
            public int ID;
            public int PruefschrittID;
            public string Text;

            public Fehlertext(int pID, int pPruefschrittID, string pText)
            {
                ID = pID;
                PruefschrittID = pPruefschrittID;
                Text = pText;
            }
        }

        public Status aktuellerPruefDefStatus = Status.KeinStatus;
        public Status aktuellerPruefSchrittStatus = Status.KeinStatus;
        public PruefDefinition PruefDef;
        public PruefDefinitionSchritt PruefDefSchritt;
        public List<Fehlertext> FehlertexteForPruefschritte = new List<Fehlertext>();

        public PruefObjekt(PruefDefinition pPruefDef)
        {
            PruefDef = pPruefDef;
        }
    }
}
