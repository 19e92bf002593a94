/*
 * Lets the user pick a location and then opens a report filtered by that location. The constructor
 * builds a HuDatenfeld<Standort> selection field from the given location dictionary, starts it
 * with no location bound, and places it in flowLayoutPanel2. The Standort property rebinds that
 * field from outside. The create button finds the report ID by a fixed dataset name, passes the
 * selected location's ID, loads the report and closes with OK. The cancel button closes without
 * setting a result.
 */
using ZenraVo.BLL;
using ZenraVo.CTR;
using System;
using System.Windows.Forms;
      
namespace LanvaFen.Controls.Forms
{
    public partial class frmBerichtStandortWaehlen : Form
    {
        /// <summary>
        /// Created only in the constructor, so the Standort setter and HuDatenfeldStandort depend
        /// on that construction having succeeded.
        /// </summary>
        private HuDatenfeld<Standort> huDatenfeldStandort;
        
        
        /// <summary>
        /// Holds only what the Standort setter was given; the create button reads the field's Wert,
        /// not this value.
        /// </summary>
        private Standort standort = null;

        private ZenraVo.DAL.DataAccessSQLClient dal = null;
    
        public frmBerichtStandortWaehlen(StandortDictionary Standorte, Rights UserRights, ZenraVo.DAL.DataAccessSQLClient dal)
        {
            InitializeComponent();
            // Stays null, so the field is first bound with no location selected.
            Standort myStandort = null;
            this.dal = dal;
            try
            {
                this.huDatenfeldStandort = new HuDatenfeld<Standort>();
                this.huDatenfeldStandort.Bezeichnung = "Standort";
                this.huDatenfeldStandort.ColorControl = System.Drawing.SystemColors.Control;
                this.huDatenfeldStandort.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
                this.huDatenfeldStandort.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
                this.huDatenfeldStandort.Pflichtfeld = true;
                this.huDatenfeldStandort.UserRights = UserRights;
                this.huDatenfeldStandort.IgnoreRights = true;
                
                // The values offered in the field come from the dictionary passed in by the
                // caller.
                this.huDatenfeldStandort.Stammdaten = Standorte;

                

                this.huDatenfeldStandort.bindControl(myStandort);
                this.huDatenfeldStandort.Location = new System.Drawing.Point(3, 63);
                this.huDatenfeldStandort.TabIndex = 105;
                
                this.huDatenfeldStandort.DAL = dal; 

                this.flowLayoutPanel2.Controls.Add(huDatenfeldStandort);
                
            }
            catch (Exception ex)
            {
                // A failure while building the field is only written to the console. The form
                // still opens, and huDatenfeldStandort may then be null or missing from the panel.
                Console.WriteLine(ex);
            }

        }
        /// <summary>
        /// Setting the value also rebinds the field, so the shown selection follows the new
        /// location.
        /// </summary>
        public Standort Standort{
            get { return this.standort; }
            set 
            {
                this.standort = value;
                this.huDatenfeldStandort.bindControl(this.standort);
            }
        }
        public HuDatenfeld<Standort> HuDatenfeldStandort
        {
            get
            {
                return this.huDatenfeldStandort;
            }
        }
        /// <summary>
        /// The report is found by its dataset name, and the chosen location's ID is passed as its
        /// int parameter. Any exception, also for no location chosen, is shown and the form stays open.
        /// </summary>
        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            try
            {
                Console.WriteLine(this.HuDatenfeldStandort.Wert.ID);

                ZenraVo.DAL.DataAccessParameterCollection myParameter = new ZenraVo.DAL.DataAccessParameterCollection();
                // The query has no parameters, so an empty parameter collection is passed along
                // with it.
                string sqlBerichtErmittlung = "SELECT ID FROM MOD_BERICHTE_DATASETS WHERE Name = 'Prüfungen_nach_Standort'";
                string idBericht = this.dal.getScalar(sqlBerichtErmittlung, myParameter);

                System.Collections.Hashtable reportParams = new System.Collections.Hashtable();
                reportParams.Add("@int:STANDORTID", this.HuDatenfeldStandort.Wert.ID);
                NorveLix.BLL.Zugriff.LLVorschau llv = new NorveLix.BLL.Zugriff.LLVorschau();
                llv.LoadReport(idBericht, reportParams, true);
                // OK is set only after LoadReport returns, so a caller can tell a produced report
                // apart from a cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex));
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult; a modal caller then sees Cancel.
            this.Close();
        }

    }
}
