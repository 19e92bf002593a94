/*
 * Turns scanned barcodes and selections picked outside the scanner into Verbrauch bookings and
 * cancellations, working on a model and a view it is given. A barcode is resolved to a business
 * object. A Standort, Personal, Kostenstelle or Abteilung becomes the current selection, stored
 * both in controller fields and in the model. An Inventar is booked against that selection
 * together with extra field values. SetModel and SetView must run before any input method, because
 * every path writes to the view and most paths write to the model. Results are reported as
 * localized view messages.
 */
namespace VellaRen.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using ZenraVo.BLL;
    using ZenraVo.BLL.Barcode;
    using VellaRen.Models;
    using VellaRen.UserControls;
    using VellaRen.Views;

    public abstract class VerbrauchsbuchungController : IVerbrauchsbuchungController
    {
        #region Fields
        /// <summary>
        /// Asked first for every barcode; _standortResolver is consulted only when this resolver
        /// returns null.
        /// </summary>
        private BarcodeResolver _barcodeResolver;
        private StandortResolver _standortResolver;

        private IVerbrauchsbuchungModel _model;
        private IVerbrauchsbuchungView _view;

        private AdditionalParamsBuilder _paramsBuilder;

        private bool _onlyOwnData;
        private DateTime? _from;
        private DateTime? _to;
        /// <summary>
        /// Holds either a Standort or a Personal, whichever was chosen last. The model's
        /// SelectedStandort receives the same object.
        /// </summary>
        private object _standort;
        private Kostenstelle _selectedKostenstelle;
        private Abteilung _selectedAbteilung;
        #endregion

        #region Constructors
        /// <summary>
        /// Reads GlobalData.DAL and GlobalData.HOST, so both must be initialized before a
        /// controller is created. The subscription made here keeps parameter selections flowing to
        /// the view for the controller's whole lifetime.
        /// </summary>
        public VerbrauchsbuchungController()
		{
            this._barcodeResolver = new ZenraVo.BLL.Barcode.BarcodeResolver(GlobalData.DAL, GlobalData.HOST.UserRights);
            this._standortResolver = new StandortResolver(GlobalData.DAL, GlobalData.HOST.StandortDefinitionen, GlobalData.HOST.Standorte);

            _paramsBuilder = new AdditionalParamsBuilder();
            _paramsBuilder.OnParameterSelected += new AdditionalParamsBuilder.AdditionalParameterSelectedDelegate(paramsBuilder_OnParameterSelected);
		}
        #endregion

        #region EventHandler
        /// <summary>
        /// Echoes a chosen additional parameter. When Wert is set, the message carries the name and
        /// the value; when Wert is null, it carries only the name. It uses _view, so SetView must
        /// have run before the builder raises the event.
        /// </summary>
        private void paramsBuilder_OnParameterSelected(object sender, AdditionalParameterSelectedEventArgs apse)
        {
            if (apse.Wert != null)
            {
                _view.SendMessage(
                    string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen16", GlobalData.HOST.CultureInfo),apse.Name ,apse.Wert),
                    null);
            }
            else
            {
                _view.SendMessage(
                    string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen17", GlobalData.HOST.CultureInfo), apse.Name),
                    null);
            }
            _view.SetBarcodeFocus();
        }
        #endregion

        #region IVerbrauchsbuchungController Members
        public void SetModel(IVerbrauchsbuchungModel pModel)
        {
            _model = pModel;
        }

        public void SetView(IVerbrauchsbuchungView pView)
        {
            _view = pView;
        }

        public AdditionalParamsBuilder AdditionalParamsBuilder
        {
            get { return _paramsBuilder; }
        }

        /// <summary>
        /// These filter values are only stored here; nothing in this class forwards OnlyOwnData,
        /// From or To to the model.
        /// </summary>
        public virtual bool OnlyOwnData
        {
            get { return _onlyOwnData; }
            set { _onlyOwnData = value; }
        }

        public DateTime? From
        {
            get { return _from; }
            set { _from = value; }
        }

        public DateTime? To
        {
            get { return _to; }
            set { _to = value; }
        }

        /// <summary>
        /// Read-only; it changes only through SetBarcode or SetMainParameter.
        /// </summary>
        public object Standort
        {
            get { return _standort; }
        }

        public Kostenstelle Kostenstelle
        {
            get { return _selectedKostenstelle; }
        }

        public Abteilung Abteilung
        {
            get { return _selectedAbteilung; }
        }

        /// <summary>
        /// Resolves the barcode and branches on the runtime type of the result, in this order:
        /// nothing found, Standort or Personal, Kostenstelle, Abteilung, then anything else. The
        /// last case requires a Standort already selected in the model. Only an Inventar in that
        /// last case leads to a booking; any other object there is accepted without a message.
        /// </summary>
        public virtual void SetBarcode(string barcode)
        {
            // Switched on for the whole scan. Only the last branch switches it off again, at its
            // end, so error messages and early returns leave it on.
            _view.IsCustomSqlErrorThrownEnabled = true;

            object resolved = _barcodeResolver.GetBusinessObject(barcode);
            if (resolved == null)
            {
                // A fallback only: an object found by _barcodeResolver is never checked against
                // Standort barcodes.
                resolved = _standortResolver.resolve(barcode);
            }

            if (resolved == null)
            {
                _view.SendMessage(
                    GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen35", GlobalData.HOST.CultureInfo),
                    GlobalData.ColorError);
            }
            else if (resolved is Standort || resolved is Personal)
            {
                string bezeichnung = string.Empty;
                // A Standort needs the "open" right on its ID; a Personal is accepted without any
                // rights check.
                if (resolved is Standort)
                {
                    bezeichnung = ((Standort)resolved).BezeichnungKomplett;
                    if (!GlobalData.HOST.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", ((Standort)resolved).ID.ToString()))
                    {
                        _view.SendMessage(
                            string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen18", GlobalData.HOST.CultureInfo), bezeichnung),
                            GlobalData.ColorError);
                        // Returning here keeps the previous _standort and the model's selection
                        // unchanged.
                        return;
                    }
                    _standort = resolved;
                }
                if (resolved is Personal)
                {
                    bezeichnung = ((Personal)resolved).ToString();
                    _standort = resolved;
                }
                // Controller and model hold the same object, so the Standort property and the
                // model's SelectedStandort stay in step.
                _model.SelectedStandort = _standort;
                _view.SendMessage(
                    string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen19", GlobalData.HOST.CultureInfo), bezeichnung),
                    null);
            }
            else if (resolved is Kostenstelle)
            {
                // If the right is missing, the previously selected Kostenstelle stays in place;
                // only a passed check replaces it.
                if (!GlobalData.HOST.UserRights.hasObjectRight("ZenraVo.BLL.Kostenstelle", "open", ((Kostenstelle)resolved).ID.ToString()))
                {
                    _view.SendMessage(
                        string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen20", GlobalData.HOST.CultureInfo), ((Kostenstelle)resolved).BezeichnungKomplett),
                        GlobalData.ColorError);
                }
                else
                {
                    _selectedKostenstelle = (Kostenstelle)resolved;
                    _model.SelectedKostenstelle = _selectedKostenstelle;
                    _view.SendMessage(
                        string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen21", GlobalData.HOST.CultureInfo), _selectedKostenstelle.BezeichnungKomplett),
                        null);
                }
            }
            else if (resolved is Abteilung)
            {
                // Same rule as for Kostenstelle: a denied Abteilung leaves the earlier selection
                // in place.
                if (!GlobalData.HOST.UserRights.hasObjectRight("ZenraVo.BLL.Abteilung", "open", ((Abteilung)resolved).ID.ToString()))
                {
                    _view.SendMessage(
                        string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen22", GlobalData.HOST.CultureInfo), ((Abteilung)resolved).BezeichnungKomplett),
                        GlobalData.ColorError);
                }
                else
                {
                    _selectedAbteilung = (Abteilung)resolved;
                    _model.SelectedAbteilung = _selectedAbteilung;
                    _view.SendMessage(
                        string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen23", GlobalData.HOST.CultureInfo), _selectedAbteilung.BezeichnungKomplett),
                        null);
                }
            }
            else if (_model.SelectedStandort == null)
            {
                // Reached for any other object, Inventar included, while the model has no
                // Standort. The check reads the model, not _standort.
                _view.SendMessage(
                    GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen24", GlobalData.HOST.CultureInfo),
                    GlobalData.ColorError);
            }
            else
            {
                // Other resolved types pass through with nothing booked; they only reset the
                // SQL-error flag and the focus.
                if (resolved is Inventar)
                {
                    #region Ggf. Zusatzparameter prüfen
                    string outmissingparam = string.Empty;
                    // On failure, IsValid names a missing parameter in outmissingparam, which goes
                    // into the error message. Nothing is booked and SelectedInventar is left
                    // unchanged.
                    if (!AdditionalParamsBuilder.IsValid(out outmissingparam))
                    {
                        _view.SendMessage(
                            string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen25", GlobalData.HOST.CultureInfo), outmissingparam),
                            GlobalData.ColorError);
                        return;
                    }
                    else
                    {
                        // Set before booking, and it stays set even if Buchen later fails.
                        _model.SelectedInventar = (Inventar)resolved;
                        var zParamsWerte = AdditionalParamsBuilder.GetParameterWerte();

                        // When ShowMappings is off, mapped field values are filled in
                        // automatically from the item's stored values.
                        if (!GlobalData.ShowMappings)
                        {
                            BLL.MappingValueManager mappingManager = new BLL.MappingValueManager(GlobalData.DAL, GlobalData.HOST.UserRights);
                            // Only the first Verbrauchsart's mappings are used, so Verbrauchsarten
                            // must hold at least one entry here, or the index throws.
                            Dictionary<int, object> mappingWerte = mappingManager.GetMappingWerte(_model.SelectedInventar.ID, _model.Verbrauchsarten[0].Mappings);
                            foreach (KeyValuePair<int, object> kp in mappingWerte)
                            {
                                // Values already supplied by the parameter builder win. For
                                // example, builder values {5: "A"} merged with mapping values {5:
                                // "B", 7: "C"} give {5: "A", 7: "C"}.
                                if (!zParamsWerte.ContainsKey(kp.Key))
                                {
                                    zParamsWerte.Add(kp.Key, kp.Value);
                                }
                            }
                        }

                        // Every scan books a quantity of exactly 1. On failure the method returns
                        // after the error message, without resetting the SQL-error flag or the
                        // focus.
                        if (!_model.Buchen(zParamsWerte, 1))
                        {
                            _view.SendMessage(
                                GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen26", GlobalData.HOST.CultureInfo),
                                GlobalData.ColorError);

                            return;
                        }
                        _view.SendMessage(
                            string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen27", GlobalData.HOST.CultureInfo),
                                _model.SelectedInventar.Bezeichnung),
                                GlobalData.ColorSuccess);
                    }
                    #endregion
                }

                // Reached after a successful booking, or when a non-Inventar object was scanned
                // while a Standort was selected.
                _view.IsCustomSqlErrorThrownEnabled = false;
                _view.SetBarcodeFocus();
            }
        }

        /// <summary>
        /// Applies a selection made outside the barcode path. The branch is chosen by the type
        /// argument, not by the runtime type of parameter, and a null parameter clears that
        /// selection in the model. Unlike SetBarcode, it performs no rights checks. A type that
        /// matches no branch only returns focus to the barcode field.
        /// </summary>
        public virtual void SetMainParameter(object parameter, Type type)
        {
            if ((type == typeof(Standort)) || (type == typeof(Personal)))
            {
                // _standort is overwritten before the null test, so a null parameter clears it as
                // well.
                _standort = parameter;
                if (parameter == null)
                {
                    _model.SelectedStandort = null;
                    _view.SendMessage(
                        GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen28", GlobalData.HOST.CultureInfo),
                        null);
                }
                else
                {
                    string bezeichnung = string.Empty;
                    _model.SelectedStandort = parameter;
                    if (parameter is Standort)
                        bezeichnung = ((Standort)parameter).BezeichnungKomplett;
                    if (parameter is Personal)
                        bezeichnung = ((Personal)parameter).ToString();
                    _view.SendMessage(
                        string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen19", GlobalData.HOST.CultureInfo), bezeichnung),
                        null);
                }
            }
            else if (type == typeof(Kostenstelle))
            {
                // The cast accepts null, so clearing works; a non-null parameter of another type
                // throws InvalidCastException.
                _selectedKostenstelle = (Kostenstelle)parameter;
                if (parameter == null)
                {
                    _model.SelectedKostenstelle = null;
                    _view.SendMessage(
                        GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen29", GlobalData.HOST.CultureInfo),
                        null);
                }
                else
                {
                    _model.SelectedKostenstelle = _selectedKostenstelle;
                    _view.SendMessage(
                        string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen21", GlobalData.HOST.CultureInfo), _selectedKostenstelle.BezeichnungKomplett),
                        null);
                }
            }
            else if (type == typeof(Abteilung))
            {
                // Same pattern as Kostenstelle: the field is assigned first, then the model is
                // either cleared or given the new Abteilung.
                _selectedAbteilung = (Abteilung)parameter;
                if (parameter == null)
                {
                    _model.SelectedAbteilung = null;
                    _view.SendMessage(
                       GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen30", GlobalData.HOST.CultureInfo),
                       null);
                }
                else
                {
                    _model.SelectedAbteilung = _selectedAbteilung;
                    _view.SendMessage(
                        string.Format(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen23", GlobalData.HOST.CultureInfo), _selectedAbteilung.BezeichnungKomplett),
                        null);
                }
            }

            _view.SetBarcodeFocus();
        }

        /// <summary>
        /// Cancels the booking in the given grid row after asking the user for a remark through a
        /// modal popup.
        /// </summary>
        public void VerbrauchStornieren(DataRow selectedRow)
        {
            if (selectedRow == null)
            {
                _view.SendMessage(
                    GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen31", GlobalData.HOST.CultureInfo),
                    GlobalData.ColorError);
            }
            else
            {
                int verbrauchId;
                // The ID cell is read through ToString, so any value whose text parses as an int
                // is accepted; anything else gets its own error message.
                if (int.TryParse(selectedRow[DataTableDefinitionNames.VerbrauchVerbrauchIdColumn].ToString(), out verbrauchId))
                {
                    bool storniert = false;

                    // Closing the dialog without OK leaves storniert false, so it is reported with
                    // the same message as a failed Stornieren call. The using block disposes the
                    // popup in either case.
                    using (BemerkungPopup popup = new BemerkungPopup())
                    {
                        if (popup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            storniert = _model.Stornieren(verbrauchId, popup.Bemerkung);
                    }

                    if (!storniert)
                        _view.SendMessage(
                            GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen32", GlobalData.HOST.CultureInfo),
                            GlobalData.ColorError);
                    else
                        _view.SendMessage(
                            GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen33", GlobalData.HOST.CultureInfo),
                            GlobalData.ColorSuccess);
                }
                else _view.SendMessage(
                        GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen34", GlobalData.HOST.CultureInfo),
                        GlobalData.ColorError);

                // Runs only for a non-null row; the null-row path leaves the focus where it is.
                _view.SetBarcodeFocus();
            }
        }
        #endregion
    }
}
