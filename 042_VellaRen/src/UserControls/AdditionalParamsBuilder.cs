/*
 * Fills a container control with ParamButtonControl children built from a Verbrauchsart's mask
 * fields and relays each child's selection event to its own subscribers, with itself as sender.
 * BuildControl must run first, because it creates the button list that IsValid and
 * GetParameterWerte read. When GlobalData.ShowMappings is false, fields targeted by a mapping are
 * left out. IsValid reports the caption of the first invalid button, and GetParameterWerte
 * collects the button values keyed by field definition Id.
 */
using ZenraVo.BLL;
using ZenraVo.BLL.Bestandsveraenderung;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace VellaRen.UserControls
{
    public class AdditionalParamsBuilder
    {
        public delegate void AdditionalParameterSelectedDelegate(object sender, AdditionalParameterSelectedEventArgs apse);
        #region Events

        [Description("Wird geworfen, wenn ein Parameter der Collection gesetzt wurde.")]
        public event AdditionalParameterSelectedDelegate OnParameterSelected;

        #endregion

        #region Klassenvariablen

        private List<ParamButtonControl> _paramButtons;

        #endregion


        public AdditionalParamsBuilder()
        {

        }

        public void BuildControl(Control control, bool nurPflichtfelder, Verbrauchsart verbrauchsart)
        {
            List<MaskenFeld> maskenfelder = new List<MaskenFeld>();
            
            // Falls Mappings definiert sind, diese Felder ausblenden
            if (!GlobalData.ShowMappings)
            {
                // With a null verbrauchsart the list stays empty here, as in the ShowMappings branch.
                if (verbrauchsart != null)
                {
                    foreach (MaskenFeld mf in verbrauchsart.MaskenFelder)
                    {
                        // A field is kept only if no mapping has a CODEFLAG_TARGET equal to its
                        // CodeFlag, so Find returning null means the field is unmapped.
                        Verbrauchsmapping verbrauchsmapping = verbrauchsart.Mappings.Find(vm => vm.CODEFLAG_TARGET == mf.Felddefinition.CodeFlag);

                        if (verbrauchsmapping == null)
                            maskenfelder.Add(mf);
                    }
                }
            }
            else 
                maskenfelder = verbrauchsart != null ? verbrauchsart.MaskenFelder : maskenfelder;

            // Alle ParamButton-Controls löschen
            control.Controls.Clear();
            // Each build replaces the list, so validation and value collection only see the
            // buttons from the latest call.
            _paramButtons = new List<ParamButtonControl>();

            foreach (MaskenFeld mpz in maskenfelder)
            {
                // Nur Pflichtfelder abbilden
                if (nurPflichtfelder && !mpz.Pflichtfeld)
                    continue;

                ParamButtonControl apbc = new ParamButtonControl();
                apbc.OnAdditionalParameterSelected += new ParamButtonControl.AdditionalParameterSelectedDelegate(apbc_OnAdditionalParameterSelected);
                
                apbc.Maskenfeld = mpz;
                _paramButtons.Add(apbc);
                control.Controls.Add(apbc);
            }
        }

        void apbc_OnAdditionalParameterSelected(object sender, AdditionalParameterSelectedEventArgs apse)
        {
            // With no subscribers the selection is dropped; otherwise Name and Wert are passed on
            // in new event args.
            if (OnParameterSelected != null)
                OnParameterSelected(this, new AdditionalParameterSelectedEventArgs(apse.Name, apse.Wert));
        }

        public bool IsValid(out string paramName)
        {
            paramName = string.Empty;
            bool result = false;

            //Wenn es keine Parameter gibt ist alle gültig
            if (_paramButtons.Count < 1)
                result = true;

            // Buttons are checked in build order and the loop stops at the first invalid one; for
            // valid, invalid, valid buttons the result is false and paramName holds the second
            // button's caption.
            foreach (ParamButtonControl apbc in _paramButtons)
            {
                if (apbc.IsValid)
                    result = true;
                else
                {
                    result = false;
                    paramName = apbc.Caption;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Erzeugt ein Dictionary mit den Feldern und Feldwerten
        /// </summary>
        public Dictionary<int, object> GetParameterWerte()
        {
            Dictionary<int, object> paramWerte = new Dictionary<int, object>();

            foreach (ParamButtonControl apbc in _paramButtons)
            {
                // Buttons without a field definition are skipped, and when two buttons share an Id
                // only the first one's value is kept.
                if (apbc.Maskenfeld.Felddefinition != null)
                {
                    if (!paramWerte.ContainsKey(apbc.Maskenfeld.Felddefinition.Id))
                        paramWerte.Add(apbc.Maskenfeld.Felddefinition.Id, apbc.Feldwert);
                }
            }

            return paramWerte;
        }
    }
}
