/*
 * A WinForms user control lets the user pick four parameters: a location or a person, a cost
 * center, a reason that belongs to that cost center, and a quantity. Each split button opens a
 * modal selection dialog. On OK, the matching property stores the value and restyles the button,
 * then OnParameterSelected reports the value with a Type tag. Setting or clearing a cost center
 * always clears the reason, and the reason button is enabled only while a cost center is set.
 * Right-click menus, built on Load, reset each choice; two cost-center items toggle a flag that
 * swaps the cost-center icon and is reported as a Boolean.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DrareVo
{
    #region ParameterChoice

    public class ParameterChoice : UserControl
    {
        /// <summary>
        /// Holds either a Standort or a Personal; the setter only restyles the button for these two
        /// types.
        /// </summary>
        private object _selectedStandort; //Standort ODER Person
        private ZenraVo.BLL.Kostenstelle _selectedKostenstelle;
        private ToolStripMenuItem _onewayKostenstelleParameter;
        private ToolStripMenuItem _everKostenstelleParameter;
        /// <summary>
        /// Stays false until the "ever" menu item is clicked and is read through Kostenstelle4all.
        /// It decides which of the two cost-center icons is shown.
        /// </summary>
        private bool _Kostenstelle4all;
        private ZenraVo.BLL.Grund _selectedGrund;
        /// <summary>
        /// Starts at 1, which matches the spin box's minimum and its initial value.
        /// </summary>
        private int _menge = 1;

        /// <summary>
        /// Listeners get the new value and a Type that names the parameter: Standort, Kostenstelle,
        /// Grund, Boolean for the cost-center flag, or Int32 for the quantity. A cleared choice
        /// arrives as null together with its type.
        /// </summary>
        public delegate void ParameterSelectedDelegate(object sender, ParameterSelectedEventArgs pse);

        /// <summary>
        /// Wird geworfen, wenn ein 'Haupt'-Parameter gesetzt wurde
        /// </summary>
        [Description("Wird geworfen, wenn ein 'Haupt'-Parameter gesetzt wurde")]
        public event ParameterSelectedDelegate OnParameterSelected;

        #region Konstruktoren
        public ParameterChoice()
        {
            InitializeComponent();            
        }        
        #endregion

        #region Life Cycle
        private void ParameterChoice_Load(object sender, EventArgs e)
        {
            // The menus read their captions through GlobalDataStandortwechsel, so they are built
            // only at run time, not in the designer.
            if (!DesignMode)
            { 
            BuildSplitButtonMenus();
            }
        }

        #endregion

        #region Properties

        public object Standort
        {
            get { return _selectedStandort; }
            set
            {
                _selectedStandort = value;
                // A null value clears the icon and the start color but keeps the caption and
                // ColorEnd. The reset handler writes the placeholder text afterwards.
                if (_selectedStandort == null)
                {
                    btnStandort.Image = null;
                    btnStandort.ColorStart = SystemColors.Control;
                }
                else if (_selectedStandort is ZenraVo.BLL.Standort || _selectedStandort is ZenraVo.BLL.Personal)
                {
                    // A value of any other type is stored but leaves the button as it was.
                    if (_selectedStandort is ZenraVo.BLL.Standort)
                    {
                        btnStandort.Image = Properties.Resources.f_houseSW;
                        btnStandort.ColorStart = Color.White;
                        btnStandort.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                        btnStandort.Text = GenerateShortBezeichnung(((ZenraVo.BLL.Standort)_selectedStandort).BezeichnungKomplett);
                    }
                    if (_selectedStandort is ZenraVo.BLL.Personal)
                    {

                        // This icon resource goes through ToBitmap, while the house image is
                        // assigned directly.
                        btnStandort.Image = Properties.Resources.Mann.ToBitmap();
                        btnStandort.ColorStart = Color.White;
                        btnStandort.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                        btnStandort.Text = GenerateShortBezeichnung(((ZenraVo.BLL.Personal)_selectedStandort).ToString());
                    }
                }
            }
        }
        public ZenraVo.BLL.Kostenstelle Kostenstelle
        {
            get { return _selectedKostenstelle; }
            set
            {
                _selectedKostenstelle = value;
                // SelectGrund loads reasons by the cost center's ID, so any earlier reason is
                // dropped whenever this setter runs, even for the same cost center. No Grund event
                // is raised here.
                Grund = null;
                if (_selectedKostenstelle != null)
                {
                    // The icon shows the current flag; the two toggle handlers pick the icon again
                    // when the flag changes.
                    if (_Kostenstelle4all) btnKostenstelle.Image = Properties.Resources.money_re3;
                    else btnKostenstelle.Image = Properties.Resources.money1;
                    btnKostenstelle.ColorStart = Color.White;
                    btnKostenstelle.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                    btnKostenstelle.Text = GenerateShortBezeichnung(_selectedKostenstelle.Bezeichnung);
                    btnGrund.Enabled = true;
                }
                else
                {
                    btnKostenstelle.Image = null;
                    btnKostenstelle.ColorStart = SystemColors.Control;
                    // With no cost center the reason button cannot be clicked, and SelectGrund
                    // also returns early in that case.
                    btnGrund.Enabled = false;
           }
            }
        }
        public bool Kostenstelle4all
        {
            get { return _Kostenstelle4all; }
        }
        public ZenraVo.BLL.Grund Grund
        {
            get { return _selectedGrund; }
            set
            {
                _selectedGrund = value;
                if (_selectedGrund != null)
                {
                    btnGrund.Image = Properties.Resources.POSTL.ToBitmap();
                    btnGrund.ColorStart = Color.White;
                    btnGrund.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                    btnGrund.Text = GenerateShortBezeichnung(_selectedGrund.Bezeichnung);
                }
                else
                {
                    btnGrund.Image = null;
                    btnGrund.ColorStart = SystemColors.Control;
                    btnGrund.Text = "Grund wählen";
                }
            }
        }
        /// <summary>
        /// Setting Menge neither moves the spin box nor raises an event. Until the spin box
        /// changes, the field keeps its default of 1, the spin box's starting value, because the
        /// designer sets Value before attaching the handler.
        /// </summary>
        public int Menge
        {
            get { return _menge; }
            set
            {
                _menge = value;
            }
        }
        #endregion

        #region SplitButtonMenuBuilding
        /// <summary>
        /// Returns the text unchanged; all three caption setters pass their text through it.
        /// </summary>
        private string GenerateShortBezeichnung(string text)
        {
            return text;
        }

        private void BuildSplitButtonMenus()
        {
            // Each button's context menu starts with a reset item, and all three reset items use
            // the same resource key.
            ToolStripMenuItem menuItem = new ToolStripMenuItem(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen53", GlobalDataStandortwechsel.Host.CultureInfo));
            menuItem.Click += new EventHandler(resetStandortParameter_Click);
            btnStandort.ContextMenuStrip = new ContextMenuStrip();
            btnStandort.ContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen53", GlobalDataStandortwechsel.Host.CultureInfo));
            menuItem.Click += new EventHandler(resetKostenstelleParameter_Click);
            btnKostenstelle.ContextMenuStrip = new ContextMenuStrip();
            btnKostenstelle.ContextMenuStrip.Items.Add(menuItem);
            _onewayKostenstelleParameter = new ToolStripMenuItem(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen54", GlobalDataStandortwechsel.Host.CultureInfo));
            // Hidden at first because _Kostenstelle4all starts false. The two toggle handlers swap
            // visibility so that only one of these items shows at a time.
            _onewayKostenstelleParameter.Visible = false;
            _onewayKostenstelleParameter.Click += new EventHandler(onewayKostenstelleParameter_Click);
            btnKostenstelle.ContextMenuStrip.Items.Add(_onewayKostenstelleParameter);
            _everKostenstelleParameter = new ToolStripMenuItem(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen55", GlobalDataStandortwechsel.Host.CultureInfo));
            _everKostenstelleParameter.Click += new EventHandler(everKostenstelleParameter_Click);
            btnKostenstelle.ContextMenuStrip.Items.Add(_everKostenstelleParameter);

            menuItem = new ToolStripMenuItem(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen53", GlobalDataStandortwechsel.Host.CultureInfo));
            menuItem.Click += new EventHandler(resetGrundParameter_Click);
            btnGrund.ContextMenuStrip = new ContextMenuStrip();
            btnGrund.ContextMenuStrip.Items.Add(menuItem);

        }

        #endregion


        #region private Methods

        /// <summary>
        /// Opens a modal dialog built from the host's DAL, locations and rights, plus the current
        /// user loaded by BenutzerID. On OK the value goes through the Standort setter. The event's
        /// type tag is always typeof Standort, even when a Personal was picked, so listeners must
        /// test the value itself. Cancel changes nothing and raises nothing.
        /// </summary>
        private void SelectStandort()
        {
            //Formzusammenbauen 
            ZenraVo.CTR.frmDatenSelektionStandortPersonal fsd = new ZenraVo.CTR.frmDatenSelektionStandortPersonal(GlobalDataStandortwechsel.Host.DAL, GlobalDataStandortwechsel.Host.Standorte, GlobalDataStandortwechsel.Host.UserRights, new ZenraVo.BLL.BenutzerDB(GlobalDataStandortwechsel.Host.DAL).GetBenutzer(GlobalDataStandortwechsel.Host.BenutzerID));
            fsd.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = fsd.ShowDialog();


            if (result == DialogResult.OK)   //form aufmachen und auf result warten
            {

                Standort = fsd.SelectedValue;
                if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(Standort, typeof(ZenraVo.BLL.Standort)));
            }
        }

        private void SelectKostenstelle()
        {
             //Formzusammenbauen 
            ZenraVo.CTR.frmDatenSelektionKostenstelle fks = new ZenraVo.CTR.frmDatenSelektionKostenstelle(GlobalDataStandortwechsel.Host.Kostenstellen, GlobalDataStandortwechsel.Host.UserRights);
            fks.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = fks.ShowDialog();

            if (result == DialogResult.OK)   //form aufmachen und auf result warten
            {

                // The setter also clears Grund, but listeners receive only this Kostenstelle
                // event.
                Kostenstelle = fks.SelectedValue;
                if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(Kostenstelle, typeof(ZenraVo.BLL.Kostenstelle)));
            }
        }

        private void SelectGrund()
        {
            if (Kostenstelle == null) return;

            ZenraVo.BLL.KostenstellenDB kdb = new ZenraVo.BLL.KostenstellenDB(GlobalDataStandortwechsel.Host.DAL);
            ZenraVo.CTR.frmSelektion fsd = new ZenraVo.CTR.frmSelektion(ColumnHeaderAutoResizeStyle.None);
            fsd.Bezeichnung = GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen56", GlobalDataStandortwechsel.Host.CultureInfo);
            // The reasons table belongs to the chosen cost center. Its ID column is both the row
            // key and the returned value, and only Kennung and Bezeichnung are shown.
            fsd.TBLData = kdb.GetGruende(Kostenstelle.ID);
            fsd.SpalteID = "ID";
            fsd.SpaltenVISIBLE = new String[] { "Kennung", "Bezeichnung" };
            fsd.SpalteVALUE = "ID";
            fsd.StartPosition = FormStartPosition.CenterParent ;
            // Called after all column settings are in place and before the dialog is shown.
            fsd.redrawControl();
            if (fsd.ShowDialog() == DialogResult.OK)   //form aufmachen und auf result warten
            {
                // SelectedVALUE carries the ID column, so it is converted to int and the full
                // Grund is loaded again from the database.
                Grund = kdb.GetGrund(Convert.ToInt32(fsd.SelectedVALUE));
                if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(Grund, typeof(ZenraVo.BLL.Grund)));
            }
        }

        #endregion

        #region Event Handler

        private void resetStandortParameter_Click(object sender, EventArgs e)
        {
            // The event fires even when nothing was selected, so listeners get a null value on
            // every reset.
            if (Standort != null) Standort=null;
            if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(Standort, typeof(ZenraVo.BLL.Standort)));
            // The setter's null branch leaves the old caption, so the placeholder is written here,
            // after the event.
            btnStandort.Text = "Standort wählen";
            
        }

        private void resetKostenstelleParameter_Click(object sender, EventArgs e)
        {
            // Clearing the cost center also clears Grund and disables the reason button through
            // the setter. Only one event, for Kostenstelle, is raised.
            if (Kostenstelle != null) Kostenstelle = null;
            if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(Kostenstelle, typeof(ZenraVo.BLL.Kostenstelle)));
            btnKostenstelle.Text = "Kostenstelle wählen";
            
        }

        /// <summary>
        /// Example: the flag goes from true to false, the "oneway" item is hidden and "ever" is
        /// shown, and the icon becomes money1 if a cost center is selected or none otherwise. The
        /// new flag is reported with type Boolean.
        /// </summary>
        private void onewayKostenstelleParameter_Click(object sender, EventArgs e)
        {
            _Kostenstelle4all = false;
            _onewayKostenstelleParameter.Visible = false;
            _everKostenstelleParameter.Visible = true;
            if (Kostenstelle != null) btnKostenstelle.Image = Properties.Resources.money1;
            else btnKostenstelle.Image = null;
            if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(_Kostenstelle4all, typeof(Boolean)));
        }

        /// <summary>
        /// The reverse of the "oneway" handler: the flag becomes true, "ever" is hidden and
        /// "oneway" is shown, and a selected cost center gets the money_re3 icon.
        /// </summary>
        private void everKostenstelleParameter_Click(object sender, EventArgs e)
        {
            _Kostenstelle4all = true;
            _everKostenstelleParameter.Visible = false;
            _onewayKostenstelleParameter.Visible = true;
            if (Kostenstelle != null) btnKostenstelle.Image = Properties.Resources.money_re3;
            else btnKostenstelle.Image = null;
            if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(_Kostenstelle4all, typeof(Boolean)));
        }

        private void resetGrundParameter_Click(object sender, EventArgs e)
        {
            // No caption line is needed here, because the Grund setter's null branch restores its
            // own placeholder text.
            if (Grund != null) Grund = null;
            if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(Grund, typeof(ZenraVo.BLL.Grund)));
        }

        private void btnStandort_Click(object sender, EventArgs e)
        {
            SelectStandort();
        }

        private void btnKostenstelle_Click(object sender, EventArgs e)
        {
            SelectKostenstelle();
        }

        private void btnGrund_Click(object sender, EventArgs e)
        {
            SelectGrund();
        }

        private void numericUpDownMenge_ValueChanged(object sender, EventArgs e)
        {
            // The spin box range of 1 to 100000 fits in an int. This handler reports every change,
            // whether made by arrows or by typing.
            Menge = Convert.ToInt32(numericUpDownMenge.Value);
            if (OnParameterSelected != null) OnParameterSelected(this, new ParameterSelectedEventArgs(Menge, typeof(Int32)));
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanelMain;
        private ZenraVo.CTR.HudSplitButton btnStandort;
        private ZenraVo.CTR.HudSplitButton btnKostenstelle;
        private Label lblStandort;
        private ZenraVo.CTR.HudSplitButton btnGrund;
        private NumericUpDown numericUpDownMenge;
        private Label label2;
        private Label label1;
        private Label label3;

        /// <summary>
        /// Disposes the components container only if one was created, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 2-column grid, 602 and 198 wide, with rows of 30, 50, auto size and the
        /// remaining space. The left column holds the Standort label and button, then the
        /// Kostenstelle label and button. The right column holds the Menge label, the spin box (1
        /// to 100000), the Grund label and the Grund button. ValueChanged is attached after Value
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDownMenge = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnStandort = new ZenraVo.CTR.HudSplitButton();
            this.lblStandort = new System.Windows.Forms.Label();
            this.btnKostenstelle = new ZenraVo.CTR.HudSplitButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGrund = new ZenraVo.CTR.HudSplitButton();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMenge)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 602F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 198F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownMenge, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.btnStandort, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.lblStandort, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.btnKostenstelle, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.btnGrund, 1, 3);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // the last row takes the space left over, as .NET gives it the rest (Mono gave it to the AutoSize row and cut the 50-high buttons)
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 170);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // numericUpDownMenge
            // 
            this.numericUpDownMenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownMenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F);
            this.numericUpDownMenge.Location = new System.Drawing.Point(605, 33);
            this.numericUpDownMenge.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownMenge.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMenge.Name = "numericUpDownMenge";
            this.numericUpDownMenge.Size = new System.Drawing.Size(192, 50);
            this.numericUpDownMenge.TabIndex = 7;
            this.numericUpDownMenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownMenge.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMenge.ValueChanged += new System.EventHandler(this.numericUpDownMenge_ValueChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(605, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 30);
            this.label1.TabIndex = 11;
            this.label1.Text = "Menge";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(605, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 34);
            this.label3.TabIndex = 10;
            this.label3.Text = "Grund";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnStandort
            // 
            this.btnStandort.AutoSize = true;
            this.btnStandort.ColorEnd = System.Drawing.SystemColors.Control;
            this.btnStandort.ColorStart = System.Drawing.SystemColors.Control;
            this.btnStandort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStandort.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnStandort.Location = new System.Drawing.Point(3, 33);
            this.btnStandort.Name = "btnStandort";
            this.btnStandort.Size = new System.Drawing.Size(596, 44);
            this.btnStandort.TabIndex = 0;
            this.btnStandort.Text = "Standort wählen";
            this.btnStandort.UseVisualStyleBackColor = true;
            this.btnStandort.Click += new System.EventHandler(this.btnStandort_Click);
            // 
            // lblStandort
            // 
            this.lblStandort.AutoSize = true;
            this.lblStandort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStandort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblStandort.Location = new System.Drawing.Point(3, 0);
            this.lblStandort.Name = "lblStandort";
            this.lblStandort.Size = new System.Drawing.Size(596, 30);
            this.lblStandort.TabIndex = 2;
            this.lblStandort.Text = "Ziel-Standort";
            this.lblStandort.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnKostenstelle
            // 
            this.btnKostenstelle.AutoSize = true;
            this.btnKostenstelle.ColorEnd = System.Drawing.SystemColors.Control;
            this.btnKostenstelle.ColorStart = System.Drawing.SystemColors.Control;
            this.btnKostenstelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKostenstelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnKostenstelle.Location = new System.Drawing.Point(3, 117);
            this.btnKostenstelle.Name = "btnKostenstelle";
            this.btnKostenstelle.Size = new System.Drawing.Size(596, 50);
            this.btnKostenstelle.TabIndex = 5;
            this.btnKostenstelle.Text = "Kostenstelle wählen";
            this.btnKostenstelle.UseVisualStyleBackColor = true;
            this.btnKostenstelle.Click += new System.EventHandler(this.btnKostenstelle_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(3, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(596, 34);
            this.label2.TabIndex = 9;
            this.label2.Text = "Ziel-Kostenstelle";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnGrund
            // 
            this.btnGrund.AutoSize = true;
            this.btnGrund.ColorEnd = System.Drawing.SystemColors.Control;
            this.btnGrund.ColorStart = System.Drawing.SystemColors.Control;
            this.btnGrund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrund.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnGrund.Location = new System.Drawing.Point(605, 117);
            this.btnGrund.Name = "btnGrund";
            this.btnGrund.Size = new System.Drawing.Size(192, 50);
            this.btnGrund.TabIndex = 5;
            this.btnGrund.Text = "Grund wählen";
            this.btnGrund.UseVisualStyleBackColor = true;
            this.btnGrund.Click += new System.EventHandler(this.btnGrund_Click);
            // 
            // ParameterChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ParameterChoice";
            this.Size = new System.Drawing.Size(800, 170);
            this.Load += new System.EventHandler(this.ParameterChoice_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMenge)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }

    #endregion


}
