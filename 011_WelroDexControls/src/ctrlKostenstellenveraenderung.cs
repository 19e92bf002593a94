/*
 * Drives a barcode-scanner workflow with two steps. First, a cost-center code is resolved against
 * TBL_KOSTENSTELLEN. Then each item code that follows is moved to that cost center in
 * TBL_INVENTAR. All the work happens in txtBarcode_KeyPress when Enter is pressed, and state
 * decides how an unresolved code is reported. Reset puts the control back to its start state; the
 * constructor calls it once. Three step icons and the lstInfos log show progress to the user.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ZenraVo.DAL;
using ZenraVo.BLL;

using WelroDex.Properties;

namespace WelroDex.Controls
{
    public partial class ctrlKostenstellenveraenderung : UserControl
    {
        #region FIELDS

        private DataAccessSQLClient dal = null;
        private KostenstelleDictionary kostenstellenDict = null;
        
        #endregion

        #region ENUMS
        public enum Status
        {
            Kostenstelle,
            Artikel
        }
        #endregion


        /// <summary>
        /// Starts as Kostenstelle and becomes Artikel once a cost-center code resolves. Only Reset
        /// sets it back.
        /// </summary>
        private Status state = Status.Kostenstelle;
        /// <summary>
        /// Holds the ID of the current cost center, which is concatenated unquoted into the UPDATE.
        /// It is empty only while state is Kostenstelle.
        /// </summary>
        private string strKostenstellenID = ""; 


        public ctrlKostenstellenveraenderung(DataAccessSQLClient dal, KostenstelleDictionary kDict)
        {
            InitializeComponent();
            this.dal = dal;
            this.kostenstellenDict = kDict;
            // Must run after InitializeComponent because it writes to the designer-created
            // controls.
            this.Reset();
        }


        public void Reset()
        {
            this.state = Status.Kostenstelle;
            this.lblKostenstelle.Text = "";
            this.strKostenstellenID = "";
            this.lstInfos.Items.Clear();
            this.lstInfos.Items.Add("Bitte Kostenstellenbarcode einscannen");

            // Step marks the current step and OK marks a finished one, so only the first icon is
            // shown at the start.
            pbKostenstelle.Image = Resources.Step;
            pbArtikel.Image = null;
            pbWeitereArtikel.Image = null;
        }


        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataAccessParameterCollection dpcParameters = new DataAccessParameterCollection();
            // Only Enter does any work; other keys just fill the box. Text that contains a single
            // quote is not looked up, and the box turns IndianRed until a later accepted Enter
            // sets it back to white.
            if (e.KeyChar == '\r')
            {
                if (!txtBarcode.Text.Trim().Contains("'"))
                {
                    txtBarcode.BackColor = Color.White;

                    string strBarcode = txtBarcode.Text.Trim();

                    // KOSTENSTELLENBARCODE VERARBEITEN
                    DataTable dt = dal.getDataTable("SELECT ID,Name FROM TBL_KOSTENSTELLEN WHERE Nummer = '" + strBarcode + "'", dpcParameters);
                    // Every code is tried as a cost center first, even in Artikel state. For
                    // example, scanning K1, then item A, then K2, then item B books A to K1 and B
                    // to K2.
                    if (dt.Rows.Count > 0)
                    {
                        // If several rows match, the first one is used.
                        DataRow row = dt.Rows[0];
                        this.strKostenstellenID = row["ID"].ToString();
                        this.lblKostenstelle.Text = row["Name"].ToString();
                        this.lblKostenstelle.Tag = this.strKostenstellenID;

                        this.state = Status.Artikel;
                        
                        pbKostenstelle.Image = Resources.OK;
                        pbArtikel.Image = Resources.Step;
                        pbWeitereArtikel.Image = null;
                        
                        this.lstInfos.Items.Add("Kostenstellenbarcode (" + strBarcode + ") erfolgreich aufgelöst!");

                        txtBarcode.Text = "";
                    }
                    else
                    {
                        // ARTIKELBARCODE VERARBEITEN
                        if (this.state == Status.Artikel)
                        {
                            DataTable dtInventar = dal.getDataTable("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = '" + strBarcode + "'", dpcParameters);
                            if (dtInventar.Rows.Count > 0)
                            {
                                DataRow rowInventar = dtInventar.Rows[0];
                                string strInventarID = rowInventar["ID"].ToString();

                                pbKostenstelle.Image = Resources.OK;
                                pbArtikel.Image = Resources.OK;
                                pbWeitereArtikel.Image = Resources.Step;

                                // Each accepted item scan is written at once. The third icon stays
                                // on Step so further items can follow.
                                dal.ExecuteNonQuery("UPDATE TBL_INVENTAR SET KostenstellenID = " + this.strKostenstellenID + " WHERE ID = " + strInventarID, dpcParameters);

                                this.lstInfos.Items.Add("Artikel (" + strBarcode + ") erfolgreich zur Kostenstelle '" + this.lblKostenstelle.Text + "' gebucht!");
                            }
                            else
                            {
                                this.lstInfos.Items.Add("Fehler -> Artikelbarcode (" + strBarcode + ") kann nicht aufgelöst werden!");
                                this.lstInfos.Items.Add("Bitte erneut einscannen!");
                            }
                        }
                        else
                        {
                            // While no cost center is set, every unknown code is reported as a bad
                            // cost-center code.
                            this.lstInfos.Items.Add("Fehler -> Kostenstellenbarcode (" + strBarcode + ") kann nicht aufgelöst werden!");
                            this.lstInfos.Items.Add("Bitte erneut einscannen!");
                        }

                        // Clearing the box here, as in the success branch, readies it for the next
                        // scan.
                        txtBarcode.Text = "";
                    }

                }
                else
                    txtBarcode.BackColor = Color.IndianRed;
            }
        }
    }
}
