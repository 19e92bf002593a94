using System;
using System.Collections.Generic;
using System.Data;

using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.BLL.Bestandsveraenderung;

using VellaRen.Views;

namespace VellaRen.Models
{
    /// <summary>
    /// Modelteil für die MVC-Architektur
    /// </summary>
    public abstract class VerbrauchsbuchungModel : IVerbrauchsbuchungModel
    {
        // ID der Codeflags die zu buchenden Verbrauchsarten
        private List<string> _codeflagsVerbrauchsarten;
        private List<Verbrauchsart> _verbrauchsarten;
        private DataTable _verbrauchdaten;
        private string _name;
        private string _benutzerName;

        private int _dataCount;

        private DateTime? _from;
        private DateTime? _to;
        private object _criterion;
        private string _criterionValue;

        private bool _onlyOwnData;

        private object _selectedStandort = null;
        private Kostenstelle _selectedKostenstelle = null;
        private Abteilung _selectedAbteilung = null;
        private Inventar _selectedInventar = null;


        /// <summary>
        /// Name des Models, auch für Vorgalte des BenutzerFilters, aus den Sprachdateien
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Alle Verbrauchsarten, auf deren Grundlage die Funktions-Controller die Verbrauchsbuchungen durchführen können
        /// </summary>
        public virtual List<Verbrauchsart> Verbrauchsarten
        {
            get
            {
                // The result is cached, including an empty list. It is rebuilt only while it is
                // null, which is every time if no codeflags were passed to the constructor.
                if (_verbrauchsarten == null)
                    _verbrauchsarten = GetVerbrauchsarten(_codeflagsVerbrauchsarten);

                return _verbrauchsarten;
            }
        }

        /// <summary>
        /// Anzahl der summarischen Buchungen, die das Model zurzeit anzeigt
        /// </summary>
        public virtual int DataCount
        {
            get { return _dataCount; }
        }

        /// <summary>
        /// Buchungen, die das Model zurzeit anzeigt
        /// </summary>
        public virtual DataTable Verbrauchsdaten
        {
            // Every read queries the database again and refreshes DataCount. DataCount is
            // therefore only current after this property has been read.
            get { return GetVerbrauchsdaten(); }
        }

        /// <summary>
        /// Anfangsdatum des Zeitraums
        /// </summary>
        public virtual DateTime? From
        {
            get { return _from; }
            set { _from = value; }
        }

        /// <summary>
        /// Enddatum des Zeitraums
        /// </summary>
        public virtual DateTime? To
        {
            get { return _to; }
            set { _to = value; }
        }

        /// <summary>
        /// Enthält das Objekt mit dem Kriterium nach der gefiltert wird
        /// </summary>
        public virtual object Criterion
        {
            get { return _criterion; }
            set { _criterion = value; }
        }

        /// <summary>
        /// Enthält den Wert des Kriteriums nach dem gefiltert wird
        /// </summary>
        public virtual string CriterionValue
        {
            get { return _criterionValue; }
            set { _criterionValue = value; }
        }

        /// <summary>
        /// schränkt die Suche auf den aktuellen Benutzer ein
        /// </summary>
        public virtual bool OnlyOwnData
        {
            get { return _onlyOwnData; }
            set { _onlyOwnData = value; }
        }

        /// <summary>
        /// Liste enthält alle Verbrauchsbuchungsviews
        /// im Falle der Änderung des Models
        /// wird eine Benachrichtigung an
        /// alle im Container registrierten Views
        /// gesendet
        /// </summary>
        private List<IVerbrauchsbuchungView> _observerList =
            new List<IVerbrauchsbuchungView>();


        /// <summary>
        /// Konstruktor 
        /// </summary>
        /// <param name="name">Der Name des Models</param>
        /// <param name="codeflagsVerbrauchsarten">Liste von Codeflagsn der Verbrauchsarten der Funktionsbuchungen</param>
        public VerbrauchsbuchungModel(string name, List<string> codeflagsVerbrauchsarten)
        {
            // The codeflags are only stored here. The Verbrauchsarten are read from the database
            // on first access.
            _name = name;
            _codeflagsVerbrauchsarten = codeflagsVerbrauchsarten;
        }


