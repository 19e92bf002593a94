/*
 * A WinForms user control that shows a labelled text field, tracks whether its value differs from
 * a bound baseline, and runs a stored script from its button. bindControl sets both the old and
 * the new value, typing replaces the new value with the box text and raises HasChanged, and
 * WurdeGeaendert compares the two values. drawControl copies the fields into the child controls.
 * The button registers the text box with a ScriptEngine and runs _skript.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
	using global::HuDIvCTR.Contract;
	using PrivaZa;
	using Microsoft.Vsa;

	#region Control

	public class HuDatenfeldScript : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblBezeichnung;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private BLL.Rights userRights = null;

		private Color _colorControl		= Color.FromArgb(0, 89, 155);
		private Color _colorAuswahlbox	= Color.FromArgb(0, 89, 155);
		/// <summary>
		/// _wertAlt is the baseline set by bindControl and resetControl, and _wertNeu is the
		/// current value; WurdeGeaendert compares the two.
		/// </summary>
		private object _wertAlt;
		private object _wertNeu;
		private bool _sichtbar = true;
		private bool _txtDatasichtbar = true;
		private bool _editierbar = true;
		private bool _berechtigt = true;
		private string _bezeichnung;
		private string _skript;

		private System.Windows.Forms.PictureBox pbNoRights;
		private System.Windows.Forms.PictureBox pbWarning;
		private System.Windows.Forms.PictureBox pbError;
		private System.Windows.Forms.PictureBox pbChanged;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnExec;
		private System.Windows.Forms.TextBox txtData;

		private ZenraVo.CTR.CTRDB db = null;
		private ScriptEngine eng = null;

		public ZenraVo.DAL.DataAccessSQLClient DAL
		{
			set
			{
				db = new CTRDB(value);
			}
		}

		public BLL.Rights UserRights
		{
			set
			{
				userRights = value;
			}
		}

		#region designer

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblBezeichnung = new System.Windows.Forms.Label();
			this.txtData = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnExec = new System.Windows.Forms.Button();
			this.pbChanged = new System.Windows.Forms.PictureBox();
			this.pbError = new System.Windows.Forms.PictureBox();
			this.pbWarning = new System.Windows.Forms.PictureBox();
			this.pbNoRights = new System.Windows.Forms.PictureBox();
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
			this.lblBezeichnung.Text = "Abteilung";
			this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtData
			// 
			this.txtData.BackColor = System.Drawing.Color.White;
			this.txtData.Location = new System.Drawing.Point(172, 2);
			this.txtData.Name = "txtData";
			this.txtData.Size = new System.Drawing.Size(188, 20);
			this.txtData.TabIndex = 114;
			this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
			// 
			// btnExec
			// 
			this.btnExec.BackColor = System.Drawing.Color.White;
			this.btnExec.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnExec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExec.Location = new System.Drawing.Point(364, 2);
			this.btnExec.Name = "btnExec";
			this.btnExec.Size = new System.Drawing.Size(20, 20);
			this.btnExec.TabIndex = 126;
			this.btnExec.UseVisualStyleBackColor = false;
			this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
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
			this.pbNoRights.Location = new System.Drawing.Point(150, 4);
			this.pbNoRights.Name = "pbNoRights";
			this.pbNoRights.Size = new System.Drawing.Size(16, 16);
			this.pbNoRights.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbNoRights.TabIndex = 122;
			this.pbNoRights.TabStop = false;
			this.pbNoRights.Visible = false;
			// 
			// HuDatenfeldScript
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.btnExec);
			this.Controls.Add(this.pbChanged);
			this.Controls.Add(this.pbError);
			this.Controls.Add(this.pbWarning);
			this.Controls.Add(this.pbNoRights);
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.lblBezeichnung);
			this.Name = "HuDatenfeldScript";
			this.Size = new System.Drawing.Size(392, 24);
			((System.ComponentModel.ISupportInitialize)(this.pbChanged)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		public event HasChangedEventHandler HasChanged;
		
		private int felddefinitionID;

		public string Bezeichnung
		{
			get { return _bezeichnung; }
			set 
			{
				_bezeichnung = value;
				lblBezeichnung.Text = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// This setter only stores the script text; btnExec_Click hands it to the engine on each
		/// click.
		/// </summary>
		public string Skript
		{
			get { return _skript; }
			set
			{
				_skript = value;
				this.Invalidate();
			}
		}

		public Color ColorControl
		{
			get { return _colorControl; }
			set
			{
				_colorControl = Color.WhiteSmoke;
				this.Invalidate();
			}
		}
		public bool Sichtbar
		{
			get { return _sichtbar; }
			set
			{
				_sichtbar = value;
				this.Visible = value;
				this.Invalidate();
			}
		}
		public bool SichtbarTextBox
		{
			get { return _txtDatasichtbar; }
			set
			{
				_txtDatasichtbar = value;
				this.Invalidate();
			}
		}
		public bool Editierbar
		{
			get { return _editierbar; }
			set
			{
				_editierbar = value;
				this.Invalidate();	
			}
		}
		public int FeldDefinitionID
		{
			get { return felddefinitionID; }
			set
			{
				felddefinitionID = value;
				// In design mode the repaint is skipped.
				if (!this.DesignMode) this.Invalidate();
			}
		}
		public bool Berechtigt
		{
			get { return _berechtigt; }
			set
			{
				_berechtigt = value;				
                // Only this setter calls drawControl directly. The other setters store the value
                // and request a repaint, so the child controls show their values only after the
                // next bindControl, resetControl(true) or Berechtigt assignment.
                drawControl();
			}
		}

		public object Wert
		{
            get
            {
                return _wertNeu; 
            }
            set
            {
                // If the current value is null, HasChanged fires on any assignment, even of null.
                // Otherwise it fires only when Equals reports a difference: with the value "A",
                // setting "A" raises nothing and setting "B" raises the event.
                if (_wertNeu != null)
                {
                    if (!_wertNeu.Equals(value))
                    {
                        _wertNeu = value;

                        if (HasChanged != null)
                            this.HasChanged(this, new EventArgs());
                    }
                }
                else
                {
                    _wertNeu = value;

                    if (HasChanged != null)
                        this.HasChanged(this, new EventArgs());
                }
            }
        }

		public bool WurdeGeaendert
		{
			get
			{
				// A hidden control never reports a change. Two nulls count as unchanged and
				// exactly one null counts as changed. Otherwise Equals decides, so a bound int 5
				// differs from the string "5" that typing produces.
				if (this.Sichtbar)
				{
					if (_wertAlt != null && _wertNeu != null)
					{
						if (_wertNeu.Equals(_wertAlt))
							return false;
						else
							return true;
					}
					else
					{
						if (_wertAlt == null && _wertNeu == null)
							return false;
						else
							return true;
					}
				}
				else
					return false;
			}
		}

		public HuDatenfeldScript(ZenraVo.DAL.DataAccessSQLClient pdal)
		{
			// InitializeComponent must run first so that btnExec and txtData exist before they are
			// configured and drawn.
			InitializeComponent();
			this.btnExec.BackgroundImage = global::ZenraVo.CTR.Properties.Resources.ausfuehren.ToBitmap();
			this.btnExec.BackgroundImageLayout = ImageLayout.Zoom;
			eng = new ScriptEngine();
			db = new CTRDB(pdal);
			resetControl(true);
		}

		public HuDatenfeldScript()
		{
			InitializeComponent();
			this.btnExec.BackgroundImage = global::ZenraVo.CTR.Properties.Resources.ausfuehren.ToBitmap();
			this.btnExec.BackgroundImageLayout = ImageLayout.Zoom;
			eng = new ScriptEngine();
			resetControl(true);
		}

		public void resetControl(Boolean redraw)
		{
			_sichtbar = true;
			_txtDatasichtbar = true;

			this.Visible = _sichtbar;
			txtData.Visible = true;

			// Making the current value the baseline clears WurdeGeaendert until the next edit.
			_wertAlt = _wertNeu;

			if(redraw) drawControl();
		}
		public void bindControl(object value)
		{
			// While the control is hidden, binding is ignored and the previous values are kept.
			if (_sichtbar)
			{
				_wertAlt = value;
				_wertNeu = value;

				drawControl();
			}
		}
		/// <summary>
		/// Pushes the field state into the child controls. txtData.Text is set here without
		/// raising TextChanged, so _wertNeu keeps its type and HasChanged is not fired.
		/// </summary>
		private void drawControl()
		{
			//Controlfarbe setzen
			lblBezeichnung.BackColor = _colorControl;
			//Labeltext setzen
			lblBezeichnung.Text = _bezeichnung;
			//**************Anzeigetext						
			txtData.TextChanged -= new System.EventHandler(this.txtData_TextChanged);
			if (_wertNeu != null)
				txtData.Text = _wertNeu.ToString();
			else
				txtData.Text = "";
			txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);

			this.Height = 24;
			
			//Controlsichtbarkeit setzen

			this.Visible = _sichtbar;
			// When the control is hidden, the enabled, read-only and changed-icon states are left
			// as they were.
			if (_sichtbar)
			{
				//Anzeigetext ausgeben
				txtData.Top = 2;

				txtData.Visible = true;
				// Without rights, the text box is disabled and the no-rights icon is shown.
				if (_berechtigt)
				{
					pbNoRights.Visible = false;
					txtData.Cursor = Cursors.Default;
					txtData.Enabled = true;
				}
				else
				{
					pbNoRights.Visible = true;
					txtData.Enabled = false;
				}

				// This runs after the rights branch, so its cursor replaces the one set there.
				// Enabled and ReadOnly are set independently.
				if (!_editierbar)
				{
					txtData.ReadOnly = true;
					txtData.Cursor = Cursors.No;
				}
				else
				{
					txtData.ReadOnly = false;
					txtData.Cursor = Cursors.Default;
				}

				if (this.WurdeGeaendert)
				{
					pbChanged.BackColor = ColorControl;
					pbChanged.Visible = true;
				}
				else
				{
					pbChanged.Visible = false;
				}
			}

			//Anzeigetextsichtbarkeit setzen
			if (_txtDatasichtbar)
			{
				txtData.Visible = true;
				// A width of 168 ends the label before txtData at x=172. Without the text box, the
				// label widens to 360.
				lblBezeichnung.Width = 168;
			}
			else
			{
				txtData.Visible = false;
				lblBezeichnung.Width = 360;
			}
		}
		/// <summary>
		/// Registers the control with the engine under its Name and full type name, then recurses
		/// depth-first through its child controls.
		/// </summary>
		public void AddControlReference(Control actctrl)
		{
			string name = actctrl.GetType().FullName;
			
			eng.AddGlobalObject(actctrl.Name, name, actctrl);

			foreach(Control ctrl in actctrl.Controls)
			{
				AddControlReference(ctrl);
			}
		}
		#region delegates

		/// <summary>
		/// Subscribers receive the control as sender and an empty EventArgs.
		/// </summary>
		public delegate void HasChangedEventHandler(object sender, EventArgs e);

		#endregion
		private void btnExec_Click(object sender, EventArgs e)
		{
			// With an empty text box, no script runs.
			if (!txtData.Text.Equals(string.Empty))
			{
				// txtData is registered again on every click before the script is added.
				AddControlReference(this.txtData);
				// Run is called only when AddCode returns true.
				if(eng.AddCode(_skript)) eng.Run();
			}
		}
		private void txtData_TextChanged(object sender, EventArgs e)
		{
			// Typing makes _wertNeu a string, whatever type was bound, and the event fires on
			// every keystroke.
			_wertNeu = this.txtData.Text;

			this.Invalidate();

			if (HasChanged != null)
				this.HasChanged(this, new EventArgs());
		}
	}
	#endregion
}
