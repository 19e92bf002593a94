/*
 * A generic WinForms field control that shows one master-data item of type T: a caption label, a
 * text box with the item's Bezeichnung, and a select button that opens a selection dialog chosen
 * by the exact type of T. The control keeps two values: _wertAlt is the value last bound by
 * bindControl, and _wertNeu is the current value. Setting Wert raises HasChanged, and
 * WurdeGeaendert compares the two values by ID. Every Paint runs drawControl, which applies the
 * required-field colours, the editable and authorised states and the changed marker, then ends
 * with checkRights to set btnSelect from the user's rights. Callers set Stammdaten to the
 * collection matching T, and usually UserRights, before the button is used.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// T must implement IHuDatenfeldType. The code reads its ID and Bezeichnung, and both
    /// checkRights and btnSelect_Click branch on the exact type of T rather than on its members.
    /// </summary>
    public class HuDatenfeld<T>: UserControl
        where T : IHuDatenfeldType
    {
        /// <summary>
        /// HasChanged is raised only from the Wert setter; bindControl and resetControl replace the
        /// value without raising it.
        /// </summary>
        public delegate void HasChangedEventHandler(object sender, EventArgs e);
        public event HasChangedEventHandler HasChanged;

        #region Properties
        /// <summary>
        /// The getter reads db, which exists only after the pdal constructor or after DAL has been
        /// set. Each set replaces db with a new CTRDB built on the given access object.
        /// </summary>
        public DataAccessSQLClient DAL { get { return db.DAL; } set { db = new CTRDB(value); } }

        /// <summary>
        /// When true, checkRights enables btnSelect for every type without asking userRights. The
        /// setter re-runs checkRights, which does nothing until UserRights has been set.
        /// </summary>
        private bool ignoreRights = false;
        public bool IgnoreRights
        {
            get
            {
                return this.ignoreRights;
            }
            set
            {
                this.ignoreRights = value;
                this.checkRights();
            }
        }

        /// <summary>
        /// Stays null until UserRights is set; while it is null, checkRights leaves btnSelect as
        /// drawControl last set it.
        /// </summary>
        private ZenraVo.BLL.Rights userRights = null;

        /// <summary>
        /// Write-only; assigning it re-evaluates btnSelect at once through checkRights.
        /// </summary>
        public ZenraVo.BLL.Rights UserRights { 
            set
            {
                userRights = value;
                this.checkRights();
            }
        }

        /// <summary>
        /// Maps T to a field right name, then sets btnSelect.Enabled. Personalgruppe and
        /// Dienstgradgruppe always enable the button. Other types use the user's "write" right on
        /// that field unless ignoreRights is set. Because drawControl calls this last, its result
        /// overrides the btnSelect state that drawControl derives from Berechtigt whenever
        /// userRights is set.
        /// </summary>
        private void checkRights()
        {
            if(userRights != null)
            {
                string srightname = null;
                // T is compared by exact type, so a subclass of one of these types matches none of
                // the branches.
                if (typeof(T).Equals(typeof(ZenraVo.BLL.Abteilung)))
                {
                    srightname = "fldAbteilung";
                }
                else if (typeof(T).Equals(typeof(ZenraVo.BLL.Warengruppe)))
                {
                    srightname = "fldWarengruppe";
                }
                else if (typeof(T).Equals(typeof(ZenraVo.BLL.Kostenstelle)))
                {
                    srightname = "fldKostenstelle";
                }
                else if (typeof(T).Equals(typeof(ZenraVo.BLL.Standort)))
                {
                    srightname = "fldStandort";
                }
                else if (typeof(T).Equals(typeof(ZenraVo.BLL.Nutzungsart)))
                {
                    srightname = "fldNutzungsart";
                }
                else if (typeof(T).Equals(typeof(ZenraVo.BLL.InventarStatus)))
                {
                    srightname = "fldStatus";
                }

                
                // For types not mapped above, such as Qualifikation or Lehrgang, srightname is
                // still null when it reaches hasObjectRight.
                if (typeof(T).Equals(typeof(ZenraVo.BLL.Personalgruppe)) || typeof(T).Equals(typeof(ZenraVo.BLL.Dienstgradgruppe)))
                {
                    btnSelect.Enabled = true;
                }
                else
                {
                    if (!this.ignoreRights)
                    {
                        Console.WriteLine("checkRights - HuDatenfeld<T>");
                        btnSelect.Enabled = userRights.hasObjectRight("Feld", "write", srightname);
                    }
                    else
                    {
                        btnSelect.Enabled = true;
                    }
                }
                

            }
        }

        /// <summary>
        /// Must hold the collection type that btnSelect_Click casts to for the current T:
        /// AbteilungCollection for Abteilung, and the matching Dictionary class for the other
        /// types. Any other object makes that cast throw when the button is clicked.
        /// </summary>
        private System.Collections.DictionaryBase colStammdaten = null;
        public System.Collections.DictionaryBase Stammdaten  { 
            get { return colStammdaten; } 
            set { colStammdaten = value; 
            }
        }

        /// <summary>
        /// Text box background for a required field that has no value; drawControl also shows the
        /// error sign in that case.
        /// </summary>
        private Color _colorPflichtfeld1 = Color.IndianRed;
        public Color ColorPflichtfeld1
        {
            get
            {
                return _colorPflichtfeld1;
            }
            set
            {
                _colorPflichtfeld1 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Text box background for a required field that has a value.
        /// </summary>
        private Color _colorPflichtfeld2 = Color.FromArgb(255, 255, 128);
        public Color ColorPflichtfeld2
        {
            get
            {
                return _colorPflichtfeld2;
            }
            set
            {
                _colorPflichtfeld2 = value;
                this.Invalidate();
            }
        }

        private string _bezeichnung;
        public string Bezeichnung
        {
            get
            {
                return _bezeichnung;
            }
            set
            {
                _bezeichnung = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Used as the background of the caption label, of the no-rights icon and of the changed
        /// icon.
        /// </summary>
        private Color _colorControl = SystemColors.Control;
        public Color ColorControl
        {
            get
            {
                return _colorControl;
            }
            set
            {
                _colorControl = value;
                this.Invalidate();
            }
        }

        private Color _colorAuswahlbox = Color.WhiteSmoke;

        /// <summary>
        /// When false, drawControl skips all state updates and only hides the control;
        /// WurdeGeaendert then reports false.
        /// </summary>
        private bool _sichtbar = false;
        public bool Sichtbar
        {
            get
            {
                return _sichtbar;
            }
            set
            {
                // Also sets Visible directly, so hiding the control takes effect without waiting
                // for a repaint.
                _sichtbar = value;
                this.Visible = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The setter does not invalidate the control, so a new value shows only at the next
        /// repaint.
        /// </summary>
        private bool _pflichtfeld = false;
        public bool Pflichtfeld
        {
            get
            {
                return _pflichtfeld;
            }
            set
            {
                _pflichtfeld = value;
            }
        }

        /// <summary>
        /// False makes the text box read-only with a No cursor and gives the button the plain
        /// Selektion image; true gives it the SelektionPlus image.
        /// </summary>
        private bool _editierbar = false;
        public bool Editierbar
        {
            get
            {
                return _editierbar;
            }
            set
            {
                _editierbar = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// False disables the text box and the button and shows the lock icon; checkRights can
        /// re-enable the button afterwards.
        /// </summary>
        private bool _berechtigt = true;
        public bool Berechtigt
        {
            get
            {
                return _berechtigt;
            }
            set
            {
                _berechtigt = value;
                this.Invalidate();
            }
        }

        private T _wertAlt;
        private T _wertNeu;

        /// <summary>
        /// Assigning does not touch _wertAlt and does not redraw, so the caller or the dialog path
        /// runs drawControl afterwards.
        /// </summary>
        public T Wert
        {
            get
            {
                return _wertNeu;
            }
            set
            {
                // A non-null current value is compared with Equals, not with ID, and HasChanged
                // fires only on a difference. When the current value is null, every assignment
                // fires, including assigning null again.
                if(_wertNeu != null)
                {
                    if(!_wertNeu.Equals(value))
                    {
                        _wertNeu = value;
                        if (this.HasChanged != null)
                            this.HasChanged(this, new EventArgs());
                    }
                }
                else
                {
                    _wertNeu = value;
                    if (this.HasChanged != null)
                        this.HasChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// False only for a required field whose current value is null; an optional field is always
        /// correct.
        /// </summary>
        public bool IstKorrekt
        {
            get
            {
                if (_pflichtfeld)
                {
                    if (_wertNeu != null)
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Compares the bound value and the current value by ID, so picking a different object with
        /// the same ID counts as unchanged. A null on exactly one side counts as a change, and null
        /// on both sides counts as no change. Example: bound ID 5, new value null gives true; bound
        /// null, new null gives false.
        /// </summary>
        public bool WurdeGeaendert
        {
            get
            {
                if (this.Sichtbar)
                {
                    if (this._wertAlt != null && this._wertNeu != null)
                    {
                        if (this._wertNeu.ID.Equals(this._wertAlt.ID))
                            return false;
                        else
                            return true;
                    }
                    else
                    {
                        if (this._wertAlt == null && this._wertNeu == null)
                            return false;
                        else
                            return true;
                    }
                }
                else
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Reason chosen in the last confirmed Kostenstelle dialog; getGrund returns it, and
        /// bindControl and resetControl do not clear it.
        /// </summary>
        private ZenraVo.BLL.Grund m_Grund = null;
        /// <summary>
        /// Handed to the Kostenstelle dialog as its list of selectable reasons;
        /// SetKostenstellenGruende sets it.
        /// </summary>
        private List<KostenstelleGrund> m_ListKostenstellenGruende = null;
        /// <summary>
        /// Tells the Kostenstelle dialog whether picking a reason is mandatory.
        /// </summary>
        private bool m_KostenstellenGruend_istPflicht = false;

        private CTRDB db = null;
        /// <summary>
        /// Read only by the Standort branch of btnSelect_Click, which passes it to that dialog.
        /// </summary>
        private bool setFocusOnListView = false;

        /// <summary>
        /// db is created before resetControl so that drawControl and anything it triggers already
        /// have a data access object.
        /// </summary>
        public HuDatenfeld(DataAccessSQLClient pdal)
        {
            this.InitializeComponent();

            db = new CTRDB(pdal);

            this.resetControl(true);
        }

        /// <summary>
        /// Leaves db null; set DAL before anything that reads it, such as the Standort dialog.
        /// </summary>
        public HuDatenfeld()
        {
            this.InitializeComponent();

            this.resetControl(true);
        }

        /// <summary>
        /// Detaches the handlers wired in InitializeComponent, disposes the icon images and their
        /// picture boxes and the button, then the component container, before the base class
        /// disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                txtData.MouseHover -= new EventHandler(txtData_MouseHover);
                cmsHUDatenfeld.Opening -= new CancelEventHandler(cmsHUDatenfeld_Opening);
                btnSelect.Click -= new EventHandler(btnSelect_Click);
                Paint -= new PaintEventHandler(HuDatenfeld_Paint);


                if(db != null)
                    this.db = null;

                // Each control is disposed only if it still has an image; a box whose image is
                // already null is left to base.Dispose.
                if (pbChanged.Image != null)
                {
                    pbChanged.Image.Dispose();
                    pbChanged.Dispose();
                    pbChanged.Image = null;
                }
                if (pbError.Image != null)
                {
                    pbError.Image.Dispose();
                    pbError.Dispose();
                    pbError.Image = null;
                }
                if (pbNoRights.Image != null)
                {
                    pbNoRights.Image.Dispose();
                    pbNoRights.Dispose();
                    pbNoRights.Image = null;
                }
                if (pbWarning.Image != null)
                {
                    pbWarning.Image.Dispose();
                    pbWarning.Dispose();
                    pbWarning.Image = null;
                }
                if (btnSelect.Image != null)
                {
                    btnSelect.Image.Dispose();
                    btnSelect.Dispose();
                    btnSelect.Image = null;
                }
                
                if (components != null)
                {
                    components.Dispose();

                }
            }

            base.Dispose(disposing);
        }
        private System.Windows.Forms.Label lblBezeichnung;
        private IContainer components;
        private PictureBox pbNoRights;
        private PictureBox pbWarning;
        private PictureBox pbError;
        private PictureBox pbChanged;
        private ToolTip toolTip1;
        private Button btnSelect;
        private TextBox txtData;

        /// <summary>
        /// Builds a fixed 392 by 24 layout: caption at x 0, text box at x 172 and select button at
        /// x 364. The four 16-pixel status icons start hidden; pbError and pbWarning share x 342,
        /// and pbChanged and pbNoRights share x 150.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.cmsHUDatenfeld = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSelect = new System.Windows.Forms.Button();
            this.pbError = new System.Windows.Forms.PictureBox();
            this.pbChanged = new System.Windows.Forms.PictureBox();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.pbNoRights = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.lblBezeichnung.Location = new System.Drawing.Point(0, 2);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.TabIndex = 113;
            this.lblBezeichnung.Text = "Abteilung";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.White;
            this.txtData.ContextMenuStrip = this.cmsHUDatenfeld;
            this.txtData.Location = new System.Drawing.Point(172, 2);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(188, 20);
            this.txtData.TabIndex = 114;
            this.txtData.MouseHover += new System.EventHandler(this.txtData_MouseHover);
            // 
            // cmsHUDatenfeld
            // 
            this.cmsHUDatenfeld.Name = "cmsHUDatenfeld";
            this.cmsHUDatenfeld.Size = new System.Drawing.Size(61, 4);
            this.cmsHUDatenfeld.Opening += new System.ComponentModel.CancelEventHandler(this.cmsHUDatenfeld_Opening);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.testToolStripMenuItem.Text = "test";
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = global::ZenraVo.CTR.Properties.Resources.Selektion;
            this.btnSelect.Location = new System.Drawing.Point(364, 2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(20, 20);
            this.btnSelect.TabIndex = 126;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // pbError
            // 
            this.pbError.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pbError.Image = global::ZenraVo.CTR.Properties.Resources.WarningHSRed;
            this.pbError.Location = new System.Drawing.Point(342, 4);
            this.pbError.Name = "pbError";
            this.pbError.Size = new System.Drawing.Size(16, 16);
            this.pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbError.TabIndex = 124;
            this.pbError.TabStop = false;
            this.pbError.Visible = false;
            // 
            // pbChanged
            // 
            this.pbChanged.BackColor = System.Drawing.Color.Transparent;
            this.pbChanged.Image = global::ZenraVo.CTR.Properties.Resources.f_pencil;
            this.pbChanged.Location = new System.Drawing.Point(150, 4);
            this.pbChanged.Name = "pbChanged";
            this.pbChanged.Size = new System.Drawing.Size(16, 16);
            this.pbChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbChanged.TabIndex = 125;
            this.pbChanged.TabStop = false;
            this.pbChanged.Visible = false;
            // 
            // pbWarning
            // 
            this.pbWarning.BackColor = System.Drawing.Color.Transparent;
            this.pbWarning.Image = global::ZenraVo.CTR.Properties.Resources.WarningHS;
            this.pbWarning.Location = new System.Drawing.Point(342, 4);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(16, 16);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWarning.TabIndex = 123;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            // 
            // pbNoRights
            // 
            this.pbNoRights.BackColor = System.Drawing.Color.Transparent;
            this.pbNoRights.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbNoRights.Image = global::ZenraVo.CTR.Properties.Resources.gesperrt;
            this.pbNoRights.Location = new System.Drawing.Point(150, 4);
            this.pbNoRights.Name = "pbNoRights";
            this.pbNoRights.Size = new System.Drawing.Size(16, 16);
            this.pbNoRights.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNoRights.TabIndex = 122;
            this.pbNoRights.TabStop = false;
            this.pbNoRights.Visible = false;
            // 
            // HuDatenfeld
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.pbError);
            this.Controls.Add(this.pbChanged);
            this.Controls.Add(this.pbWarning);
            this.Controls.Add(this.pbNoRights);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblBezeichnung);
            this.Name = "HuDatenfeld";
            this.Size = new System.Drawing.Size(392, 24);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HuDatenfeld_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Makes the control visible and clears both values to default(T) without raising
        /// HasChanged, so WurdeGeaendert is false afterwards. Pflichtfeld, Editierbar, Berechtigt
        /// and the stored reason are kept.
        /// </summary>
        public void resetControl(bool redraw)
        {
            _sichtbar = true;
            this.Visible= _sichtbar;
            _wertNeu = default(T);
            _wertAlt = _wertNeu;
            if (redraw)
                this.drawControl();
        }

        /// <summary>
        /// Only a visible control accepts the value. Setting both values to the same object makes
        /// WurdeGeaendert false until Wert changes; no HasChanged is raised.
        /// </summary>
        public void bindControl(T value)
        {
            if (_sichtbar)
            {
                _wertAlt = value;
                _wertNeu = value;
                this.checkRights();
                this.drawControl();
            }
        }

        /// <summary>
        /// A null tooltip becomes an empty one. The icon copies the text box background as it is
        /// now, so a later colour change by drawControl does not reach it.
        /// </summary>
        public void setWarningSign(bool onoff, string tooltip)
        {
            if (onoff)
            {
                if(tooltip != null)
                    this.toolTip1.SetToolTip(this.pbWarning, tooltip);
                else
                    this.toolTip1.SetToolTip(this.pbWarning, "");

                this.pbWarning.Cursor = Cursors.Help;
                this.pbWarning.BackColor = this.txtData.BackColor;
                this.pbWarning.Visible = true;
                this.pbWarning.Refresh();
            }
            else
            {
                this.pbWarning.Visible = false;
                this.pbWarning.Refresh();
            }

        }

        /// <summary>
        /// Affects only the next Standort dialog opened from this control.
        /// </summary>
        public void SetFocusOnListView(bool pFocusOnListview)
        {
            this.setFocusOnListView = pFocusOnListview;
        }

        /// <summary>
        /// Puts the error icon 6 pixels left of the text box and 2 pixels lower: with the text box
        /// at (172, 2) and a 16-pixel icon that is (150, 4). This is the same spot as the changed
        /// and no-rights icons, so BringToFront keeps the error icon on top.
        /// </summary>
        public void setErrorSign(bool onoff, string tooltip)
        {
            if (onoff)
            {
                if (tooltip != null)
                    this.toolTip1.SetToolTip(this.pbError, tooltip);
                else
                    this.toolTip1.SetToolTip(this.pbError, "Sie sind nicht berechtigt, dieses Feld zu bearbeiten.");

                this.pbError.Cursor = Cursors.Help;
                this.pbError.Location = new Point(this.txtData.Location.X - 6 - pbError.Width, this.txtData.Location.Y + 2);
                this.pbError.Visible = true;
                this.pbError.BringToFront();
            }
            else
            {
                this.pbError.Visible = false;
            }

        }


        /// <summary>
        /// Runs from the Paint handler, so every Invalidate from a property setter redraws through
        /// here. It fixes the height at 24, fills the caption and value text, and for a visible
        /// control applies required, editable, authorised and changed states in that order. The
        /// authorised step can override the editable cursor.
        /// </summary>
        private void drawControl()
        {
            this.lblBezeichnung.BackColor = _colorControl;
            this.lblBezeichnung.Text = _bezeichnung;
            this.lblBezeichnung.Refresh();

            if (_wertNeu != null)
                this.txtData.Text = _wertNeu.Bezeichnung;
            else
                this.txtData.Text = "";

            this.Height = 24;
            this.Visible = _sichtbar;
            if (_sichtbar)
            {
                this.txtData.Top = 2;
                this.txtData.Visible = true;

                // Only required fields change colour or show the error sign; an optional field
                // always gets a white background.
                if (_pflichtfeld)
                {
                    if (_wertNeu == null)
                    {
                        this.txtData.BackColor = ColorPflichtfeld1;
                        this.setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                        pbError.Visible = true;
                    }
                    else
                    {
                        this.txtData.BackColor = ColorPflichtfeld2;
                        this.setErrorSign(false, null);
                        pbError.Visible = false;
                    }
                }
                else
                    this.txtData.BackColor = Color.White;
                

                if (! _editierbar)
                {
                    txtData.ReadOnly = true;
                    btnSelect.Image = ZenraVo.CTR.Properties.Resources.Selektion;
                    txtData.Cursor = Cursors.No;
                }
                else
                {
                    txtData.ReadOnly = false;
                    btnSelect.Image = ZenraVo.CTR.Properties.Resources.SelektionPlus;
                    txtData.Cursor = Cursors.Default;
                }

                // When authorised, the lock image is disposed and released. When not authorised,
                // it is fetched again from Resources, so it is present whenever the icon is shown.
                if (_berechtigt)
                {
                    if (pbNoRights.Image != null)
                    {
                        pbNoRights.Image.Dispose();
                        pbNoRights.Image = null;
                    }

                    pbNoRights.Visible = false;
                    txtData.Cursor = Cursors.Default;
                    txtData.Enabled = true;
                    btnSelect.Enabled = true;
                }
                else
                {
                    pbNoRights.Image = ZenraVo.CTR.Properties.Resources.gesperrt;
                    pbNoRights.BackColor = this.ColorControl;
                    txtData.Cursor = Cursors.No;
                    pbNoRights.Visible = true;
                    txtData.Enabled = false;
                    btnSelect.Enabled = false;
                }

                if (WurdeGeaendert)
                {
                    pbChanged.BackColor = this.ColorControl;
                    pbChanged.Visible = true;
                }
                else
                {
                    pbChanged.Visible = false;
                }
            }

            // Runs last so that, once userRights is set, the rights check decides
            // btnSelect.Enabled rather than the Berechtigt branch above.
            this.checkRights();
        }

        /// <summary>
        /// Opens the selection dialog for the exact type of T, built from Stammdaten cast to that
        /// type's collection and from userRights. Types with no branch do nothing. On OK, Wert
        /// receives the dialog's SelectedValue converted to T, which may raise HasChanged, and
        /// drawControl refreshes the display.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (typeof(T).Equals(typeof(ZenraVo.BLL.Abteilung)))
            {
                frmDatenSelektionAbteilung frm = new frmDatenSelektionAbteilung((AbteilungCollection)colStammdaten, this.userRights);
                // Boxing through object lets the generic value be cast to the concrete type so the
                // dialog can preselect it; only Abteilung, Kostenstelle and Warengruppe preselect.
                object o = _wertNeu;
                frm.SetSelectedAbteilung((ZenraVo.BLL.Abteilung)o);
                frm.StartPosition = FormStartPosition.Manual;
                // The dialog opens at the cursor. It is moved left by its own width when a parent
                // form exists and the cursor X plus the dialog width reaches the parent's width.
                // Example: cursor X 900, dialog 300, parent 1000 gives 1200 ≥ 1000, so the dialog
                // is placed at X 600.
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Nutzungsart)))
            {
                frmDatenSelektionNutzungsart frm = new frmDatenSelektionNutzungsart((NutzungsartDictionary)colStammdaten, this.userRights);
                frm.StartPosition = FormStartPosition.Manual;
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Kostenstelle)))
            {
                frmDatenSelektionKostenstelle frm = new frmDatenSelektionKostenstelle((KostenstelleDictionary)colStammdaten, this.userRights);
                object o = _wertNeu;
                frm.SetSelectedKostenstelle((ZenraVo.BLL.Kostenstelle)o);
                frm.StartPosition = FormStartPosition.Manual;
                // Only this dialog receives the reason list and the mandatory flag.
                frm.ShowGruendeDropdownList = true;
                frm.KostenstelleGruende = this.m_ListKostenstellenGruende;
                frm.GrundIstPflicht = this.m_KostenstellenGruend_istPflicht;
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The reason is stored before Wert is set, so HasChanged handlers can already
                    // read it through getGrund.
                    this.m_Grund = frm.SelectedGrund;
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Warengruppe)))
            {

                frmDatenSelektionWarengruppe2 frm = new frmDatenSelektionWarengruppe2((WarengruppeDictionary)colStammdaten, this.userRights);

                frm.StartPosition = FormStartPosition.Manual;

                object o = _wertNeu;
                frm.SetSelectedWarengruppe((ZenraVo.BLL.Warengruppe)o);

                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Standort)))
            {
                // Any exception in this branch, including from the cast, DAL or the dialog, is
                // written to the console and swallowed, so the click then leaves the value
                // unchanged.
                try
                {
                    ZenraVo.BLL.Standort s = (ZenraVo.BLL.Standort)((object)this.Wert);

                    frmDatenSelektionStandort2 frm = new frmDatenSelektionStandort2((StandortDictionary)colStammdaten, this.userRights);
                    // Reads this.DAL, which requires db to exist.
                    frm.DAL = this.DAL;
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.FocusOnListView = this.setFocusOnListView;

                    if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                    {
                        frm.Location = Cursor.Position;
                    }
                    else
                    {
                        frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                    }

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                        this.drawControl();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Qualifikation)))
            {
                frmDatenSelektionQualifikation frm = new frmDatenSelektionQualifikation((QualifikationsDictionary)colStammdaten, this.userRights);
                frm.StartPosition = FormStartPosition.Manual;
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Lehrgang)))
            {
                frmDatenSelektionLehrgang frm = new frmDatenSelektionLehrgang((LehrgangDictionary)colStammdaten, this.userRights);
                frm.StartPosition = FormStartPosition.Manual;
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Dienstgradgruppe)))
            {
                frmDatenSelektionDienstgradgruppe frm = new frmDatenSelektionDienstgradgruppe((DienstgradgruppeDictionary)colStammdaten, this.userRights);
                frm.StartPosition = FormStartPosition.Manual;
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.Personalgruppe)))
            {
                frmDatenSelektionPersonalgruppe frm = new frmDatenSelektionPersonalgruppe((PersonalgruppeDictionary)colStammdaten, this.userRights);
                frm.StartPosition = FormStartPosition.Manual;
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
            else if (typeof(T).Equals(typeof(ZenraVo.BLL.InventarStatus)))
            {
                frmDatenSelektionStatus frm = new frmDatenSelektionStatus((InventarStatusDictionary)colStammdaten, this.userRights);
                frm.StartPosition = FormStartPosition.Manual;
                if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                {
                    frm.Location = Cursor.Position;
                }
                else
                {
                    frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Wert = (T)Convert.ChangeType(frm.SelectedValue, typeof(T));
                    this.drawControl();
                }
            }
        }

        /// <summary>
        /// Returns null until a Kostenstelle dialog has been confirmed.
        /// </summary>
        public ZenraVo.BLL.Grund getGrund()
        {
            return this.m_Grund;
        }

        /// <summary>
        /// Stores the list reference itself; it is read when the Kostenstelle dialog opens.
        /// </summary>
        public void SetKostenstellenGruende(List<ZenraVo.BLL.KostenstelleGrund> pSetKostenstellenGruende)
        {
            this.m_ListKostenstellenGruende = pSetKostenstellenGruende;
            
        }

        public void SetKostenstellenGrundistPflicht(bool istPflicht)
        {
            this.m_KostenstellenGruend_istPflicht = istPflicht;
        }

        /// <summary>
        /// Redraws all state on each paint, which is how Invalidate calls in the setters take
        /// effect.
        /// </summary>
        private void HuDatenfeld_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.drawControl();
        }

        private void txtData_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the menu with a separator and the caption each time it opens.
        /// </summary>
        private void cmsHUDatenfeld_Opening(object sender, CancelEventArgs e)
        {
            // Clearing first stops items from building up across openings. The caption item shows
            // Bezeichnung as it is at the moment the menu opens.
            cmsHUDatenfeld.Items.Clear();
            cmsHUDatenfeld.Items.Add("-");
            cmsHUDatenfeld.Items.Add(this.Bezeichnung);
        }

        private ContextMenuStrip cmsHUDatenfeld;
        private ToolStripMenuItem testToolStripMenuItem;
    }
}
