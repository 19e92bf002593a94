/*
 * Asks in a modal dialog for a warning interval in minutes and a yes/no status effect, which the
 * caller reads from Warnintervall and StatusAuswirkung after an OK result. The first button
 * accepts only when both fields validate and the interval is at least one minute; the second
 * button cancels.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.BLL;
using LanvaFen.BLL;
using ZenraVo.CTR;


using LanvaFen;
using ZenraVo.BLL;
using ZenraVo.BLL;
using ZenraVo;

namespace LanvaFen.Controls.Verwaltung.Wizard
{
    public partial class Pruef_DefPopup : Form
    {
        public Pruef_DefPopup()
        {
            InitializeComponent();

            GlobalDataPruefungen.SetFeldFormat(this);
        }

        /// <summary>
        /// Assigned only on an accepted OK; otherwise it keeps its earlier value, 0 by default.
        /// </summary>
        int warnintervall;
        /// <summary>
        /// Der Warnzeitraum (Dauer z.B. 1 Tag, halten Sie STRG gedrückt, um die Dauer zu ändern)  
        /// </summary>
        public int Warnintervall
        {
            get { return warnintervall; }
            set { warnintervall = value; }
        }
        bool statusAuswirkung;
        public bool StatusAuswirkung
        {
            get { return statusAuswirkung; }
            set { statusAuswirkung = value; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (feldStatusAuswirkung.IstKorrekt && huDatenfeldWarnintervall.IstKorrekt)
            {
                int _wert = Convert.ToInt32(huDatenfeldWarnintervall.Minuten.ToString());
                // An interval of zero minutes shows a localized message and leaves the dialog open
                // with no result set.
                if (_wert < 1)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen51", GlobalDataPruefungen.Host.CultureInfo ));
                   
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    Warnintervall = huDatenfeldWarnintervall.Minuten;
                    // feldStatusAuswirkung is configured as a "bit" field, so its Wert is
                    // converted to a bool here.
                    StatusAuswirkung = Convert.ToBoolean(feldStatusAuswirkung.Wert);
                    this.Close();
                    
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without touching Warnintervall or StatusAuswirkung.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
