/*
 * Edits one level of a location definition: a mandatory name field of up to 20 characters, an
 * index length field that accepts 1 to 10, and a label that shows the level number. The owner
 * fills the fields through the set methods and stores the starting values in
 * UrspruenglicheBezeichnung and UrspruenglicheIndexLaenge. The two HasChanged handlers compare the
 * current values with those starting values to keep Wurdegaendert and IndexLaengeWurdegaendert up
 * to date. A click on the control or on either field toggles a selected state. A valid index
 * length also shows a balloon tooltip with the number of possible locations.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.CTR;



namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    public partial class StandortDef_EbeneVerwalten : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Toggled by each click on the control or on either field, and it decides whether the
        /// background is dark or normal.
        /// </summary>
        private bool istSelektiert;
        /// <summary>
        /// True when the name or the index length differs from its starting value; each handler
        /// recomputes it, so one field returning to its start does not hide a change in the other.
        /// </summary>
        private bool wurdegeaendert;
        /// <summary>
        /// True only while the index length differs from UrspruenglicheIndexLaenge.
        /// </summary>
        private bool indexLaengewurdegeaendert;
        private String urspruenglicheBezeichnung;
        private String urspruenglicheIndexLaenge;
        StandortDefinitionVerwalten StandortDefinitionVerwalten;
        private int EbenenNr;

        /// <summary>
        /// Setzen des isEditierbar-Attributs vom Feld IndexLaenge
        /// </summary>
        /// <param name="isEditierbar">Ist Editierbar von IndexLaenge</param>
        public void IsfeldIndexLangeEditierbar(bool isEditierbar)
        {
            this.feldIndexLaenge.Editierbar = isEditierbar;
        }
        public StandortDef_EbeneVerwalten()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);

            this.BorderStyle = BorderStyle.FixedSingle;
            this.istSelektiert = false;

            // Accepts 1 to 9 with or without a leading zero, and 10: "3", "03" and "10" match,
            // while "0", "00" and "11" do not.
            Regex regelStandortIndex = new Regex("^(?:[1-9]|0[1-9]|10)$");

            this.feldIndexLaenge.Regel = regelStandortIndex;
            this.feldIndexLaenge.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen460", GlobalData.CultureInfo);

            GlobalData.Feldformat.Format(this);


            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        public String UrspruenglicheBezeichnung
        {
            get { return this.urspruenglicheBezeichnung; }
            set { this.urspruenglicheBezeichnung = value; }
        }

        public String UrspruenglicheIndexLaenge
        {
            get { return this.urspruenglicheIndexLaenge; }
            set { this.urspruenglicheIndexLaenge = value; }
        }

        public bool Wurdegaendert
        {
            get { return this.wurdegeaendert; }
        }

        public bool IndexLaengeWurdegaendert
        {
            get { return indexLaengewurdegeaendert; }
        }

        public String getEbenenBezeichnung()
        {
            // Returns null instead of the text when the field fails validation, so callers can
            // treat null as not savable and then call setFocusOnError.
            if (feldEbeneBezeichnung.IstKorrekt)
            {
                return feldEbeneBezeichnung.Wert.ToString();
            }
            else return null;
        }

        public void setEbenBezeichnung(String Bezeichnung)
        {
            feldEbeneBezeichnung.bindControl(Bezeichnung);
        }

        public String getIndexLaenge()
        {
            if (feldIndexLaenge.IstKorrekt)
            {
                return feldIndexLaenge.Wert.ToString();
            }
            else return null;
        }

        public void setIndexLaenge(int IndexLaenge)
        {
            // The int is concatenated into its decimal text because the field is bound with a
            // string.
            feldIndexLaenge.bindControl(IndexLaenge + "");

        }

        public void setEbenenNummer(int EbeneNummer)
        {
            this.EbenenNr = EbeneNummer;
            this.lbEbenenNummer.Text = GlobalData.ResourceManager.GetString("Autogen461", GlobalData.CultureInfo) + this.EbenenNr;
        }

        public int getEbeneNummer()
        {
            return this.EbenenNr;
        }

        public void setFocusOnError()
        {
            // Focuses only the first invalid field, checking the name before the index length; if
            // both are valid, nothing happens.
            if (!(this.feldEbeneBezeichnung.IstKorrekt))
                this.feldEbeneBezeichnung.Focus();
            else if (!(this.feldIndexLaenge.IstKorrekt))
                this.feldIndexLaenge.Focus();
        }

        public bool getIstSelektiert()
        {
            return this.istSelektiert;
        }

        /// <summary>
        /// A null field value counts as unchanged when the starting name is null or empty;
        /// otherwise the text must equal the starting name exactly, case included. Used by the
        /// index length handler.
        /// </summary>
        private bool bezeichnungWurdeGeaendert()
        {
            if (feldEbeneBezeichnung.Wert == null)
                return !(urspruenglicheBezeichnung == null || urspruenglicheBezeichnung.Length == 0);
            return !(feldEbeneBezeichnung.Wert.ToString().Equals(urspruenglicheBezeichnung));
        }

        #region events

        private void StandortDef_EbeneVerwalten_Click(object sender, EventArgs e)
        {
            // Toggles selection: an unselected control turns ControlDark, and a selected one turns
            // back to Control.
            if (!(istSelektiert))
            {
                this.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                this.istSelektiert = true;
            }
            else
            {
                this.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                this.istSelektiert = false;
            }
        }

        private void feldEbeneBezeichnung_HasChanged(object sender, EventArgs e)
        {
            if (feldEbeneBezeichnung.Wert == null)
            {
                if (urspruenglicheBezeichnung == null || urspruenglicheBezeichnung.Length == 0)
                {
                    // The name matches its start, so the overall flag falls back to the index flag
                    // instead of being cleared.
                    wurdegeaendert = indexLaengewurdegeaendert;
                }
                else
                    wurdegeaendert = true;
            }
            else
            {
                if (!(feldEbeneBezeichnung.Wert.ToString().Equals(urspruenglicheBezeichnung)))
                {
                    wurdegeaendert = true;
                }
                else
                {
                    wurdegeaendert = indexLaengewurdegeaendert;
                }
            }
        }

        private void feldIndexLaenge_HasChanged(object sender, EventArgs e)
        {
            if (feldIndexLaenge.Wert == null)
            {
                if (urspruenglicheIndexLaenge == null || urspruenglicheIndexLaenge.Length == 0)
                {
                    // The index length is back at its start (both empty), so the overall flag
                    // depends only on whether the name still differs.
                    wurdegeaendert = bezeichnungWurdeGeaendert();
                    indexLaengewurdegeaendert = false;
                }
                else
                {
                    wurdegeaendert = true;
                    indexLaengewurdegeaendert = true;
                }
            }
            else
            {
                if (!(feldIndexLaenge.Wert.ToString().Equals(urspruenglicheIndexLaenge)))
                {
                    wurdegeaendert = true;
                    indexLaengewurdegeaendert = true;
                }
                else
                {
                    wurdegeaendert = bezeichnungWurdeGeaendert();
                    indexLaengewurdegeaendert = false;
                }
            }

            // The tooltip is shown only for a valid value and is hidden for an invalid one.
            if (this.feldIndexLaenge.IstKorrekt)
            {
                if (this.feldIndexLaenge != null && this.feldIndexLaenge.Wert!=null && Convert.ToInt32(this.feldIndexLaenge.Wert.ToString())>0)
                {
                    int FeldIndexLaengeValue = Convert.ToInt32(this.feldIndexLaenge.Wert.ToString());
                    // The count is 36 raised to the index length: 3 gives 46656, and the largest
                    // valid value, 10, gives 3656158440062976, which fits in ulong.
                    ulong Option = Convert.ToUInt64(Math.Pow(36, Convert.ToDouble(FeldIndexLaengeValue)));
                    // Shown at the fixed point (455, 50) relative to this control.
                    moeglicheStandorte.Show(Option + " mögliche Standorte", this, new Point(455, 50));
                }

                else this.moeglicheStandorte.Active = false;
            }
            else
            {
                moeglicheStandorte.Hide(this);

            }
        }

        #endregion
        
    }
}
