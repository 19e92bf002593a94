/*
 * Holds one inspection definition, whose fields are set only by the constructor except for the ID
 * and the step collection, and derives a status for it from a list of inspections and three
 * optional dates. GetStatus looks first at the most recently edited inspection in the list and, if
 * that one is still open, at the most recently edited completed one. istGueltig combines the
 * active flag with the validity window, checked against the current time. The constructor does not
 * fill the step collection, so it has to be assigned through PruefSchritte.
 */
using System;
using LanvaFen.BLL;

namespace LanvaFen.BLL
{
	public class PruefDefinition
    {
        #region Announcements
        public enum Status { Anstehend, 
                             Anstehend_inArbeit, 
                             Überfällig, 
                             Überfällig_inArbeit, 
                             Abgearbeitet, 
                             Vorgezogen_inArbeit,
                             // Die Schreibweisen der Aufrufer ohne Umlaut; Ueberfaellig ist derselbe Wert
                             // wie Überfällig.
                             Ueberfaellig = Überfällig,
                             /// <summary>
                             /// Without the explicit 6, numbering would continue from the alias
                             /// Ueberfaellig (2) and give 3, which collides with
                             /// Überfällig_inArbeit; the members after it run from 7 to 12.
                             /// </summary>
                             NichtAnstehend = 6,
                             AnstehendBerechnet,
                             UeberfaelligBerechnet,
                             ImGange,
                             Bereit,
                             InArbeit,
                             Abgelehnt };
		#endregion
        #region Attributes
        private int id;
        private string beschreibung;
        private string norm;
        private DateTime? gueltigVon;
        private DateTime? gueltigBis;
        private int intervall;
        private bool aktiv;
        private PruefDefinitionSchrittCollection pruefschritte;
        #endregion
        #region Methods
		/// <summary>
		/// Each comparison of a DateTime? with DateTime.Now is false when the date is null, so a
		/// missing date never triggers a branch. Example: for a closed inspection with no set date,
		/// a calculated date of tomorrow and a warning date of yesterday, the result is Anstehend;
		/// if the warning date is also tomorrow, the result is Abgearbeitet.
		/// </summary>
		public PruefDefinition.Status GetStatus(PruefungList pPruefungen, DateTime? pruefTerminGesetzt, DateTime? pruefTerminWarnung, DateTime? pruefTerminBerechnetIntervall)
        {
            Pruefung aktuellePruefung = pPruefungen.ZuletztBearbeitet;
            if (aktuellePruefung != null)
            {
                if (aktuellePruefung.MyStatus.Equals(Pruefung.Status.Abgeschlossen_OK) ||
                    aktuellePruefung.MyStatus.Equals(Pruefung.Status.Abgeschlossen_Nicht_OK))
                {
                    if (pruefTerminGesetzt <= DateTime.Now || pruefTerminBerechnetIntervall <= DateTime.Now)
                        return Status.Überfällig;
                    if (pruefTerminBerechnetIntervall >= DateTime.Now && pruefTerminWarnung <= DateTime.Now && pruefTerminGesetzt == null)
                        return Status.Anstehend;
                    return Status.Abgearbeitet;
                }
                else
                {
                    // The latest inspection is still open, and whether an earlier completed one
                    // exists decides between an early or due run and a first run that counts as
                    // overdue.
                    Pruefung zuletztAbgeschlossen = pPruefungen.Abgeschlossene.ZuletztBearbeitet;
                    if (zuletztAbgeschlossen != null)
                    {
                        if (pruefTerminWarnung != null && pruefTerminWarnung <= DateTime.Now)
                            return Status.Anstehend_inArbeit;
                        return Status.Vorgezogen_inArbeit;
                    }
                    else
                        return Status.Überfällig_inArbeit;
                }
            }
            else
                return Status.Überfällig;
        }


		public bool istGueltig
        {
            get
            {
                bool ret = false;
                if (aktiv)
                {
                    // A null start date makes this comparison false, so the definition is invalid,
                    // while a null end date means there is no upper limit.
                    if (gueltigVon <= DateTime.Now)
                    {
                        if (gueltigBis >= DateTime.Now || gueltigBis == null)
                        {
                            ret = true;
                        }
                    }
                }
                return ret;
            }
        }

        #endregion
        #region Properties

		public bool Aktiv
        {
            get { return aktiv; }
        }

		public int ID
        {
            get { return id; }
            set { id = value; }
        }

		public int Intervall
        {
            get { return intervall; }
        }

		public string Beschreibung
        {
            get { return beschreibung; }
        }

		public string Norm
        {
            get { return norm; }
        }

		public DateTime? GueltigVon
        {
            get { return gueltigVon; }
        }

		public DateTime? GueltigBis
        {
            get { return gueltigBis; }
        }

		public PruefDefinitionSchrittCollection PruefSchritte
        {
            get { return pruefschritte; }
            set { pruefschritte = value; }
        }

        #endregion
        #region Constructors

		public PruefDefinition(  int pID, string pBeschreibung, string pNorm, 
                                                DateTime? pGueltigVon, DateTime? pGueltigBis, int pIntervall, bool pAktiv )
        {
            id = pID;
            intervall = pIntervall;
            beschreibung = pBeschreibung;
            norm = pNorm;
            gueltigVon = pGueltigVon;
            gueltigBis = pGueltigBis;
            aktiv = pAktiv;
        }
        #endregion
    }
}
