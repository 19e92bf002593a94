using System;
using System.Windows.Forms;

namespace ZenraVo.Forms.Brandschau.Controls
{
    public partial class BrandschauText2 : UserControl
    {
        int textID;
        /// <summary>
        /// Baselines from Bind that ValueChanged and BemerkungenChanged compare against. Null means
        /// no result or no remark.
        /// </summary>
        bool? wertInit;
        bool? wert;
        string brandschauText = null;
        string bemerkungen = null;
        string bemerkungenInit = null;
        string header = null;
        bool readOnly = false;
        /// <summary>
        /// Set by any radio button change the user makes, and by Bind when the step has a result.
        /// Cleared only by the reset button.
        /// </summary>
        bool bearbeitet = false;

        /// <summary>
        /// Occurs when [changed].
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrandschauText2" /> class.
        /// </summary>
        public BrandschauText2()
        {
            InitializeComponent();
            // Must run after InitializeComponent so the child controls exist to be formatted.
            GlobalData.Feldformat.Format(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrandschauText2" /> class.
        /// </summary>
        /// <param name="pBrandschauTextID">The p brandschau text ID.</param>
        /// <param name="pHeader">The p header.</param>
        /// <param name="pBrandschauText">The p brandschau text.</param>
        public BrandschauText2(int pBrandschauTextID, string pHeader, string pBrandschauText)
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);

            textID = pBrandschauTextID;
            header = pHeader;
            brandschauText = pBrandschauText;
            // Label texts are filled in by drawControl on the next paint, not here.
            Invalidate();
        }

        /// <summary>
        /// Zeichnet das Control
        /// </summary>
        private void drawControl()
        {
            #region Header
            if (header != null)
            {
                if (lblBezeichnung.Text != header)
                    lblBezeichnung.Text = (header) + " ";
            }
            else
            {
                if (lblBezeichnung.Text != "")
                    lblBezeichnung.Text = "";
            }
            #endregion

            #region Brandschauanweisung
            if (brandschauText != null)
            {
                lblAnweisung.Text = brandschauText;
            }
            else
            {
                lblAnweisung.Text = "";
            }
            #endregion

            #region Bewertung

            // All state is pushed into the child controls here, on each Paint. Anything that
            // changes a field must call Invalidate to become visible.
            if (bearbeitet)
            {
                if (!readOnly)
                    btnReset.Visible = true;
                // Convert.ToBoolean turns an unset rating into false, so it would show red.
                if (Convert.ToBoolean(wert))
                {
                    if (pnlErgebnis.BackColor != System.Drawing.Color.LightGreen)
                    {
                        pnlErgebnis.BackColor = System.Drawing.Color.LightGreen;
                    }
                }
                else
                {
                    if (pnlErgebnis.BackColor != System.Drawing.Color.IndianRed)
                    {
                        pnlErgebnis.BackColor = System.Drawing.Color.IndianRed;
                    }
                }
            }
            else
            {
                btnReset.Visible = false;
                pnlErgebnis.BackColor = System.Drawing.Color.White;
            }

            #endregion

            #region Bemerkung
            // While remarks are non-empty, every paint checks cbBemerkung again, so the box stays
            // checked until the text is emptied. Setting the text raises TextChanged only when it
            // differs, which after Bind fires Changed once.
            if (bemerkungen != null)
            {
                if (bemerkungen.Length > 0)
                {
                    cbBemerkung.Checked = true;
                    txtAnmerkungen.Text = bemerkungen;
                }
            }

            if (cbBemerkung.Checked)
            {
                if (!txtAnmerkungen.Visible)
                {
                    txtAnmerkungen.Visible = true;
                }
            }
            else
            {
                if (txtAnmerkungen.Visible)
                    txtAnmerkungen.Visible = false;
            }

            #endregion

            #region Controls enablen/disablen
            // Read-only locks every input and hides the edit button. The ticks for baulich,
            // organisatorisch and einsatzrelevant are read straight from their check boxes.
            txtAnmerkungen.Enabled = !readOnly;
            cbBemerkung.Enabled = !readOnly;
            rbNichtOK.Enabled = !readOnly;
            rbOK.Enabled = !readOnly;
            btnEdit.Visible = !readOnly;
            cb_baulich.Enabled = !readOnly;
            cb_organisatorisch.Enabled = !readOnly;
            cbEinsatzrelevant.Enabled = !readOnly;
            #endregion
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BrandschauText2" /> is readOnly.
        /// </summary>
        /// <value><c>true</c> if readOnly; otherwise, <c>false</c>.</value>
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                this.readOnly = value;
                // Enabling and hiding of the inputs follows on the next paint.
                Invalidate();
            }
        }

