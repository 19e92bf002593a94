/*
 * Modal popup that asks for one field value. The caller passes a MaskenFeld and a start value to
 * SetMaskenfeld, shows the form, and on DialogResult.OK reads Feldwert. A value is accepted either
 * by the OK button or by Enter in the field, and in both cases only when huDatenfeldDyn.IstKorrekt
 * holds; Enter also rejects input that is empty after trimming.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace VellaRen.UserControls
{    
    public partial class ParamButtonInputPopup : Form
    {
        /// <summary>
        /// Stays null until a value is accepted, so callers should check the dialog result before
        /// reading Feldwert.
        /// </summary>
        object _feldwert = null;
        public object Feldwert
        {
            get { return _feldwert; }
        }

        public ParamButtonInputPopup()
        {
            InitializeComponent();
        }

        public void SetMaskenfeld(MaskenFeld maskenfeld, object wert)
        {
            // Without a field definition the designer defaults stay in place and the start value
            // is not bound.
            if (maskenfeld == null || maskenfeld.Felddefinition == null)
                return;

            if(maskenfeld.Felddefinition.Name != null)
                huDatenfeldDyn.Bezeichnung = maskenfeld.Felddefinition.Name;
            else
                huDatenfeldDyn.Bezeichnung = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen2", GlobalData.HOST.CultureInfo);

            huDatenfeldDyn.Pflichtfeld = maskenfeld.Pflichtfeld;
            huDatenfeldDyn.bindControl(wert);
        }

        private void ParamButtonInputPopup_Load(object sender, EventArgs e)
        {
			if (GlobalData.ContentManager != null)
				GlobalData.ContentManager.SetFeldFormat(this);            
        }

        private void huDatenfeldDyn_Enterpressed(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (huDatenfeldDyn.IstKorrekt)
                {
                    // Only the Enter path demands non-empty trimmed text; btnOK_Click accepts
                    // whatever IstKorrekt allows.
                    string inputText = huDatenfeldDyn.Wert.ToString().Trim();
                    if (inputText.Length < 1)
                        return;

                    _feldwert = huDatenfeldDyn.Wert;
                    // Setting DialogResult on a modally shown form closes it.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (huDatenfeldDyn.IstKorrekt)
            {
                _feldwert = huDatenfeldDyn.Wert;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void ParamButtonInputPopup_Shown(object sender, EventArgs e)
        {
            huDatenfeldDyn.SetTextfeldFocus();
        }        
    }
}
