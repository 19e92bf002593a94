using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LorvaRio.Controls
{
    /// <summary>
    /// The issue screen's step panel, as the clothing store's (029 RaldaTor) one: this module has
    /// no separate issue location to go back to after a return. Its texts are this module's
    /// CodeStrings keys that follow ctrlAusgabeAnPerson's (Autogen34 on).
    /// </summary>
    public partial class ctrlAusgabeAnPerson_Info : UserControl
    {
        public delegate void AusgabeBestaetigtDelegate(object sender, EventArgs e);

        public event AusgabeBestaetigtDelegate AusgabeBestaetigt;

        /// <summary>
        /// Both fonts are created once per control and reused on each step change.
        /// </summary>
        Font fontRegular = new Font("Microsoft Sans Serif", Decimal.ToSingle(10), FontStyle.Regular);
        Font fontBold = new Font("Microsoft Sans Serif", Decimal.ToSingle(10), FontStyle.Bold);

        private State state;

        public enum State
        {
            None = 0,
            Ausgabe,
            Rücknahme
        }

        public ctrlAusgabeAnPerson_Info()
        {
            InitializeComponent();
            // The state stays None here without calling SetStatus, so the labels keep their
            // designer text until SetStatus is called.
            SetStep(1);
        }
  
        public void SetStatus(State pState)
        {
            // A confirm click leaves the button disabled. Setting a mode, even the same one,
            // allows one more confirmation.
            this.btnAusgabe.Enabled = true;

            state = pState;

            switch (pState)
            {
                case State.None:
                    btnAusgabe.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen34", Global.Host.CultureInfo);
                    lblStep1_2.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen35", Global.Host.CultureInfo);
                    lblStep2_2.Text = "(" + Global.InventarName + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen36", Global.Host.CultureInfo);
                    lblStep3_1.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen34", Global.Host.CultureInfo);
                    break;
                case State.Ausgabe:
                    btnAusgabe.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen37", Global.Host.CultureInfo);
                    lblStep1_2.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen38", Global.Host.CultureInfo);
                    lblStep2_2.Text = "(" + Global.InventarName + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen39", Global.Host.CultureInfo);
                    lblStep3_1.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen37", Global.Host.CultureInfo);
                    break;
                case State.Rücknahme:
                    btnAusgabe.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen40", Global.Host.CultureInfo);
                    lblStep1_2.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen41", Global.Host.CultureInfo);
                    lblStep2_2.Text = "(" + Global.InventarName + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen42", Global.Host.CultureInfo);
                    lblStep3_1.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen40", Global.Host.CultureInfo);
                    break;
            }
        }

        /// <summary>
        /// Any value other than 2 or 3 gets the step 1 layout.
        /// </summary>
        public void SetStep(int pStep)
        {
            switch (pStep)
            {
                case 1:
                    this.pbStep1.Visible = true;
                    this.pbStep2.Visible = false;
                    this.pbStep3.Visible = false;
                    this.lblStep1_1.Font = fontBold;
                    this.lblStep2_1.Font = fontRegular;
                    this.lblStep3_1.Visible = true;
                    this.btnAusgabe.Visible = false;
                    break;
                case 2:
                    this.pbStep1.Visible = false;
                    this.pbStep2.Visible = true;
                    this.pbStep3.Visible = false;
                    this.lblStep1_1.Font = fontRegular;
                    this.lblStep2_1.Font = fontBold;
                    this.lblStep3_1.Visible = true;
                    this.btnAusgabe.Visible = false;
                    break;
                // Step 3 keeps pbStep2 visible and swaps lblStep3_1 for the button. Both show the
                // same text in each mode.
                case 3:
                    this.pbStep1.Visible = false;
                    this.pbStep2.Visible = true;
                    this.pbStep3.Visible = true;
                    this.lblStep1_1.Font = fontRegular;
                    this.lblStep2_1.Font = fontRegular;
                    this.lblStep3_1.Visible = false;
                    this.btnAusgabe.Visible = true;
                    break;
                default:
                    this.pbStep1.Visible = true;
                    this.pbStep2.Visible = false;
                    this.pbStep3.Visible = false;
                    this.lblStep1_1.Font = fontBold;
                    this.lblStep2_1.Font = fontRegular;
                    this.lblStep3_1.Visible = true;
                    this.btnAusgabe.Visible = false;
                    break;
            }
        }

        private void btnAusgabe_Click(object sender, EventArgs e)
        {
            // Disabled before the event is raised, so a second click cannot confirm twice. Only
            // SetStatus enables the button again.
            this.btnAusgabe.Enabled = false;
            if (AusgabeBestaetigt != null) AusgabeBestaetigt(this, EventArgs.Empty);
        }
    }
}
