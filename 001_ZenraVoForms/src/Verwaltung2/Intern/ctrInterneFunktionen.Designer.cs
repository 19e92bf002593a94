namespace ZenraVo.Forms.Verwaltung2.Intern
{
    public partial class ctrInterneFunktionen : System.Windows.Forms.UserControl
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDatenSichtung = new System.Windows.Forms.TabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlDatenAuswahl = new System.Windows.Forms.Panel();
            this.lblTabelle = new System.Windows.Forms.Label();
            this.cbTabelle = new System.Windows.Forms.ComboBox();
            this.tpAbfragen = new System.Windows.Forms.TabPage();
            this.dgvDataAbfragen = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAbfrage = new System.Windows.Forms.Label();
            this.cbAbfrage = new System.Windows.Forms.ComboBox();
            this.tpSQLSheet = new System.Windows.Forms.TabPage();
            this.dgvSQLResult = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.teditSQL = new ICSharpCode.TextEditor.TextEditorControl();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnExecSQL = new System.Windows.Forms.ToolStripButton();
            this.tbLogs = new System.Windows.Forms.TabPage();
            this.tbLayout = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.gbLayout = new System.Windows.Forms.GroupBox();
            this.gbIntroBilder = new System.Windows.Forms.GroupBox();
            this.button145 = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.btnIntroBackVorschau = new System.Windows.Forms.Button();
            this.button146 = new System.Windows.Forms.Button();
            this.btnIntroLogoVorschau = new System.Windows.Forms.Button();
            this.button147 = new System.Windows.Forms.Button();
            this.button139 = new System.Windows.Forms.Button();
            this.button140 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.button141 = new System.Windows.Forms.Button();
            this.button142 = new System.Windows.Forms.Button();
            this.button143 = new System.Windows.Forms.Button();
            this.txtIntroLogo = new System.Windows.Forms.TextBox();
            this.button144 = new System.Windows.Forms.Button();
            this.button133 = new System.Windows.Forms.Button();
            this.txtIntroBack = new System.Windows.Forms.TextBox();
            this.button134 = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.button135 = new System.Windows.Forms.Button();
            this.button136 = new System.Windows.Forms.Button();
            this.button137 = new System.Windows.Forms.Button();
            this.btnIntroLogoAdd = new System.Windows.Forms.Button();
            this.button138 = new System.Windows.Forms.Button();
            this.button127 = new System.Windows.Forms.Button();
            this.btnIntroLogoDelete = new System.Windows.Forms.Button();
            this.button128 = new System.Windows.Forms.Button();
            this.btnIntroBackDelete = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.btnIntroBackAdd = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.button129 = new System.Windows.Forms.Button();
            this.button130 = new System.Windows.Forms.Button();
            this.button131 = new System.Windows.Forms.Button();
            this.button132 = new System.Windows.Forms.Button();
            this.gbModule = new System.Windows.Forms.GroupBox();
            this.button151 = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.button152 = new System.Windows.Forms.Button();
            this.button153 = new System.Windows.Forms.Button();
            this.button154 = new System.Windows.Forms.Button();
            this.label64 = new System.Windows.Forms.Label();
            this.button155 = new System.Windows.Forms.Button();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.button156 = new System.Windows.Forms.Button();
            this.button115 = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.button116 = new System.Windows.Forms.Button();
            this.button117 = new System.Windows.Forms.Button();
            this.button118 = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.button119 = new System.Windows.Forms.Button();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.button120 = new System.Windows.Forms.Button();
            this.button121 = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.button122 = new System.Windows.Forms.Button();
            this.button123 = new System.Windows.Forms.Button();
            this.button124 = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.button125 = new System.Windows.Forms.Button();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.button126 = new System.Windows.Forms.Button();
            this.button103 = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.button104 = new System.Windows.Forms.Button();
            this.button105 = new System.Windows.Forms.Button();
            this.button106 = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.button107 = new System.Windows.Forms.Button();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.button108 = new System.Windows.Forms.Button();
            this.button109 = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.button110 = new System.Windows.Forms.Button();
            this.button111 = new System.Windows.Forms.Button();
            this.button112 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.button113 = new System.Windows.Forms.Button();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.button114 = new System.Windows.Forms.Button();
            this.button91 = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.button92 = new System.Windows.Forms.Button();
            this.button93 = new System.Windows.Forms.Button();
            this.button94 = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.button95 = new System.Windows.Forms.Button();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.button96 = new System.Windows.Forms.Button();
            this.button97 = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.button98 = new System.Windows.Forms.Button();
            this.button99 = new System.Windows.Forms.Button();
            this.button100 = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.button101 = new System.Windows.Forms.Button();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.button102 = new System.Windows.Forms.Button();
            this.button79 = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.button80 = new System.Windows.Forms.Button();
            this.button81 = new System.Windows.Forms.Button();
            this.button82 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.button83 = new System.Windows.Forms.Button();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.button84 = new System.Windows.Forms.Button();
            this.button85 = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.button86 = new System.Windows.Forms.Button();
            this.button87 = new System.Windows.Forms.Button();
            this.button88 = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.button89 = new System.Windows.Forms.Button();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.button90 = new System.Windows.Forms.Button();
            this.button55 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.button56 = new System.Windows.Forms.Button();
            this.button57 = new System.Windows.Forms.Button();
            this.button58 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.button59 = new System.Windows.Forms.Button();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.button60 = new System.Windows.Forms.Button();
            this.button61 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.button62 = new System.Windows.Forms.Button();
            this.button63 = new System.Windows.Forms.Button();
            this.button64 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.button65 = new System.Windows.Forms.Button();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.button66 = new System.Windows.Forms.Button();
            this.button67 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.button68 = new System.Windows.Forms.Button();
            this.button69 = new System.Windows.Forms.Button();
            this.button70 = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.button71 = new System.Windows.Forms.Button();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.button72 = new System.Windows.Forms.Button();
            this.button73 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.button74 = new System.Windows.Forms.Button();
            this.button75 = new System.Windows.Forms.Button();
            this.button76 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.button77 = new System.Windows.Forms.Button();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.button78 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.button32 = new System.Windows.Forms.Button();
            this.button33 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.button35 = new System.Windows.Forms.Button();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.button36 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.button38 = new System.Windows.Forms.Button();
            this.button39 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.button41 = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.button42 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.button44 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.button47 = new System.Windows.Forms.Button();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.button48 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.button50 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.button53 = new System.Windows.Forms.Button();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.button54 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button18 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.button23 = new System.Windows.Forms.Button();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.button26 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.button29 = new System.Windows.Forms.Button();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button30 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.button11 = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button12 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.btnModObjekteHoverVorschau = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtObjekteHover = new System.Windows.Forms.TextBox();
            this.btnModObjekteHoverAdd = new System.Windows.Forms.Button();
            this.btnModObjekteHoverDelete = new System.Windows.Forms.Button();
            this.btnModObjekteVorschau = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.btnModObjekteDelete = new System.Windows.Forms.Button();
            this.txtObjekte = new System.Windows.Forms.TextBox();
            this.btnModObjekteAdd = new System.Windows.Forms.Button();
            this.btnModInventareHoverVorschau = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtInventareHover = new System.Windows.Forms.TextBox();
            this.btnModInventareHoverAdd = new System.Windows.Forms.Button();
            this.btnModInventareHoverDelete = new System.Windows.Forms.Button();
            this.btnModInventareVorschau = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnModInventareDelete = new System.Windows.Forms.Button();
            this.txtInventare = new System.Windows.Forms.TextBox();
            this.btnModInventareAdd = new System.Windows.Forms.Button();
            this.gbAllgemein = new System.Windows.Forms.GroupBox();
            this.button157 = new System.Windows.Forms.Button();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.button158 = new System.Windows.Forms.Button();
            this.button159 = new System.Windows.Forms.Button();
            this.button148 = new System.Windows.Forms.Button();
            this.button149 = new System.Windows.Forms.Button();
            this.button150 = new System.Windows.Forms.Button();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.btnBitteWartenVorschau = new System.Windows.Forms.Button();
            this.btnAppIconVorschau = new System.Windows.Forms.Button();
            this.btnLogInBackVorschau = new System.Windows.Forms.Button();
            this.btnLogoVorschau = new System.Windows.Forms.Button();
            this.lbl_Logo = new System.Windows.Forms.Label();
            this.btnBitteWartenDelete = new System.Windows.Forms.Button();
            this.btnBitteWartenAdd = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBitteWarten = new System.Windows.Forms.TextBox();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnAppIconDelete = new System.Windows.Forms.Button();
            this.btnAppIconAdd = new System.Windows.Forms.Button();
            this.txtLoginBack = new System.Windows.Forms.TextBox();
            this.txtAppIcon = new System.Windows.Forms.TextBox();
            this.btnLogoAdd = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnLogoDelete = new System.Windows.Forms.Button();
            this.btnLogInBackDelete = new System.Windows.Forms.Button();
            this.btnLogInBackAdd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTelefon = new System.Windows.Forms.TextBox();
            this.cbLayoutModus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_Farbe = new System.Windows.Forms.Label();
            this.pbClearAnwendungsfarbe = new System.Windows.Forms.PictureBox();
            this.lnkAnwendungsfarbe = new System.Windows.Forms.LinkLabel();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.txtAnwendungsname = new System.Windows.Forms.TextBox();
            this.tpGMSC = new System.Windows.Forms.TabPage();
            this.tsGSMC = new System.Windows.Forms.ToolStrip();
            this.tsbtnGMSCSave = new System.Windows.Forms.ToolStripButton();
            this.pnlGMSC = new System.Windows.Forms.Panel();
            this.hdfStoerungAnzeigen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbSichtbarFelder = new System.Windows.Forms.GroupBox();
            this.hdfZeigeExterneReferenz = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfZeigeDringlichkeit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbPflichtfeld = new System.Windows.Forms.GroupBox();
            this.hdfPflichtBerichtsstatus = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfPflichtDurchzufuehrenAm = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfPflichtDurchzufuehrenVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfPflichtDringlichkeit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbSichtbarBereiche = new System.Windows.Forms.GroupBox();
            this.gbAusblenden = new System.Windows.Forms.GroupBox();
            this.hdfZeigeAbschluss = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfZeigeAllgemein = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfZeigeDurchfuehrung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbAnzeigen = new System.Windows.Forms.GroupBox();
            this.hdfStoerungsProzessAnzeigen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfZeigeKostenpflicht = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbFunktionalitäten = new System.Windows.Forms.GroupBox();
            this.hdfFunktionZwangskommentareWorkflow = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfFunktionZwangskommentareFelder = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfGobalDispatcher = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfDurchzufuehrenVonGruppe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfFunktionKostenpflichtBestaetigen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tpDatenSichtung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlDatenAuswahl.SuspendLayout();
            this.tpAbfragen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataAbfragen)).BeginInit();
            this.panel1.SuspendLayout();
            this.tpSQLSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSQLResult)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tbLayout.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbLayout.SuspendLayout();
            this.gbIntroBilder.SuspendLayout();
            this.gbModule.SuspendLayout();
            this.gbAllgemein.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClearAnwendungsfarbe)).BeginInit();
            this.tpGMSC.SuspendLayout();
            this.tsGSMC.SuspendLayout();
            this.pnlGMSC.SuspendLayout();
            this.gbSichtbarFelder.SuspendLayout();
            this.gbPflichtfeld.SuspendLayout();
            this.gbSichtbarBereiche.SuspendLayout();
            this.gbAusblenden.SuspendLayout();
            this.gbAnzeigen.SuspendLayout();
            this.gbFunktionalitäten.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDatenSichtung);
            this.tabControl1.Controls.Add(this.tpAbfragen);
            this.tabControl1.Controls.Add(this.tpSQLSheet);
            this.tabControl1.Controls.Add(this.tbLogs);
            this.tabControl1.Controls.Add(this.tbLayout);
            this.tabControl1.Controls.Add(this.tpGMSC);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1297, 1400);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDatenSichtung
            // 
            this.tpDatenSichtung.Controls.Add(this.dgvData);
            this.tpDatenSichtung.Controls.Add(this.pnlDatenAuswahl);
            this.tpDatenSichtung.Location = new System.Drawing.Point(4, 22);
            this.tpDatenSichtung.Name = "tpDatenSichtung";
            this.tpDatenSichtung.Padding = new System.Windows.Forms.Padding(3);
            this.tpDatenSichtung.Size = new System.Drawing.Size(1289, 1374);
            this.tpDatenSichtung.TabIndex = 0;
            this.tpDatenSichtung.Text = "Datensichtung";
            this.tpDatenSichtung.UseVisualStyleBackColor = true;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(3, 32);
            this.dgvData.Name = "dgvData";
            this.dgvData.ShowCellErrors = false;
            this.dgvData.ShowCellToolTips = false;
            this.dgvData.ShowEditingIcon = false;
            this.dgvData.ShowRowErrors = false;
            this.dgvData.Size = new System.Drawing.Size(1283, 1339);
            this.dgvData.TabIndex = 0;
            this.dgvData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvData_CellFormatting);
            // 
            // pnlDatenAuswahl
            // 
            this.pnlDatenAuswahl.Controls.Add(this.lblTabelle);
            this.pnlDatenAuswahl.Controls.Add(this.cbTabelle);
            this.pnlDatenAuswahl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDatenAuswahl.Location = new System.Drawing.Point(3, 3);
            this.pnlDatenAuswahl.Name = "pnlDatenAuswahl";
            this.pnlDatenAuswahl.Size = new System.Drawing.Size(1283, 29);
            this.pnlDatenAuswahl.TabIndex = 1;
            // 
            // lblTabelle
            // 
            this.lblTabelle.AutoSize = true;
            this.lblTabelle.Location = new System.Drawing.Point(3, 6);
            this.lblTabelle.Name = "lblTabelle";
            this.lblTabelle.Size = new System.Drawing.Size(45, 13);
            this.lblTabelle.TabIndex = 1;
            this.lblTabelle.Text = "Tabelle:";
            // 
            // cbTabelle
            // 
            this.cbTabelle.FormattingEnabled = true;
            this.cbTabelle.Location = new System.Drawing.Point(54, 3);
            this.cbTabelle.Name = "cbTabelle";
            this.cbTabelle.Size = new System.Drawing.Size(300, 21);
            this.cbTabelle.TabIndex = 0;
            this.cbTabelle.SelectedIndexChanged += new System.EventHandler(this.cbTabelle_SelectedIndexChanged);
            // 
            // tpAbfragen
            // 
            this.tpAbfragen.Controls.Add(this.dgvDataAbfragen);
            this.tpAbfragen.Controls.Add(this.panel1);
            this.tpAbfragen.Location = new System.Drawing.Point(4, 22);
            this.tpAbfragen.Name = "tpAbfragen";
            this.tpAbfragen.Padding = new System.Windows.Forms.Padding(3);
            this.tpAbfragen.Size = new System.Drawing.Size(1289, 1374);
            this.tpAbfragen.TabIndex = 1;
            this.tpAbfragen.Text = "Performanceabfragen";
            this.tpAbfragen.UseVisualStyleBackColor = true;
            // 
            // dgvDataAbfragen
            // 
            this.dgvDataAbfragen.AllowUserToAddRows = false;
            this.dgvDataAbfragen.AllowUserToDeleteRows = false;
            this.dgvDataAbfragen.BackgroundColor = System.Drawing.Color.White;
            this.dgvDataAbfragen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataAbfragen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataAbfragen.Location = new System.Drawing.Point(3, 32);
            this.dgvDataAbfragen.Name = "dgvDataAbfragen";
            this.dgvDataAbfragen.ShowCellErrors = false;
            this.dgvDataAbfragen.ShowCellToolTips = false;
            this.dgvDataAbfragen.ShowEditingIcon = false;
            this.dgvDataAbfragen.ShowRowErrors = false;
            this.dgvDataAbfragen.Size = new System.Drawing.Size(1283, 1339);
            this.dgvDataAbfragen.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAbfrage);
            this.panel1.Controls.Add(this.cbAbfrage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1283, 29);
            this.panel1.TabIndex = 2;
            // 
            // lblAbfrage
            // 
            this.lblAbfrage.AutoSize = true;
            this.lblAbfrage.Location = new System.Drawing.Point(3, 6);
            this.lblAbfrage.Name = "lblAbfrage";
            this.lblAbfrage.Size = new System.Drawing.Size(47, 13);
            this.lblAbfrage.TabIndex = 1;
            this.lblAbfrage.Text = "Abfrage:";
            // 
            // cbAbfrage
            // 
            this.cbAbfrage.FormattingEnabled = true;
            this.cbAbfrage.Items.AddRange(new object[] {
            "Längste Laufzeit",
            "Höchste IOs",
            "Höchste CPU Nutzung"});
            this.cbAbfrage.Location = new System.Drawing.Point(54, 3);
            this.cbAbfrage.Name = "cbAbfrage";
            this.cbAbfrage.Size = new System.Drawing.Size(300, 21);
            this.cbAbfrage.TabIndex = 0;
            this.cbAbfrage.SelectedIndexChanged += new System.EventHandler(this.cbAbfrage_SelectedIndexChanged);
            // 
            // tpSQLSheet
            // 
            this.tpSQLSheet.Controls.Add(this.dgvSQLResult);
            this.tpSQLSheet.Controls.Add(this.splitter1);
            this.tpSQLSheet.Controls.Add(this.teditSQL);
            this.tpSQLSheet.Controls.Add(this.toolStrip2);
            this.tpSQLSheet.Location = new System.Drawing.Point(4, 22);
            this.tpSQLSheet.Name = "tpSQLSheet";
            this.tpSQLSheet.Padding = new System.Windows.Forms.Padding(3);
            this.tpSQLSheet.Size = new System.Drawing.Size(1289, 1374);
            this.tpSQLSheet.TabIndex = 2;
            this.tpSQLSheet.Text = "SQLSheet";
            this.tpSQLSheet.UseVisualStyleBackColor = true;
            // 
            // dgvSQLResult
            // 
            this.dgvSQLResult.AllowUserToAddRows = false;
            this.dgvSQLResult.AllowUserToDeleteRows = false;
            this.dgvSQLResult.BackgroundColor = System.Drawing.Color.White;
            this.dgvSQLResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSQLResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSQLResult.Location = new System.Drawing.Point(3, 326);
            this.dgvSQLResult.Name = "dgvSQLResult";
            this.dgvSQLResult.ShowCellErrors = false;
            this.dgvSQLResult.ShowCellToolTips = false;
            this.dgvSQLResult.ShowEditingIcon = false;
            this.dgvSQLResult.ShowRowErrors = false;
            this.dgvSQLResult.Size = new System.Drawing.Size(1283, 1045);
            this.dgvSQLResult.TabIndex = 6;
            this.dgvSQLResult.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSQLResult_CellFormatting);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(3, 323);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1283, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // teditSQL
            // 
            this.teditSQL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.teditSQL.Dock = System.Windows.Forms.DockStyle.Top;
            this.teditSQL.IsReadOnly = false;
            this.teditSQL.Location = new System.Drawing.Point(3, 28);
            this.teditSQL.Name = "teditSQL";
            this.teditSQL.ShowEOLMarkers = true;
            this.teditSQL.ShowLineNumbers = false;
            this.teditSQL.ShowSpaces = true;
            this.teditSQL.ShowTabs = true;
            this.teditSQL.Size = new System.Drawing.Size(1283, 295);
            this.teditSQL.TabIndex = 3;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnExecSQL});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1283, 25);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnExecSQL
            // 
            this.tsbtnExecSQL.Image = global::ZenraVo.Properties.Resources.DataContainer_MoveNextHS;
            this.tsbtnExecSQL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExecSQL.Name = "tsbtnExecSQL";
            this.tsbtnExecSQL.Size = new System.Drawing.Size(82, 22);
            this.tsbtnExecSQL.Text = "Ausführen";
            this.tsbtnExecSQL.Click += new System.EventHandler(this.tsbtnExecSQL_Click);
            // 
            // tbLogs
            // 
            this.tbLogs.Location = new System.Drawing.Point(4, 22);
            this.tbLogs.Name = "tbLogs";
            this.tbLogs.Padding = new System.Windows.Forms.Padding(3);
            this.tbLogs.Size = new System.Drawing.Size(1289, 1374);
            this.tbLogs.TabIndex = 5;
            this.tbLogs.Text = "Logs";
            this.tbLogs.UseVisualStyleBackColor = true;
            // 
            // tbLayout
            // 
            this.tbLayout.AutoScroll = true;
            this.tbLayout.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbLayout.Controls.Add(this.toolStrip1);
            this.tbLayout.Controls.Add(this.gbLayout);
            this.tbLayout.Location = new System.Drawing.Point(4, 22);
            this.tbLayout.Name = "tbLayout";
            this.tbLayout.Padding = new System.Windows.Forms.Padding(3);
            this.tbLayout.Size = new System.Drawing.Size(1289, 1374);
            this.tbLayout.TabIndex = 3;
            this.tbLayout.Text = "Layout";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1283, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Image = global::ZenraVo.Properties.Resources.GlobalSave;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSave.Text = "Speichern";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // gbLayout
            // 
            this.gbLayout.Controls.Add(this.gbIntroBilder);
            this.gbLayout.Controls.Add(this.gbModule);
            this.gbLayout.Controls.Add(this.gbAllgemein);
            this.gbLayout.Controls.Add(this.groupBox1);
            this.gbLayout.Controls.Add(this.cbLayoutModus);
            this.gbLayout.Controls.Add(this.label5);
            this.gbLayout.Controls.Add(this.lbl_Farbe);
            this.gbLayout.Controls.Add(this.pbClearAnwendungsfarbe);
            this.gbLayout.Controls.Add(this.lnkAnwendungsfarbe);
            this.gbLayout.Controls.Add(this.lbl_Name);
            this.gbLayout.Controls.Add(this.txtAnwendungsname);
            this.gbLayout.Location = new System.Drawing.Point(6, 31);
            this.gbLayout.Name = "gbLayout";
            this.gbLayout.Size = new System.Drawing.Size(909, 1337);
            this.gbLayout.TabIndex = 12;
            this.gbLayout.TabStop = false;
            this.gbLayout.Text = "Layout";
            // 
            // gbIntroBilder
            // 
            this.gbIntroBilder.Controls.Add(this.button145);
            this.gbIntroBilder.Controls.Add(this.label61);
            this.gbIntroBilder.Controls.Add(this.textBox49);
            this.gbIntroBilder.Controls.Add(this.btnIntroBackVorschau);
            this.gbIntroBilder.Controls.Add(this.button146);
            this.gbIntroBilder.Controls.Add(this.btnIntroLogoVorschau);
            this.gbIntroBilder.Controls.Add(this.button147);
            this.gbIntroBilder.Controls.Add(this.button139);
            this.gbIntroBilder.Controls.Add(this.button140);
            this.gbIntroBilder.Controls.Add(this.label1);
            this.gbIntroBilder.Controls.Add(this.label59);
            this.gbIntroBilder.Controls.Add(this.label2);
            this.gbIntroBilder.Controls.Add(this.label60);
            this.gbIntroBilder.Controls.Add(this.textBox47);
            this.gbIntroBilder.Controls.Add(this.textBox48);
            this.gbIntroBilder.Controls.Add(this.button141);
            this.gbIntroBilder.Controls.Add(this.button142);
            this.gbIntroBilder.Controls.Add(this.button143);
            this.gbIntroBilder.Controls.Add(this.txtIntroLogo);
            this.gbIntroBilder.Controls.Add(this.button144);
            this.gbIntroBilder.Controls.Add(this.button133);
            this.gbIntroBilder.Controls.Add(this.txtIntroBack);
            this.gbIntroBilder.Controls.Add(this.button134);
            this.gbIntroBilder.Controls.Add(this.label57);
            this.gbIntroBilder.Controls.Add(this.label58);
            this.gbIntroBilder.Controls.Add(this.textBox45);
            this.gbIntroBilder.Controls.Add(this.textBox46);
            this.gbIntroBilder.Controls.Add(this.button135);
            this.gbIntroBilder.Controls.Add(this.button136);
            this.gbIntroBilder.Controls.Add(this.button137);
            this.gbIntroBilder.Controls.Add(this.btnIntroLogoAdd);
            this.gbIntroBilder.Controls.Add(this.button138);
            this.gbIntroBilder.Controls.Add(this.button127);
            this.gbIntroBilder.Controls.Add(this.btnIntroLogoDelete);
            this.gbIntroBilder.Controls.Add(this.button128);
            this.gbIntroBilder.Controls.Add(this.btnIntroBackDelete);
            this.gbIntroBilder.Controls.Add(this.label55);
            this.gbIntroBilder.Controls.Add(this.btnIntroBackAdd);
            this.gbIntroBilder.Controls.Add(this.label56);
            this.gbIntroBilder.Controls.Add(this.textBox43);
            this.gbIntroBilder.Controls.Add(this.textBox44);
            this.gbIntroBilder.Controls.Add(this.button129);
            this.gbIntroBilder.Controls.Add(this.button130);
            this.gbIntroBilder.Controls.Add(this.button131);
            this.gbIntroBilder.Controls.Add(this.button132);
            this.gbIntroBilder.Location = new System.Drawing.Point(9, 266);
            this.gbIntroBilder.Name = "gbIntroBilder";
            this.gbIntroBilder.Size = new System.Drawing.Size(875, 255);
            this.gbIntroBilder.TabIndex = 84;
            this.gbIntroBilder.TabStop = false;
            this.gbIntroBilder.Text = "Intro Bilder";
            // 
            // button145
            // 
            this.button145.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button145.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button145.Location = new System.Drawing.Point(364, 214);
            this.button145.Name = "button145";
            this.button145.Size = new System.Drawing.Size(25, 26);
            this.button145.TabIndex = 184;
            this.button145.TabStop = false;
            this.button145.Tag = "LAYOUT_INTROPAGERACTIVE";
            this.button145.UseVisualStyleBackColor = true;
            this.button145.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label61.Location = new System.Drawing.Point(8, 217);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(124, 21);
            this.label61.TabIndex = 181;
            this.label61.Text = "Pager Active";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox49
            // 
            this.textBox49.Location = new System.Drawing.Point(138, 218);
            this.textBox49.Name = "textBox49";
            this.textBox49.ReadOnly = true;
            this.textBox49.Size = new System.Drawing.Size(158, 20);
            this.textBox49.TabIndex = 183;
            this.textBox49.TabStop = false;
            this.textBox49.Tag = "TXT_LAYOUT_INTROPAGERACTIVE";
            // 
            // btnIntroBackVorschau
            // 
            this.btnIntroBackVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnIntroBackVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIntroBackVorschau.Location = new System.Drawing.Point(362, 56);
            this.btnIntroBackVorschau.Name = "btnIntroBackVorschau";
            this.btnIntroBackVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnIntroBackVorschau.TabIndex = 79;
            this.btnIntroBackVorschau.TabStop = false;
            this.btnIntroBackVorschau.Tag = "LAYOUT_INTROBACKGROUND";
            this.btnIntroBackVorschau.UseVisualStyleBackColor = true;
            this.btnIntroBackVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // button146
            // 
            this.button146.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button146.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button146.Enabled = false;
            this.button146.Location = new System.Drawing.Point(302, 214);
            this.button146.Name = "button146";
            this.button146.Size = new System.Drawing.Size(25, 26);
            this.button146.TabIndex = 182;
            this.button146.Tag = "LAYOUT_INTROPAGERACTIVE";
            this.button146.UseVisualStyleBackColor = true;
            this.button146.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // btnIntroLogoVorschau
            // 
            this.btnIntroLogoVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnIntroLogoVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIntroLogoVorschau.Location = new System.Drawing.Point(362, 24);
            this.btnIntroLogoVorschau.Name = "btnIntroLogoVorschau";
            this.btnIntroLogoVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnIntroLogoVorschau.TabIndex = 78;
            this.btnIntroLogoVorschau.TabStop = false;
            this.btnIntroLogoVorschau.Tag = "LAYOUT_INTROLOGO";
            this.btnIntroLogoVorschau.UseVisualStyleBackColor = true;
            this.btnIntroLogoVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // button147
            // 
            this.button147.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button147.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button147.Enabled = false;
            this.button147.Location = new System.Drawing.Point(333, 215);
            this.button147.Name = "button147";
            this.button147.Size = new System.Drawing.Size(25, 25);
            this.button147.TabIndex = 185;
            this.button147.Tag = "LAYOUT_INTROPAGERACTIVE";
            this.button147.UseVisualStyleBackColor = true;
            this.button147.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button139
            // 
            this.button139.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button139.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button139.Location = new System.Drawing.Point(781, 182);
            this.button139.Name = "button139";
            this.button139.Size = new System.Drawing.Size(25, 26);
            this.button139.TabIndex = 178;
            this.button139.TabStop = false;
            this.button139.Tag = "LAYOUT_INTROPAGERHOVER";
            this.button139.UseVisualStyleBackColor = true;
            this.button139.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // button140
            // 
            this.button140.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button140.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button140.Location = new System.Drawing.Point(364, 181);
            this.button140.Name = "button140";
            this.button140.Size = new System.Drawing.Size(25, 26);
            this.button140.TabIndex = 177;
            this.button140.TabStop = false;
            this.button140.Tag = "LAYOUT_INTROPAGER";
            this.button140.UseVisualStyleBackColor = true;
            this.button140.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 21);
            this.label1.TabIndex = 43;
            this.label1.Text = "Intro Logo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label59.ForeColor = System.Drawing.Color.Black;
            this.label59.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label59.Location = new System.Drawing.Point(8, 184);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(124, 21);
            this.label59.TabIndex = 171;
            this.label59.Text = "Pager";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 21);
            this.label2.TabIndex = 44;
            this.label2.Text = "Intro Hintergrundbild";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label60.Location = new System.Drawing.Point(425, 185);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(124, 21);
            this.label60.TabIndex = 172;
            this.label60.Text = "Pager Hover";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox47
            // 
            this.textBox47.Location = new System.Drawing.Point(138, 185);
            this.textBox47.Name = "textBox47";
            this.textBox47.ReadOnly = true;
            this.textBox47.Size = new System.Drawing.Size(158, 20);
            this.textBox47.TabIndex = 174;
            this.textBox47.TabStop = false;
            this.textBox47.Tag = "TXT_LAYOUT_INTROPAGER";
            // 
            // textBox48
            // 
            this.textBox48.Location = new System.Drawing.Point(555, 186);
            this.textBox48.Name = "textBox48";
            this.textBox48.ReadOnly = true;
            this.textBox48.Size = new System.Drawing.Size(158, 20);
            this.textBox48.TabIndex = 175;
            this.textBox48.TabStop = false;
            this.textBox48.Tag = "TXT_LAYOUT_INTROPAGERHOVER";
            // 
            // button141
            // 
            this.button141.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button141.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button141.Enabled = false;
            this.button141.Location = new System.Drawing.Point(302, 181);
            this.button141.Name = "button141";
            this.button141.Size = new System.Drawing.Size(25, 26);
            this.button141.TabIndex = 173;
            this.button141.Tag = "LAYOUT_INTROPAGER";
            this.button141.UseVisualStyleBackColor = true;
            this.button141.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button142
            // 
            this.button142.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button142.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button142.Enabled = false;
            this.button142.Location = new System.Drawing.Point(333, 182);
            this.button142.Name = "button142";
            this.button142.Size = new System.Drawing.Size(25, 25);
            this.button142.TabIndex = 179;
            this.button142.Tag = "LAYOUT_INTROPAGER";
            this.button142.UseVisualStyleBackColor = true;
            this.button142.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button143
            // 
            this.button143.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button143.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button143.Enabled = false;
            this.button143.Location = new System.Drawing.Point(750, 183);
            this.button143.Name = "button143";
            this.button143.Size = new System.Drawing.Size(25, 25);
            this.button143.TabIndex = 180;
            this.button143.Tag = "LAYOUT_INTROPAGERHOVER";
            this.button143.UseVisualStyleBackColor = true;
            this.button143.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // txtIntroLogo
            // 
            this.txtIntroLogo.Location = new System.Drawing.Point(136, 28);
            this.txtIntroLogo.Name = "txtIntroLogo";
            this.txtIntroLogo.ReadOnly = true;
            this.txtIntroLogo.Size = new System.Drawing.Size(158, 20);
            this.txtIntroLogo.TabIndex = 52;
            this.txtIntroLogo.TabStop = false;
            this.txtIntroLogo.Tag = "TXT_LAYOUT_INTROLOGO";
            // 
            // button144
            // 
            this.button144.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button144.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button144.Enabled = false;
            this.button144.Location = new System.Drawing.Point(719, 182);
            this.button144.Name = "button144";
            this.button144.Size = new System.Drawing.Size(25, 26);
            this.button144.TabIndex = 176;
            this.button144.Tag = "LAYOUT_INTROPAGERHOVER";
            this.button144.UseVisualStyleBackColor = true;
            this.button144.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button133
            // 
            this.button133.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button133.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button133.Location = new System.Drawing.Point(781, 138);
            this.button133.Name = "button133";
            this.button133.Size = new System.Drawing.Size(25, 26);
            this.button133.TabIndex = 168;
            this.button133.TabStop = false;
            this.button133.Tag = "LAYOUT_INTRORIGHTHOVER";
            this.button133.UseVisualStyleBackColor = true;
            this.button133.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // txtIntroBack
            // 
            this.txtIntroBack.Location = new System.Drawing.Point(136, 60);
            this.txtIntroBack.Name = "txtIntroBack";
            this.txtIntroBack.ReadOnly = true;
            this.txtIntroBack.Size = new System.Drawing.Size(158, 20);
            this.txtIntroBack.TabIndex = 53;
            this.txtIntroBack.TabStop = false;
            this.txtIntroBack.Tag = "TXT_LAYOUT_INTROBACKGROUND";
            // 
            // button134
            // 
            this.button134.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button134.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button134.Location = new System.Drawing.Point(364, 137);
            this.button134.Name = "button134";
            this.button134.Size = new System.Drawing.Size(25, 26);
            this.button134.TabIndex = 167;
            this.button134.TabStop = false;
            this.button134.Tag = "LAYOUT_INTRORIGHT";
            this.button134.UseVisualStyleBackColor = true;
            this.button134.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label57.Location = new System.Drawing.Point(8, 140);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(124, 21);
            this.label57.TabIndex = 161;
            this.label57.Text = "Pfeil rechts";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label58.ForeColor = System.Drawing.Color.Black;
            this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label58.Location = new System.Drawing.Point(425, 141);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(124, 21);
            this.label58.TabIndex = 162;
            this.label58.Text = "Pfeil rechts Hover";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox45
            // 
            this.textBox45.Location = new System.Drawing.Point(138, 141);
            this.textBox45.Name = "textBox45";
            this.textBox45.ReadOnly = true;
            this.textBox45.Size = new System.Drawing.Size(158, 20);
            this.textBox45.TabIndex = 164;
            this.textBox45.TabStop = false;
            this.textBox45.Tag = "TXT_LAYOUT_INTRORIGHT";
            // 
            // textBox46
            // 
            this.textBox46.Location = new System.Drawing.Point(555, 142);
            this.textBox46.Name = "textBox46";
            this.textBox46.ReadOnly = true;
            this.textBox46.Size = new System.Drawing.Size(158, 20);
            this.textBox46.TabIndex = 165;
            this.textBox46.TabStop = false;
            this.textBox46.Tag = "TXT_LAYOUT_INTRORIGHTHOVER";
            // 
            // button135
            // 
            this.button135.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button135.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button135.Enabled = false;
            this.button135.Location = new System.Drawing.Point(302, 137);
            this.button135.Name = "button135";
            this.button135.Size = new System.Drawing.Size(25, 26);
            this.button135.TabIndex = 163;
            this.button135.Tag = "LAYOUT_INTRORIGHT";
            this.button135.UseVisualStyleBackColor = true;
            this.button135.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button136
            // 
            this.button136.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button136.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button136.Enabled = false;
            this.button136.Location = new System.Drawing.Point(333, 138);
            this.button136.Name = "button136";
            this.button136.Size = new System.Drawing.Size(25, 25);
            this.button136.TabIndex = 169;
            this.button136.Tag = "LAYOUT_INTRORIGHT";
            this.button136.UseVisualStyleBackColor = true;
            this.button136.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button137
            // 
            this.button137.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button137.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button137.Enabled = false;
            this.button137.Location = new System.Drawing.Point(750, 139);
            this.button137.Name = "button137";
            this.button137.Size = new System.Drawing.Size(25, 25);
            this.button137.TabIndex = 170;
            this.button137.Tag = "LAYOUT_INTRORIGHTHOVER";
            this.button137.UseVisualStyleBackColor = true;
            this.button137.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // btnIntroLogoAdd
            // 
            this.btnIntroLogoAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnIntroLogoAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIntroLogoAdd.Enabled = false;
            this.btnIntroLogoAdd.Location = new System.Drawing.Point(300, 24);
            this.btnIntroLogoAdd.Name = "btnIntroLogoAdd";
            this.btnIntroLogoAdd.Size = new System.Drawing.Size(25, 26);
            this.btnIntroLogoAdd.TabIndex = 50;
            this.btnIntroLogoAdd.Tag = "LAYOUT_INTROLOGO";
            this.btnIntroLogoAdd.UseVisualStyleBackColor = true;
            this.btnIntroLogoAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button138
            // 
            this.button138.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button138.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button138.Enabled = false;
            this.button138.Location = new System.Drawing.Point(719, 138);
            this.button138.Name = "button138";
            this.button138.Size = new System.Drawing.Size(25, 26);
            this.button138.TabIndex = 166;
            this.button138.Tag = "LAYOUT_INTRORIGHTHOVER";
            this.button138.UseVisualStyleBackColor = true;
            this.button138.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button127
            // 
            this.button127.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button127.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button127.Location = new System.Drawing.Point(781, 107);
            this.button127.Name = "button127";
            this.button127.Size = new System.Drawing.Size(25, 26);
            this.button127.TabIndex = 158;
            this.button127.TabStop = false;
            this.button127.Tag = "LAYOUT_INTROLEFTHOVER";
            this.button127.UseVisualStyleBackColor = true;
            this.button127.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // btnIntroLogoDelete
            // 
            this.btnIntroLogoDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnIntroLogoDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIntroLogoDelete.Enabled = false;
            this.btnIntroLogoDelete.Location = new System.Drawing.Point(331, 25);
            this.btnIntroLogoDelete.Name = "btnIntroLogoDelete";
            this.btnIntroLogoDelete.Size = new System.Drawing.Size(25, 25);
            this.btnIntroLogoDelete.TabIndex = 140;
            this.btnIntroLogoDelete.Tag = "LAYOUT_INTROLOGO";
            this.btnIntroLogoDelete.UseVisualStyleBackColor = true;
            this.btnIntroLogoDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button128
            // 
            this.button128.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button128.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button128.Location = new System.Drawing.Point(364, 106);
            this.button128.Name = "button128";
            this.button128.Size = new System.Drawing.Size(25, 26);
            this.button128.TabIndex = 157;
            this.button128.TabStop = false;
            this.button128.Tag = "LAYOUT_INTROLEFT";
            this.button128.UseVisualStyleBackColor = true;
            this.button128.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // btnIntroBackDelete
            // 
            this.btnIntroBackDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnIntroBackDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIntroBackDelete.Enabled = false;
            this.btnIntroBackDelete.Location = new System.Drawing.Point(331, 57);
            this.btnIntroBackDelete.Name = "btnIntroBackDelete";
            this.btnIntroBackDelete.Size = new System.Drawing.Size(25, 25);
            this.btnIntroBackDelete.TabIndex = 150;
            this.btnIntroBackDelete.Tag = "LAYOUT_INTROBACKGROUND";
            this.btnIntroBackDelete.UseVisualStyleBackColor = true;
            this.btnIntroBackDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(8, 109);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(124, 21);
            this.label55.TabIndex = 151;
            this.label55.Text = "Pfeil links";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnIntroBackAdd
            // 
            this.btnIntroBackAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnIntroBackAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIntroBackAdd.Enabled = false;
            this.btnIntroBackAdd.Location = new System.Drawing.Point(300, 56);
            this.btnIntroBackAdd.Name = "btnIntroBackAdd";
            this.btnIntroBackAdd.Size = new System.Drawing.Size(25, 26);
            this.btnIntroBackAdd.TabIndex = 60;
            this.btnIntroBackAdd.Tag = "LAYOUT_INTROBACKGROUND";
            this.btnIntroBackAdd.UseVisualStyleBackColor = true;
            this.btnIntroBackAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label56.ForeColor = System.Drawing.Color.Black;
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(425, 110);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(124, 21);
            this.label56.TabIndex = 152;
            this.label56.Text = "Pfeil links Hover";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(138, 110);
            this.textBox43.Name = "textBox43";
            this.textBox43.ReadOnly = true;
            this.textBox43.Size = new System.Drawing.Size(158, 20);
            this.textBox43.TabIndex = 154;
            this.textBox43.TabStop = false;
            this.textBox43.Tag = "TXT_LAYOUT_INTROLEFT";
            // 
            // textBox44
            // 
            this.textBox44.Location = new System.Drawing.Point(555, 111);
            this.textBox44.Name = "textBox44";
            this.textBox44.ReadOnly = true;
            this.textBox44.Size = new System.Drawing.Size(158, 20);
            this.textBox44.TabIndex = 155;
            this.textBox44.TabStop = false;
            this.textBox44.Tag = "TXT_LAYOUT_INTROLEFTHOVER";
            // 
            // button129
            // 
            this.button129.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button129.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button129.Enabled = false;
            this.button129.Location = new System.Drawing.Point(302, 106);
            this.button129.Name = "button129";
            this.button129.Size = new System.Drawing.Size(25, 26);
            this.button129.TabIndex = 153;
            this.button129.Tag = "LAYOUT_INTROLEFT";
            this.button129.UseVisualStyleBackColor = true;
            this.button129.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button130
            // 
            this.button130.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button130.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button130.Enabled = false;
            this.button130.Location = new System.Drawing.Point(333, 107);
            this.button130.Name = "button130";
            this.button130.Size = new System.Drawing.Size(25, 25);
            this.button130.TabIndex = 159;
            this.button130.Tag = "LAYOUT_INTROLEFT";
            this.button130.UseVisualStyleBackColor = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpDatenSichtung, tpAbfragen, tpSQLSheet, tbLogs, tbLayout, tpGMSC;
        private System.Windows.Forms.DataGridView dgvData, dgvDataAbfragen, dgvSQLResult;
        private System.Windows.Forms.Panel pnlDatenAuswahl, panel1, pnlGMSC;
        private System.Windows.Forms.Label lblTabelle, lblAbfrage, label61, label1, label59, label2, label60,
            label57, label58, label55, label56, label63, label64, label51, label52, label53, label54, label47,
            label48, label49, label50, label43, label44, label45, label46, label39, label40, label41, label42,
            label31, label32, label33, label34, label35, label36, label37, label38, label23, label24, label25,
            label26, label27, label28, label29, label30, label17, label18, label19, label20, label21, label22,
            label15, label16, label13, label14, label11, label12, label10, label9, label65, label62, lbl_Logo,
            label4, label6, label3, lblEmail, label8, label7, label5, lbl_Farbe, lbl_Name;
        private System.Windows.Forms.ComboBox cbTabelle, cbAbfrage, cbLayoutModus;
        private System.Windows.Forms.Splitter splitter1;
        private ICSharpCode.TextEditor.TextEditorControl teditSQL;
        private System.Windows.Forms.ToolStrip toolStrip2, toolStrip1, tsGSMC;
        private System.Windows.Forms.ToolStripButton tsbtnExecSQL, tsbtnSave, tsbtnGMSCSave;
        private System.Windows.Forms.GroupBox gbLayout, gbIntroBilder, gbModule, gbAllgemein, groupBox1,
            gbSichtbarFelder, gbPflichtfeld, gbSichtbarBereiche, gbAusblenden, gbAnzeigen, gbFunktionalitäten;
        private System.Windows.Forms.Button button145, btnIntroBackVorschau, button146, btnIntroLogoVorschau,
            button147, button139, button140, button141, button142, button143, button144, button133, button134,
            button135, button136, button137, btnIntroLogoAdd, button138, button127, btnIntroLogoDelete, button128,
            btnIntroBackDelete, btnIntroBackAdd, button129, button130, button131, button132, button151, button152,
            button153, button154, button155, button156, button115, button116, button117, button118, button119,
            button120, button121, button122, button123, button124, button125, button126, button103, button104,
            button105, button106, button107, button108, button109, button110, button111, button112, button113,
            button114, button91, button92, button93, button94, button95, button96, button97, button98, button99,
            button100, button101, button102, button79, button80, button81, button82, button83, button84, button85,
            button86, button87, button88, button89, button90, button55, button56, button57, button58, button59,
            button60, button61, button62, button63, button64, button65, button66, button67, button68, button69,
            button70, button71, button72, button73, button74, button75, button76, button77, button78, button31,
            button32, button33, button34, button35, button36, button37, button38, button39, button40, button41,
            button42, button43, button44, button45, button46, button47, button48, button49, button50, button51,
            button52, button53, button54, button13, button14, button15, button16, button17, button18, button19,
            button20, button21, button22, button23, button24, button25, button26, button27, button28, button29,
            button30, button7, button8, button9, button10, button11, button12, button1, button2, button3, button4,
            button5, button6, btnModObjekteHoverVorschau, btnModObjekteHoverAdd, btnModObjekteHoverDelete,
            btnModObjekteVorschau, btnModObjekteDelete, btnModObjekteAdd, btnModInventareHoverVorschau,
            btnModInventareHoverAdd, btnModInventareHoverDelete, btnModInventareVorschau, btnModInventareDelete,
            btnModInventareAdd, button157, button158, button159, button148, button149, button150,
            btnBitteWartenVorschau, btnAppIconVorschau, btnLogInBackVorschau, btnLogoVorschau, btnBitteWartenDelete,
            btnBitteWartenAdd, btnAppIconDelete, btnAppIconAdd, btnLogoAdd, btnLogoDelete, btnLogInBackDelete,
            btnLogInBackAdd;
        private System.Windows.Forms.TextBox textBox49, textBox47, textBox48, txtIntroLogo, txtIntroBack, textBox45,
            textBox46, textBox43, textBox44, textBox51, textBox52, textBox39, textBox40, textBox41, textBox42,
            textBox35, textBox36, textBox37, textBox38, textBox31, textBox32, textBox33, textBox34, textBox27,
            textBox28, textBox29, textBox30, textBox19, textBox20, textBox21, textBox22, textBox23, textBox24,
            textBox25, textBox26, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17,
            textBox18, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox3, textBox4, textBox1,
            textBox2, txtObjekteHover, txtObjekte, txtInventareHover, txtInventare, textBox53, textBox50,
            txtBitteWarten, txtLogo, txtLoginBack, txtAppIcon, txtFax, txtEmail, txtTelefon, txtAnwendungsname;
        private System.Windows.Forms.PictureBox pbClearAnwendungsfarbe;
        private System.Windows.Forms.LinkLabel lnkAnwendungsfarbe;
        private ZenraVo.CTR.HuDatenfeldDyn hdfStoerungAnzeigen, hdfZeigeExterneReferenz, hdfZeigeDringlichkeit,
            hdfPflichtBerichtsstatus, hdfPflichtDurchzufuehrenAm, hdfPflichtDurchzufuehrenVon,
            hdfPflichtDringlichkeit, hdfZeigeAbschluss, hdfZeigeAllgemein, hdfZeigeDurchfuehrung,
            hdfStoerungsProzessAnzeigen, hdfZeigeKostenpflicht, hdfFunktionZwangskommentareWorkflow,
            hdfFunktionZwangskommentareFelder, hdfGobalDispatcher, hdfDurchzufuehrenVonGruppe,
            hdfFunktionKostenpflichtBestaetigen;
        private System.Windows.Forms.ToolTip toolTip1, toolTip2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
