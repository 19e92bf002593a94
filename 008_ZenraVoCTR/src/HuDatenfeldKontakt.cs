/*
 * A WinForms user control that shows one Kontakt as read-only text next to a label, lets the user
 * pick, open or clear it through dialogs, and marks required, unauthorized and changed states with
 * colors and icons. bindControl stores the same object as both the original and the current value,
 * while the Kontakt setter, used by the button handlers, replaces only the current one and raises
 * HasChanged. WurdeGeaendert compares the two by ID. drawControl rebuilds layout, colors and icons
 * from the fields on every Paint, so setters that call Invalidate take effect on the next repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
	/// <summary>
	/// Das Datenfeld "Kontakt"	verwaltet und zeigt ein ZenraVo-Kontakt-Objekt:
	/// - Prüfergebnis: entweder richtig, falsch, oder NotSet
	/// - Bezeichnung
	/// - Text (readOnly)
	/// - Änderungs-Anzeige
	/// </summary>
	public class HuDatenfeldKontakt : System.Windows.Forms.UserControl 
	{
		// Datenzugriff
		private Rights userRights					= null;

		#region Properties

        /// <summary>
        /// Write-only: each assignment wraps the given data access object in a new CTRDB, replacing
        /// the one built by the constructor.
        /// </summary>
        public DataAccessSQLClient DAL
        {
            set
            {
                this.db = new CTRDB(value);
            }
        }

		public Rights UserRights
		{
			set
			{
				this.userRights = value;
			}
		}

        private KontaktDictionary colStammdaten;
        /// <summary>
        /// Contact master data that is passed as it is to both selection dialogs; the control does
        /// not read it otherwise.
        /// </summary>
        public KontaktDictionary Stammdaten
        {
            get
            {
                return this.colStammdaten;
            }
            set
            {
                this.colStammdaten = value;
            }
        }

		/// <summary>
		/// Farbe für ausgefülltes Pflichtfeld 
		/// Default: IndianRed
		/// </summary>
		private Color _colorPflichtfeld1 			= Color.IndianRed;
		/// <summary>
		/// drawControl gives txtData this color when the field is required and no contact is set.
		/// </summary>
		public Color ColorPflichtfeld1
		{
			get
			{
				return this._colorPflichtfeld1;
			}
			set
			{
				this._colorPflichtfeld1 = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Farbe für leeres Pflichtfeld 
		/// Default: Gelb
		/// </summary>
		private Color _colorPflichtfeld2 			= Color.FromArgb(255, 255, 128);
		/// <summary>
		/// drawControl gives txtData this color when the field is required and a contact is set.
		/// </summary>
		public Color ColorPflichtfeld2
		{
			get
			{
				return this._colorPflichtfeld2;
			}
			set
			{
				this._colorPflichtfeld2 = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Farbe des Controls
		/// Default: (0, 89, 155), beim Setzen immer WhiteSmoke
		/// </summary>
		private Color _colorControl					= Color.FromArgb(0, 89, 155);
		/// <summary>
		/// drawControl uses this as the background of lblBezeichnung, and of pbNoRights and
		/// pbChanged when they are shown.
		/// </summary>
		public Color ColorControl
		{
			get
			{
				return this._colorControl;
			}
			set
			{
                this._colorControl = Color.WhiteSmoke;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Farbe der Auswahlbox
		/// Default: (0, 89, 155)
		/// </summary>
		private Color _colorAuswahlbox				= Color.FromArgb(0, 89, 155);

		/// <summary>
		/// Die Bezeichnung des Feldes
		/// </summary>
		private string _bezeichnung;
		public string Bezeichnung
		{
			get
			{
				return this._bezeichnung;
			}
			set
			{
				this._bezeichnung = 	value;
				this.Invalidate();
			}
		}

		private int felddefinitionID;
		public int FeldDefinitionID
		{
			get
            {
				return this.felddefinitionID;
            }
			set
            {
				this.felddefinitionID = value;
				// In the designer, the ID is stored without forcing a repaint.
				if (!this.DesignMode)
					this.Invalidate();
            }
		}

		/// <summary>
		/// Welches Feld wurde bearbeitet? 
		/// </summary>
		private string modulName = null;
		/// <summary>
		/// Handed to both selection dialogs before they are shown.
		/// </summary>
		public string ModulName
		{
			get
			{
				return this.modulName;
			}
			set
			{
				this.modulName = value;
			}
		}

		private bool _sichtbar 						= false;
		/// <summary>
		/// Sichtbar: Ja/Nein
		/// </summary>
		public bool Sichtbar
		{
			get
			{
				return this._sichtbar;
			}
			set
			{
				// The control's own Visible is synced from this field in drawControl and
				// resetControl. When it is false, bindControl ignores bindings and WurdeGeaendert
				// reports false.
				this._sichtbar = value;
				this.Invalidate();
			}
		}

		private bool _editierbar 					= false;
		/// <summary>
		/// Editierbar: Ja/Nein
		/// Default: Nein
		/// </summary>
		public bool Editierbar
		{
			get
			{
				return this._editierbar;
			}
			set
			{
				this._editierbar = value;
				this.Invalidate();
			}
		}

		private bool _pflichtfeld 					= false;
		/// <summary>
		/// Pflichtfeld
		/// Ja/Nein
		/// </summary>
		public bool Pflichtfeld
		{
			get
			{
				return this._pflichtfeld;
			}
			set
			{
				// No Invalidate here, so the required-field color changes only on the next
				// repaint.
				this._pflichtfeld 	= value;
			}
		}

		private bool _berechtigt 					= false;
		/// <summary>
		/// Berechtigung für den Bearbeiter
		/// Ja/Nein
		/// </summary>
		public bool Berechtigt
		{
			get
			{
				return this._berechtigt;
			}
			set
			{
				this._berechtigt = value;
				if (!this.DesignMode)
					this.Invalidate();
			}
		}

		/// <summary>
		/// Kontakt-Objekt
		/// </summary>
		private ZenraVo.BLL.Kontakt _kontaktAlt;
		/// <summary>
		/// _kontaktAlt holds the value from the last bindControl; _kontaktNeu holds the current
		/// selection.
		/// </summary>
		private ZenraVo.BLL.Kontakt _kontaktNeu;
		public ZenraVo.BLL.Kontakt Kontakt
		{
			get
			{
				return this._kontaktNeu;
			}
			// A change is judged by ID, not by instance. For example, if ID 5 is current, a new
			// instance with ID 5 keeps the old one and raises no event, while ID 7 replaces it and
			// raises HasChanged. Null replaces a set contact and raises the event. While nothing
			// is set, any value, null included, is assigned and raises the event. The setter does
			// not redraw; callers call drawControl.
			set
			{
				if (this._kontaktNeu != null)
				{
					if (value != null)
					{
						if (!this._kontaktNeu.ID.Equals(value.ID))
						{
							this._kontaktNeu = value;
                            if (this.HasChanged != null)
                                this.HasChanged(this, new EventArgs());
						}
					}
					else
					{
						if (this._kontaktNeu != value)
						{
							this._kontaktNeu = value;
                            if (this.HasChanged != null)
                                this.HasChanged(this, new EventArgs());
						}
					}
				}
				else
				{
					this._kontaktNeu = value;
                    if (this.HasChanged != null)
                        this.HasChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// False only for a required field that has no contact.
		/// </summary>
		public bool IstKorrekt
		{
			get
			{
				if (this._pflichtfeld)
				{
					if (this._kontaktNeu != null)
						return true;
					else
						return false;
				}
				else
					return true;
			}
		}

		/// <summary>
		/// For example, if ID 3 was bound and ID 3 is current, the result is false. If null was
		/// bound and a contact is now set, or the reverse, the result is true. A hidden field
		/// always reports false.
		/// </summary>
		public bool WurdeGeaendert
		{
			get
			{
				if (this.Sichtbar)
				{
					if (this._kontaktAlt != null && this._kontaktNeu != null)
					{
						if (this._kontaktNeu.ID.Equals(this._kontaktAlt.ID))
							return false;
						else
							return true;
					}
					else
					{
						if (this._kontaktAlt == null && this._kontaktNeu == null)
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
        /// Raised by the Kontakt setter and so by every dialog or cancel change, but not by
        /// bindControl.
        /// </summary>
        public delegate void HasChangedEventHandler(object sender, System.EventArgs e);
        public event HasChangedEventHandler HasChanged;

		#region --------- Destructor ---------



		#region --------- Weitere Methoden ---------


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion

		#region --------- Windows Form Designer generated code ---------
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Label lblBezeichnung;
		private System.Windows.Forms.PictureBox pbNoRights;
        private System.Windows.Forms.PictureBox pbWarning;
        private System.Windows.Forms.PictureBox pbError;
        private PictureBox pbChanged;
		private ToolTip toolTip1;
		private Button btnSelect;
		private TextBox txtData;
        private Button btnInfo;
        private Button btnCancel;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		/// 
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HuDatenfeldKontakt));
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSelect = new System.Windows.Forms.Button();
            this.pbChanged = new System.Windows.Forms.PictureBox();
            this.pbError = new System.Windows.Forms.PictureBox();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.pbNoRights = new System.Windows.Forms.PictureBox();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.lblBezeichnung.Location = new System.Drawing.Point(0, 2);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.TabIndex = 113;
            this.lblBezeichnung.Text = "Funktion";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.White;
            this.txtData.Location = new System.Drawing.Point(172, 2);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(188, 20);
            this.txtData.TabIndex = 114;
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
            // pbError
            // 
            this.pbError.BackColor = System.Drawing.Color.Transparent;
            this.pbError.Image = global::ZenraVo.CTR.Properties.Resources.WarningHSRed;
            this.pbError.Location = new System.Drawing.Point(342, 4);
            this.pbError.Name = "pbError";
            this.pbError.Size = new System.Drawing.Size(16, 16);
            this.pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbError.TabIndex = 124;
            this.pbError.TabStop = false;
            this.pbError.Visible = false;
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
            this.pbNoRights.Image = ((System.Drawing.Image)(resources.GetObject("pbNoRights.Image")));
            this.pbNoRights.Location = new System.Drawing.Point(150, 4);
            this.pbNoRights.Name = "pbNoRights";
            this.pbNoRights.Size = new System.Drawing.Size(16, 16);
            this.pbNoRights.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNoRights.TabIndex = 129;
            this.pbNoRights.TabStop = false;
            this.pbNoRights.Visible = false;
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.White;
            this.btnInfo.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfo.Image = global::ZenraVo.CTR.Properties.Resources.ActualSizeHS;
            this.btnInfo.Location = new System.Drawing.Point(340, 26);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(20, 20);
            this.btnInfo.TabIndex = 127;
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::ZenraVo.CTR.Properties.Resources.cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 26);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(20, 20);
            this.btnCancel.TabIndex = 128;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HuDatenfeldKontakt
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbNoRights);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.pbChanged);
            this.Controls.Add(this.pbError);
            this.Controls.Add(this.pbWarning);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblBezeichnung);
            this.Name = "HuDatenfeldKontakt";
            this.Size = new System.Drawing.Size(392, 50);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HuDatenfeldKontakt_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private CTRDB db = null;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public HuDatenfeldKontakt(DataAccessSQLClient pdal) : base()
		{
			InitializeComponent();

            this.db = new CTRDB(pdal);

			// InitializeComponent must run first, because resetControl draws into the child
			// controls it creates.
			this.resetControl(true);
		}
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		public HuDatenfeldKontakt() : base()
		{
			InitializeComponent();

			this.resetControl(true);
		}


		/// <summary>
		/// Setzt den Control auf Default-Werten zurück
		/// </summary>
		/// <param name="redraw">Control zeichnen oder nicht?</param>
		public void resetControl(bool redraw)
		{
			// Makes the field visible and authorized again. The contact, the flags for required
			// and editable, and the icons are left as they are.
			this._sichtbar 		= true;
			this.Visible 		= this._sichtbar;

			this._berechtigt 	= true;

			if (redraw)
				this.drawControl();
		}

		/// <summary>
		/// Bindet eObjekt an dieses Control
		/// </summary>
		/// <param name="value">Kontakt-Objekt</param>
		public void bindControl(ZenraVo.BLL.Kontakt value)
		{
			// While the field is hidden, the binding is ignored and both values keep their
			// previous state. Setting both to the same object makes WurdeGeaendert false until the
			// user changes the selection.
			if (this._sichtbar)
			{
				this._kontaktAlt 						= value;
				this._kontaktNeu						= value;

				this.drawControl();
			}
		}

		/// <summary>
		/// Setzt den Warnhinweis ein oder aus.
		/// </summary>
		/// <returns>kein Rückgabewert</returns>
		public void setWarningSign(bool onoff, string tooltip)
		{
			// The icon takes the text box color so it blends in at the right end of txtData.
			// Refresh repaints it at once.
			if (onoff)
			{
				if (tooltip != null)
					this.toolTip1.SetToolTip(this.pbWarning, tooltip);
				else
					this.toolTip1.SetToolTip(this.pbWarning, "");

				this.pbWarning.Cursor 	= Cursors.Help;
				this.pbWarning.BackColor 	= this.txtData.BackColor;
				this.pbWarning.Visible 	= true;
				this.pbWarning.Refresh();
			}
			else
			{
				this.pbWarning.Visible 	= false;
				this.pbWarning.Refresh();
			}
		}

		/// <summary>
		/// Setzt den Fehlerhinweis ein oder aus.
		/// </summary>
		/// <returns>kein Rückgabewert</returns>
		public void setErrorSign(bool onoff, string tooltip)
		{
			// A null tooltip falls back to the message about missing rights. Unlike the warning
			// sign, no Refresh is called.
			if (onoff)
			{
				if (tooltip != null)
					this.toolTip1.SetToolTip(pbError, tooltip);
				else
					this.toolTip1.SetToolTip(pbError, "Sie sind nicht berechtigt, dieses Feld zu bearbeiten.");

				this.pbError.Cursor 	    = Cursors.Help;
				this.pbError.BackColor 	    = this.txtData.BackColor;
				this.pbError.Visible 	    = true;
			}
			else
			{
				this.pbError.Visible 	= false;
			}
		}

		/// <summary>
		/// Zeichnet den Control
		/// </summary>
		/// <returns>kein Rückgabewert</returns>
		private void drawControl()
		{
			this.lblBezeichnung.BackColor 	= this._colorControl;
			this.lblBezeichnung.Text 		= this._bezeichnung;


			// With a contact, txtData narrows to 164 (x 172..336) and the warning and error icons
			// move to x 318 inside it. btnSelect moves to top 100, below the 24-pixel height, so
			// it is out of view, and info and cancel move up to row 2 at x 340 and 364. Without a
			// contact, the text box spans x 172..360, the icons sit at x 342, and only btnSelect
			// shows at x 364.
			if (this._kontaktNeu != null)
			{
				this.txtData.Text      		= this._kontaktNeu.ToString();
                this.txtData.Width = 164;
                this.pbError.Left = 318;
                this.pbWarning.Left = 318;
                this.btnSelect.Top = 100;

                this.btnInfo.Top = 2;
                this.btnCancel.Top = 2;

                // The tooltip is the contact text, a blank line, then one line per number, for
                // example "Phone: 123".
                string strTooltip = this._kontaktNeu.ToString();
                if (this._kontaktNeu.Nummern.Count > 0)
                {
                    strTooltip += "\r\n";

                    foreach (ZenraVo.BLL.KontaktNummer kontaktnr in this._kontaktNeu.Nummern.Values)
                    {
                        strTooltip += "\r\n" + kontaktnr.Kontaktart.Bezeichnung + ": " + kontaktnr.Daten;
                    }
                }
                this.toolTip1.SetToolTip(this.txtData, strTooltip);
            }
			else
			{
				this.txtData.Text      		= "";
                this.txtData.Width = 188;
                this.pbError.Left = 342;
                this.pbWarning.Left = 342;
                this.btnSelect.Top = 2;

                this.btnInfo.Top = 100;
                this.btnCancel.Top = 100;

                this.toolTip1.SetToolTip(this.txtData, "");
            }

			// Height 24 keeps only the first row in view, which is how the moved buttons are
			// hidden.
			this.Height 					= 24;

			this.Visible 					= this._sichtbar;
			if (this._sichtbar)
			{
				this.txtData.Top 			= 2;

				this.txtData.Visible 		= true;

				if (this._pflichtfeld)
				{
					if (this._kontaktNeu == null)
						this.txtData.BackColor = this._colorPflichtfeld1;
					else
						this.txtData.BackColor = this._colorPflichtfeld2;
				}
				else
					this.txtData.BackColor = Color.White;

				// Without rights, the text box and all three buttons are disabled and the
				// no-rights icon appears over the label.
				if (this._berechtigt)//Berechtigt
				{
					this.pbNoRights.Visible		= false;

					this.txtData.Cursor			= Cursors.Default;
					this.txtData.Enabled		= true;

				    this.btnSelect.Enabled = true;
				    this.btnInfo.Enabled = true;
				    this.btnCancel.Enabled = true;
				}
				else
				{
					this.pbNoRights.BackColor	= this.ColorControl;
					this.pbNoRights.Visible		= true;

					this.txtData.Cursor			= Cursors.No;
					this.txtData.Enabled		= false;

                    this.btnSelect.Enabled = false;
                    this.btnInfo.Enabled = false;
                    this.btnCancel.Enabled = false;
				}

				// When not editable, the text box becomes read-only, and the cursor chosen here
				// replaces the one set in the rights branch.
				if (!this._editierbar)
				{
					if (this._kontaktNeu != null)
						this.txtData.Cursor		= Cursors.Help;
					else
						this.txtData.Cursor		= Cursors.Default;

					this.txtData.ReadOnly		= true;
				}

				if (this.WurdeGeaendert)
				{
					this.pbChanged.BackColor	= this.ColorControl;
					this.pbChanged.Visible		= true;
				}
				else
				{
					this.pbChanged.Visible		= false;
				}
			}
		}

		/// <summary>
		/// Open the select dialog
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
            // The dialog opens at the mouse pointer unless it would pass the parent form's width;
            // then it opens to the left. For example, with the pointer at X 900, a dialog 400 wide
            // and a parent 1200 wide, 1300 is not below 1200, so X becomes 500.
            frmDatenSelektionKontakt frmDatenSelektionKontakt = new frmDatenSelektionKontakt(this.Stammdaten, this.db);

            frmDatenSelektionKontakt.StartPosition = FormStartPosition.Manual;
            frmDatenSelektionKontakt.ModulName = this.ModulName;
            if (this.ParentForm == null || (Cursor.Position.X + frmDatenSelektionKontakt.Width) < this.ParentForm.Width)
            {
                frmDatenSelektionKontakt.Location = Cursor.Position;
            }
            else
            {
                frmDatenSelektionKontakt.Location = new System.Drawing.Point(Cursor.Position.X - frmDatenSelektionKontakt.Width, Cursor.Position.Y);
            }

            if (frmDatenSelektionKontakt.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result takes the selection; going through the setter raises
                // HasChanged.
                this.Kontakt = frmDatenSelektionKontakt.Kontakt;
				this.drawControl();
			}
		}

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // By the setter's rules this always raises HasChanged, even when no contact was set.
            this.Kontakt = null;
            this.drawControl();
        }

        private void btnInfo_Click(object sender, System.EventArgs e)
        {
            // Opens the second dialog with the current contact (possibly null), placed by the same
            // rule as the select dialog.
            frmDatenSelektionKontaktNeu frmDatenSelektionKontakt = new frmDatenSelektionKontaktNeu(this.Stammdaten, this._kontaktNeu, this.db);

            frmDatenSelektionKontakt.StartPosition = FormStartPosition.Manual;
            frmDatenSelektionKontakt.ModulName = this.ModulName;
            if (this.ParentForm == null || (Cursor.Position.X + frmDatenSelektionKontakt.Width) < this.ParentForm.Width)
            {
                frmDatenSelektionKontakt.Location = Cursor.Position;
            }
            else
            {
                frmDatenSelektionKontakt.Location = new System.Drawing.Point(Cursor.Position.X - frmDatenSelektionKontakt.Width, Cursor.Position.Y);
            }

            if (frmDatenSelektionKontakt.ShowDialog() == DialogResult.OK)
            {
                this.Kontakt = frmDatenSelektionKontakt.Kontakt;
                this.drawControl();
            }
        }

		/// <summary>
		/// Every repaint runs drawControl, so changes to fields show without an explicit redraw.
		/// </summary>
		private void HuDatenfeldKontakt_Paint(object sender, PaintEventArgs e)
		{
			this.drawControl();
		}
	}
}