        /// <summary>
        /// Gets the text ID.
        /// </summary>
        /// <value>The text ID.</value>
        public int TextID
        {
            get { return textID; }
        }

        /// <summary>
        /// Gets the wert.
        /// </summary>
        /// <value>The wert.</value>
        public object Wert
        {
            // Returns null when unset, otherwise a boxed bool.
            get { return wert; }
        }

        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <value>The header.</value>
        public string Header
        {
            get { return header; }
        }

        /// <summary>
        /// Gets the brandschau text.
        /// </summary>
        /// <value>The brandschau text.</value>
        public string BrandschauText
        {
            get { return brandschauText; }
        }

        /// <summary>
        /// Gets the bemerkungen.
        /// </summary>
        /// <value>The bemerkungen.</value>
        public string Bemerkungen
        {
            get { return bemerkungen; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="BrandschauText2" /> is bearbeitet.
        /// </summary>
        /// <value><c>true</c> if bearbeitet; otherwise, <c>false</c>.</value>
        public bool Bearbeitet
        {
            get { return bearbeitet; }
        }


        /// <summary>
        /// Gets a value indicating whether [baulich].
        /// </summary>
        /// <value><c>true</c> if [baulich]; otherwise, <c>false</c>.</value>
        public bool Baulich
        {
            get { return cb_baulich.Checked; }                
        }



        /// <summary>
        /// Gets a value indicating whether [organisatorisch].
        /// </summary>
        /// <value><c>true</c> if [organisatorisch]; otherwise, <c>false</c>.</value>
        public bool Organisatorisch
        {
            get { return cb_organisatorisch.Checked; }
        }

        /// <summary>
        /// Gets a value indicating whether [einsatzrelevant].
        /// </summary>
        /// <value><c>true</c> if [einsatzrelevant]; otherwise, <c>false</c>.</value>
        public bool Einsatzrelevant
        {
            get { return cbEinsatzrelevant.Checked; }
        }

        /// <summary>
        /// Prüft die Änderung
        /// </summary>
        /// <returns></returns>
        public bool ValueChanged
        {
            get
            {
                // Two unset ratings are equal, and one unset against one set is a change.
                // Otherwise the bool values are compared.
                if (!wert.HasValue && !wertInit.HasValue)
                    return false;
                else
                {
                    if (!wert.HasValue && wertInit.HasValue)
                        return true;
                    else if (wert.HasValue && !wertInit.HasValue)
                        return true;
                    else if (wert.Equals(wertInit))
                        return false;
                    else
                        return true;
                }

            }
        }

        /// <summary>
        /// Gets a value indicating whether [bemerkungen changed].
        /// </summary>
        /// <value><c>true</c> if [bemerkungen changed]; otherwise, <c>false</c>.</value>
        public bool BemerkungenChanged
        {
            get
            {
                // Remarks count as changed only while a rating exists, so after a reset this is
                // always false. An empty string differs from null: typing and then deleting text
                // on a step bound with no remark still reports a change.
                if (wert.HasValue)
                {
                    if (bemerkungen == null && bemerkungenInit == null)
                        return false;
                    else
                    {
                        if (bemerkungen == null && bemerkungenInit != null)
                            return true;
                        else if (bemerkungen != null && bemerkungenInit == null)
                            return true;
                        else if (bemerkungen.Equals(bemerkungenInit))
                            return false;
                        else
                            return true;

                    }
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Bindet die Bezeichnung
        /// </summary>
        /// <param name="pSchritt">Die Prüfung</param>
        public void Bind(BLL.BrandschauSchritt pSchritt)
        {
            // A null step leaves the control unchanged.
            if (pSchritt != null)
            {
                wertInit = pSchritt.Ergebnis;
                wert = pSchritt.Ergebnis;
                bemerkungenInit = pSchritt.Bemerkung;
                bemerkungen = pSchritt.Bemerkung;
                cb_baulich.Checked = pSchritt.Baulich;
                cb_organisatorisch.Checked = pSchritt.Organisatorisch;
                cbEinsatzrelevant.Checked = pSchritt.Einsatzrelevant;

                // The shared handler is detached while the radio buttons are set, so binding
                // raises no Changed. An unset result leaves both radio buttons unchecked.
                rbOK.CheckedChanged -= rbOK_CheckedChanged;
                rbNichtOK.CheckedChanged -= rbOK_CheckedChanged;
                rbOK.Checked = wert == true;
                rbNichtOK.Checked = wert == false;
                bearbeitet = wert.HasValue;
                rbOK.CheckedChanged += rbOK_CheckedChanged;
                rbNichtOK.CheckedChanged += rbOK_CheckedChanged;

                Invalidate();
            }
        }

        /// <summary>
        /// Handles the Paint event of the PruefungsSchritt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void PruefungsSchritt_Paint(object sender, PaintEventArgs e)
        {
            drawControl();
        }


        /// <summary>
        /// Handles the CheckedChanged event of the cbBemerkung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbBemerkung_CheckedChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbOK_CheckedChanged(object sender, EventArgs e)
        {
            bearbeitet = true;

            // Both radio buttons share this handler, and one click can fire it twice (checked and
            // unchecked). Reading rbNichtOK rather than sender gives the same final wert either
            // way.
            if (rbNichtOK.Checked)
            {
                wert = false;
            }
            else
            {
                wert = true;
            }

            this.Invalidate();

            if (Changed != null)
                Changed(this, new EventArgs());
        }

        /// <summary>
        /// Handles the TextChanged event of the txtAnmerkungen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtAnmerkungen_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke updates the remarks and notifies listeners through Changed.
            bemerkungen = txtAnmerkungen.Text;
            this.Invalidate();

            if (Changed != null)
                Changed(this, new EventArgs());
        }

        /// <summary>
        /// Handles the Click event of the btnEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            BrandschauTextAnpassen b = new BrandschauTextAnpassen(brandschauText);
            // The dialog opens at the mouse position. Only OK replaces the instruction text, and
            // no Changed event is raised for it.
            b.StartPosition = FormStartPosition.Manual;
            b.Location = Cursor.Position;
            if (b.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
            {
                brandschauText = b.BrandschauText;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Handles the Click event of the btnReset control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Detach the shared handler while clearing both buttons. Otherwise each uncheck would
            // run rbOK_CheckedChanged, which sets bearbeitet back to true and wert to false. It
            // must be re-attached afterwards, or later clicks would no longer record a rating.
            rbOK.CheckedChanged -= rbOK_CheckedChanged;
            rbNichtOK.CheckedChanged -= rbOK_CheckedChanged;

            rbOK.Checked = false;
            rbNichtOK.Checked = false;
            wert = null;
            bearbeitet = false;


            rbOK.CheckedChanged += rbOK_CheckedChanged;
            rbNichtOK.CheckedChanged += rbOK_CheckedChanged;

            this.Invalidate();

            if (Changed != null)
                Changed(this, new EventArgs());
        }


    }
}