        /// <summary>
        /// liest die Verbrauchsdaten aus der Datenbank
        /// </summary>
        private DataTable GetVerbrauchsdaten()
        {
            // Null is passed as the user name unless OnlyOwnData is set.
            string benutzername = null;
            if (_onlyOwnData)
                benutzername = Benutzername;

            BestandsveraenderungDB db = new BestandsveraenderungDB(GlobalData.DAL, GlobalData.HOST.UserRights);
            _verbrauchdaten = db.GetVerbrauchsdaten(Verbrauchsarten, benutzername, From, To, DataTableDefinitionNames.VerbrauchTableName, Criterion, CriterionValue);
            // If the query returns null, DataCount keeps the count of the previous read.
            if (_verbrauchdaten != null && _verbrauchdaten.Rows != null)
                _dataCount = _verbrauchdaten.Rows.Count;

            return _verbrauchdaten;
        }

        /// <summary>
        /// liest die Verbrauchsarten zu den übergebenen Codeflags aus der Datenbank
        /// </summary>
        private List<ZenraVo.BLL.Bestandsveraenderung.Verbrauchsart> GetVerbrauchsarten(List<string> codeflagsVerbrauchsarten)
        {
            if (codeflagsVerbrauchsarten == null)
                return null;

            BestandsveraenderungDB db = new BestandsveraenderungDB(GlobalData.DAL, GlobalData.HOST.UserRights);
            if (db == null)
                return null;

            List<ZenraVo.BLL.Bestandsveraenderung.Verbrauchsart> result = new List<ZenraVo.BLL.Bestandsveraenderung.Verbrauchsart>();

            foreach (string codeflag in codeflagsVerbrauchsarten)
            {
                // Codeflags with no matching Verbrauchsart are skipped silently. The list can be
                // shorter than the codeflags, but it keeps their order, and Buchen relies on that
                // order for index 0.
                ZenraVo.BLL.Bestandsveraenderung.Verbrauchsart va = db.GetVerbrauchsart(codeflag, false);
                if (va != null)
                {
                    result.Add(va);
                }
            }

            return result;
        }

        /// <summary>
        /// Name des aktuellen Benutzers
        /// </summary>
        private string Benutzername
        {
            get
            {
                // The name is cached once found, formatted as "Nachname, Vorname", so surname A
                // and given name B give "A, B". If no Benutzer is found it stays null and the
                // lookup is repeated on every access.
                if (String.IsNullOrEmpty(_benutzerName))
                {
                    BenutzerDB db = new BenutzerDB(GlobalData.DAL);
                    Benutzer benutzer = db.GetBenutzer(GlobalData.HOST.BenutzerID);
                    if (benutzer != null)
                        _benutzerName = benutzer.Nachname + ", " + benutzer.Vorname;
                }

                return _benutzerName;
            }
        }


        /// <summary>
        /// der als Standort ausgewählte Raum oder Mitarbeiter
        /// </summary>
        public object SelectedStandort
        {
            get { return _selectedStandort; }
            // Changing the location, cost centre or department refreshes all views immediately.
            // SelectedInventar does not.
            set
            {
                _selectedStandort = value;
                NotifyObservers();
            }
        }

        /// <summary>
        /// die als BKZ ausgewählte Kostenstelle
        /// </summary>
        public Kostenstelle SelectedKostenstelle
        {
            get { return _selectedKostenstelle; }
            set
            {
                _selectedKostenstelle = value;
                NotifyObservers();
            }
        }

        /// <summary>
        /// die ausgewählte Abteilung
        /// </summary>
        public Abteilung SelectedAbteilung
        {
            get { return _selectedAbteilung; }
            set
            {
                _selectedAbteilung = value;
                NotifyObservers();
            }
        }

        /// <summary>
        /// das Inventar das gebucht werden soll
        /// </summary>
        public Inventar SelectedInventar
        {
            get { return _selectedInventar; }
            set
            {
                // No notification here, so views are not refreshed when only the Inventar changes.
                _selectedInventar = value;
            }
        }

