/*
 * Dialog that creates or edits one pair of header and text and writes it straight to the database.
 * The caller picks the mode with Status. In aktualisieren mode the constructor fills in both
 * fields and keeps the row ID for the update. Saving sets DialogResult to OK and closes the
 * dialog, and the caller then reads Header and BrandschauText to find the stored pair again.
 */
using System;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2.Brandschau
{
    public partial class BrandschauVerwalten : Form
    {
        #region Variablen

        private string header;
        private string text;
        private string ID;

        private Status myStatus;

        #endregion

        #region Konstruktor

        /// <summary>
        /// ID, header and Text are used only in aktualisieren mode; in neu mode they are ignored,
        /// and callers pass null.
        /// </summary>
        public BrandschauVerwalten(Status pStatus, string ID, string header, string Text)
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);

            // The header field loads its selectable values through this data layer.
            feldHeader.DAL = GlobalData.DB.DAL;
            this.myStatus = pStatus;
            if (myStatus == Status.aktualisieren)
            {
                this.header = header;
                this.text = Text;
                this.feldHeader.Wert = header;
                textBox1.Text = this.text;
                this.ID = ID;
            }

            GlobalData.Feldformat.Format(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the saved header after OK; it stays null when a neu dialog is cancelled.
        /// </summary>
        public string Header
        {
            get { return this.header; }
        }

        public string BrandschauText
        {
            get { return this.text; }
        }

        #endregion

        #region Eventhandling

        private void btn_speichern_Click(object sender, EventArgs e)
        {
            // If the header is invalid or blank, nothing is saved and the dialog stays open;
            // because of Trim, a header of only spaces counts as blank.
            if (feldHeader.IstKorrekt && feldHeader.Wert.ToString().Trim().Length > 0)
            {
                // An empty text is stored as a single space, so "" becomes " " in the database and
                // in BrandschauText.
                if (textBox1.Text.Length == 0)
                {
                    textBox1.Text = " ";
                }
                if (this.myStatus == Status.neu)
                {
                    this.header = this.feldHeader.Wert.ToString();
                    this.text = this.textBox1.Text;
                    
                    GlobalData.DB.insertBrandschauHeaderAndText(feldHeader.Wert.ToString(), textBox1.Text);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else if (this.myStatus == Status.aktualisieren)
                {
                    this.header = this.feldHeader.Wert.ToString();
                    this.text = this.textBox1.Text;

                    // ID must be numeric text, and only the aktualisieren constructor path sets
                    // it.
                    GlobalData.DB.updateBrandschauHeader_AND_Text(Convert.ToInt32(ID), header, text);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region Statusenumeration

        public enum Status
        {
            neu,
            aktualisieren
        }

        #endregion
    }
}
