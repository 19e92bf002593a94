/*
 * A modal dialog that captures a short label, a priority of 1 to 3, free-text notes and a location
 * chosen from the object's location tree, and hands them back to the caller through its
 * properties. The caller builds it with an object and a mode, may preset the properties, and then
 * shows it. The Load handler builds the location field and copies the preset values into the
 * controls. Change handlers keep priority and location current as the user edits, and the add
 * button writes back the label and notes and sets the OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Objekt.Controls
{
	public class AddCustomInfos : System.Windows.Forms.Form
	{
        /// <summary>
        /// neu starts a fresh entry with the object's own location preselected; aktualisieren fills
        /// the controls from the preset properties; justread fills them too but locks every input.
        /// </summary>
        public enum Status {neu, aktualisieren, justread }
        private Status myStatus;

        string bezeichnung;
        string hinweise;
        /// <summary>
        /// Starts at 1 to match rbPrio1, which the designer checks initially. A preset value
        /// outside 1 to 3 matches no case in Load, so the radio buttons stay as designed.
        /// </summary>
        private int prio=1;

        public string KurzBezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public Standort Standort
        {
            get { return standort; }
            set { standort = value; }
        }

        public int Prio
        {
            get { return prio; }
            set { prio = value; }
        }

        public string Hinweise
        {
            get { return hinweise; }
            set { hinweise = value; }
        }

        /// <summary>
        /// Built in Load rather than in the designer, so it is null until the form has loaded.
        /// </summary>
        HuDatenfeld<Standort> feldStandort;
        Standort standort;
        BLL.Objekt objekt;

        private System.ComponentModel.IContainer components = null;

        public AddCustomInfos(BLL.Objekt pObjekt, Status pStatus)
        {
            InitializeComponent();

            objekt = pObjekt;
            myStatus = pStatus;

            // Only neu seeds the location here; the other modes use whatever the caller assigned
            // to Standort before showing the form.
            if (myStatus.Equals(Status.neu)) standort = pObjekt.Standort;
            // Formats only the designer controls; the location field does not exist yet.
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        private void AddCustomInfos_Load(object sender, System.EventArgs e)
        {
            feldStandort = new HuDatenfeld<Standort>();
            feldStandort.ColorControl = Color.FromArgb(0,89,155);
            feldStandort.ColorPflichtfeld1 = Color.IndianRed;
            feldKurzbezeichnung.ColorPflichtfeld2 = Color.FromArgb(255,255,128);
            feldStandort.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feldStandort.Pflichtfeld = true;
            feldStandort.UserRights = GlobalData.UserRights;
            feldStandort.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen45", GlobalData.CultureInfo);
            feldStandort.HasChanged += new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Standort>.HasChangedEventHandler(feldStandort_HasChanged);

            // The object's location plus every descendant, added recursively, so the picker offers
            // only locations inside that subtree.
            StandortDictionary StandortDic = new StandortDictionary();
            StandortDic.Add(objekt.Standort.ID, objekt.Standort);
            foreach (Standort s in objekt.Standort.Childs.Values)
            {
                StandortDic.AddStandortRek(s.ID, s);
            }
            feldStandort.Stammdaten = StandortDic;
            feldStandort.bindControl(standort);
            feldStandort.Location = new Point(12, 42);
            this.Controls.Add(feldStandort);

            if (myStatus == Status.aktualisieren)
            {
                feldKurzbezeichnung.bindControl(bezeichnung);
                switch (prio)
                {
                    case 1:
                        rbPrio1.Checked = true;
                        break;
                    case 2:
                        rbPrio2.Checked = true;
                        break;
                    case 3:
                        rbPrio3.Checked = true;
                        break;
                }
                txtHinweise.Text = hinweise;
                btnAdd.Text = GlobalData.ResourceManager.GetString("Autogen189", GlobalData.CultureInfo);
            }
            if (myStatus == Status.justread)
            {
                feldKurzbezeichnung.bindControl(bezeichnung);
                feldKurzbezeichnung.Editierbar = false;
                switch (prio)
                {
                    case 1:
                        rbPrio1.Checked = true;
                        break;
                    case 2:
                        rbPrio2.Checked = true;
                        break;
                    case 3:
                        rbPrio3.Checked = true;
                        break;
                }
                rbPrio1.Enabled = false;
                rbPrio2.Enabled = false;
                rbPrio3.Enabled = false;
                txtHinweise.Text = hinweise;
                txtHinweise.Enabled = false;
                feldStandort.Editierbar = false;
                Text = GlobalData.ResourceManager.GetString("Autogen190", GlobalData.CultureInfo);
                btnAdd.Text = GlobalData.ResourceManager.GetString("Autogen310", GlobalData.CultureInfo);
            }
            // Runs again so that the location field, added after the constructor's pass, is
            // formatted as well.
            GlobalData.Feldformat.Format(this);
        }
        private void feldStandort_HasChanged(object sender, EventArgs e)
        {
            // Keeps the Standort property in step with the picker, since the add button does not
            // read it.
            standort = feldStandort.Wert;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (myStatus == Status.justread)
            {
                Close();
            }
            else
            {
                // An empty or invalid label leaves the dialog open with no result. Priority and
                // location are not read here because their handlers have already stored them.
                if (feldKurzbezeichnung.Wert != null && feldKurzbezeichnung.IstKorrekt)
                {
                    bezeichnung = feldKurzbezeichnung.Wert.ToString();
                    hinweise = txtHinweise.Text;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        private void rbPrio_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag holds the strings "1" to "3" set in the designer. The handler takes the Tag
            // of whichever button raised the event, whether it was checked or unchecked.
            prio = Convert.ToInt32(((RadioButton)sender).Tag);
        }
        private void feldStoffbezeichnung_HasChanged(object sender, System.EventArgs e)
        {
            // Keeps the add button available only while the label passes the field's own
            // validation.
            if (feldKurzbezeichnung.IstKorrekt) btnAdd.Enabled = true; else btnAdd.Enabled = false;
        }
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf
        /// nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCustomInfos));
            this.feldKurzbezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtHinweise = new System.Windows.Forms.TextBox();
            this.rbPrio3 = new System.Windows.Forms.RadioButton();
            this.rbPrio2 = new System.Windows.Forms.RadioButton();
            this.rbPrio1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // feldKurzbezeichnung
            // 
            this.feldKurzbezeichnung.Anzahl_Zeilen = 1;
            this.feldKurzbezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKurzbezeichnung.AuswahlBoxSQL = null;
            this.feldKurzbezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldKurzbezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKurzbezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKurzbezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldKurzbezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKurzbezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldKurzbezeichnung, "feldKurzbezeichnung");
            this.feldKurzbezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKurzbezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKurzbezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldKurzbezeichnung.DatenTyp = "VARCHAR";
            this.feldKurzbezeichnung.Default = null;
            this.feldKurzbezeichnung.Editierbar = true;
            this.feldKurzbezeichnung.FeldDefinitionID = 0;
            this.feldKurzbezeichnung.Maskiert = false;
            this.feldKurzbezeichnung.MaximaleBreite = false;
            this.feldKurzbezeichnung.MaxLength = 50;
            this.feldKurzbezeichnung.Name = "feldKurzbezeichnung";
            this.feldKurzbezeichnung.Pflichtfeld = true;
            this.feldKurzbezeichnung.Regel = null;
            this.feldKurzbezeichnung.RegelToolTip = null;
            this.feldKurzbezeichnung.Sichtbar = true;
            this.feldKurzbezeichnung.Spaltenname = "";
            this.feldKurzbezeichnung.Wert = null;
            this.feldKurzbezeichnung.WertID = null;
            this.feldKurzbezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldStoffbezeichnung_HasChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtHinweise
            // 
            resources.ApplyResources(this.txtHinweise, "txtHinweise");
            this.txtHinweise.Name = "txtHinweise";
            // 
            // rbPrio3
            // 
            resources.ApplyResources(this.rbPrio3, "rbPrio3");
            this.rbPrio3.Name = "rbPrio3";
            this.rbPrio3.Tag = "3";
            this.rbPrio3.UseVisualStyleBackColor = true;
            this.rbPrio3.CheckedChanged += new System.EventHandler(this.rbPrio_CheckedChanged);
            // 
            // rbPrio2
            // 
            resources.ApplyResources(this.rbPrio2, "rbPrio2");
            this.rbPrio2.Name = "rbPrio2";
            this.rbPrio2.Tag = "2";
            this.rbPrio2.UseVisualStyleBackColor = true;
            this.rbPrio2.CheckedChanged += new System.EventHandler(this.rbPrio_CheckedChanged);
            // 
            // rbPrio1
            // 
            resources.ApplyResources(this.rbPrio1, "rbPrio1");
            this.rbPrio1.Checked = true;
            this.rbPrio1.Name = "rbPrio1";
            this.rbPrio1.TabStop = true;
            this.rbPrio1.Tag = "1";
            this.rbPrio1.UseVisualStyleBackColor = true;
            this.rbPrio1.CheckedChanged += new System.EventHandler(this.rbPrio_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.MinimumSize = new System.Drawing.Size(2, 20);
            this.label3.Name = "label3";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label5, "label5");
            this.label5.MinimumSize = new System.Drawing.Size(2, 20);
            this.label5.Name = "label5";
            // 
            // AddCustomInfos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rbPrio3);
            this.Controls.Add(this.rbPrio2);
            this.Controls.Add(this.rbPrio1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtHinweise);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.feldKurzbezeichnung);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCustomInfos";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddCustomInfos_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private HuDatenfeldDyn feldKurzbezeichnung;
        private Button btnAdd;
        private TextBox txtHinweise;
        private RadioButton rbPrio3;
        private RadioButton rbPrio2;
        private RadioButton rbPrio1;
        private Label label3;
        private Label label5;
    }
}