        /// <summary>
        /// Speichert eine Verbrauchsbuchung
        /// </summary>
        /// <param name="feldwerte">Dictionary mit BInvSchnittstelleFeldID als Key und als Value der zugehörige Wert</param>
        /// <param name="menge">Menge als zu verbuchender Verbrauch</param>
        /// <returns>erfolgreiche Buchung</returns>
        public virtual bool Buchen(Dictionary<int, object> feldwerte, int menge)
        {
            bool result = false;
            VerbrauchsbuchungDB db = new VerbrauchsbuchungDB(GlobalData.DAL, GlobalData.HOST.UserRights);

            // Angabe wer den Verbrauch in Auftrag gegeben hat
            int? personalId = null;
            int? raumId = null;

            if (SelectedStandort != null)
            {
                // A Personal fills personalId and a Standort fills raumId, so at most one of them
                // is set. Any other type leaves both null.
                if (SelectedStandort is Personal)
                    personalId = ((Personal)SelectedStandort).ID;
                else if (SelectedStandort is Standort)
                    raumId = ((Standort)SelectedStandort).ID;
            }

            int? kostenstelleId = null;
            if (SelectedKostenstelle != null)
                kostenstelleId = SelectedKostenstelle.ID;

            int? abteilungId = null;
            if (SelectedAbteilung != null)
                abteilungId = SelectedAbteilung.ID;

            if (db != null)
                result = db.Buchen(Verbrauchsarten[0].Id, SelectedInventar.ID, raumId, personalId, kostenstelleId, abteilungId, menge, null, feldwerte);

            // Änderung des Inventars melden
            if (result)
            {
                // The Inventar is reloaded after booking so that the ContentManager receives its
                // state with the new consumption. It is reported as "A" here, while a cancellation
                // reports "U".
                ElnoNoIvContent.Contract.IContentManager manager = (ElnoNoIvContent.Contract.IContentManager)GlobalData.HOST.ServiceContainer.GetService(typeof(ElnoNoIvContent.Contract.IContentManager));
                if (manager != null)
                {
                    Inventar inventar = new InventarDB(GlobalData.DAL, GlobalData.HOST.UserRights).getInventar(this.SelectedInventar.ID);
                    if (inventar != null)
                        manager.BuinessObjectChanged(this, inventar, "A");
                }

                // Views are refreshed only after a successful booking. A failed booking leaves
                // them unchanged.
                NotifyObservers();
            }

            return result;
        }


        /// <summary>
        /// Storniert eine Verbrauchsbuchung
        /// </summary>
        /// <param name="verbrauchId">die Id des zu stornierenden Verbrauches</param>
        /// <param name="bemerkung">Bemerkung zum Storno</param>
        /// <returns>Storno erfolgreich</returns>
        public virtual bool Stornieren(int verbrauchId, string bemerkung)
        {
            BestandsveraenderungDB bDb = new BestandsveraenderungDB(GlobalData.DAL, GlobalData.HOST.UserRights);
            if (bDb == null)
                return false;

            bool erfolg = bDb.VerbrauchStornieren(verbrauchId, GlobalData.Benutzer.ID, bemerkung);
            if (erfolg)
            {
                // das betroffene Objekt holen un aktualisieren lassen.
                PushNotifier(verbrauchId);

                // As with booking, views are refreshed only when the cancellation succeeded.
                NotifyObservers();
            }

            return erfolg;
        }

        /// <summary>
        /// meldet dem ContentManager die Änderung des betroffenen Inventars
        /// </summary>
        /// <param name="verbrauchId">die Id des Verbrauches</param>
        private void PushNotifier(int verbrauchId)
        {
            VerbrauchsbuchungDB vBuchungDb = new VerbrauchsbuchungDB(GlobalData.DAL, GlobalData.HOST.UserRights);
            if (vBuchungDb != null)
            {
                ElnoNoIvContent.Contract.IContentManager manager = (ElnoNoIvContent.Contract.IContentManager)GlobalData.HOST.ServiceContainer.GetService(typeof(ElnoNoIvContent.Contract.IContentManager));
                if (manager != null)
                {
                    // das zu aktualisierende Inventar aus der Datenbank holen
                    Inventar inventar = vBuchungDb.GetInventar(verbrauchId);

                    if (inventar != null)
                        manager.BuinessObjectChanged(this, inventar, "U");
                }
            }
        }


        /// <summary>
        /// Verbindet einen Verbrauchsbuchungsview mit dem Model
        /// (normalerweise werden nur
        /// Verbrauchsbuchungsviews angemeldet)
        /// </summary>
        /// <param name="pView"></param>
        public void AddObserver(IVerbrauchsbuchungView pView)
        {
            // No duplicate check is made. A view added twice is updated twice and must be removed
            // twice, because List.Remove drops only the first occurrence.
            _observerList.Add(pView);
        }


        /// <summary>
        /// entfernt einen Verbrauchsbuchungsview von dem Model
        /// (normalerweise werden nur
        /// Verbrauchsbuchungsviews angemeldet)
        /// </summary>
        /// <param name="pView"></param>
        public void RemoveObserver(IVerbrauchsbuchungView pView)
        {
            _observerList.Remove(pView);
        }


        /// <summary>
        /// aktualisiert alle angemeldeten Verbrauchsbuchungsviews
        /// </summary>
        public void NotifyObservers()
        {
            // A view that adds or removes observers inside Update modifies the list during
            // enumeration. That raises an InvalidOperationException.
            foreach (IVerbrauchsbuchungView notifyView in _observerList)
            {
                notifyView.Update(this);
            }
        }
    }
}
