/*
 * Hosts one PluginControl in a borderless window whose header shows a caption and a close image. A
 * caller adds the plugin with addPluginContent and sets Bezeichnung for the caption. Pressing the
 * left button on the caption label drags the window; once the drag ends the form repaints and
 * raises HasChanged so listeners can react to the new position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ElnoNoIvCTRInventar.Contract;

namespace ZenraVo.Forms.Main
{
    public class PluginContainer : Form
    {
        #region Delegates
            public delegate void HasChangedEventHandler(object sender, EventArgs e);
            /// <summary>
            /// Raised after each finished drag, with this form as sender and empty event args.
            /// </summary>
            public event HasChangedEventHandler HasChanged;
        #endregion

        #region Interne Funktionen für Fenster-Drag
            /// <summary>
            /// Win32 calls used only on Windows, to hand the drag over to the system.
            /// </summary>
            [DllImport("user32.dll")]
            public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
            [DllImport("user32.dll")]
            public static extern bool ReleaseCapture();

            /// <summary>
            /// Hit-test value for the title bar; sent with WM_NCLBUTTONDOWN it makes Windows treat
            /// the press as one on the caption and start moving the window.
            /// </summary>
            const int HTCAPTION = 0x02;
            const int WM_NCLBUTTONDOWN = 0xA1;
        #endregion

        #region interne Steuerungsvariablen
            private Panel pnlContent;
            private PictureBox pbClose;
            private Label lblBezeichnung;
            private Panel pnlBackground;
            /// <summary>
            /// Set by addPluginContent and returned by getPluginControl; null until content is
            /// added.
            /// </summary>
            private PluginControl _ctrl = null;
            private Panel pnlHeader;
            private string _bezeichnung;
            private Image _logo;
            private System.ComponentModel.IContainer components = null;
        #endregion
            #region Public Funktionen
                /// <summary>
                /// Docking to Fill makes the plugin resize with pnlContent, which is anchored on
                /// all four sides. A second call adds another control to the panel, and only the
                /// newest is kept in _ctrl.
                /// </summary>
                public void addPluginContent(PluginControl ctrlplugin)
                {
                    ctrlplugin.Dock = DockStyle.Fill;
                    this._ctrl = ctrlplugin;
                    this.pnlContent.Controls.Add(ctrlplugin);
                }
            #endregion

            #region Public Properties

                public PluginControl getPluginControl()
                {
                    return _ctrl;
                }

                public string Bezeichnung
                {
                    get { return _bezeichnung; }
                    // Pushes the text straight into the header label, so the caption can change
                    // after the form is shown.
                    set {
                        _bezeichnung = value;
                        this.lblBezeichnung.Text = _bezeichnung;
                    }
                }

                /// <summary>
                /// Only stored here; nothing in this class draws it.
                /// </summary>
                public Image Logo
                {
                    get { return _logo; }
                    set { _logo = value; }
                }

            #endregion

            public PluginContainer()
            {
                // Set before InitializeComponent so the form paints double-buffered from the
                // start.
                this.DoubleBuffered = true;
                InitializeComponent();
                ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
            }

            private void WidgetContainer_MouseDown(object sender, MouseEventArgs e)
            {
                
            }

            // Schließen Fenster
            private void pbClose_Click(object sender, EventArgs e)
            {
                this.Close();
            }

            // Interne Move Funktionen
            /// <summary>
            /// Moves the window until the button is let go. On Windows the form still holds mouse capture
            /// from the MouseDown, so capture is released first; otherwise the caption message starts no move.
            /// Mono has no user32: there the window follows the cursor itself.
            /// </summary>
            private void verschieben()
            {
                // Type.GetType("Mono.Runtime") is non-null only when running on Mono.
                if (Type.GetType("Mono.Runtime") == null)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                    return;
                }
                Point maus = Cursor.Position, ort = this.Location;
                while (Control.MouseButtons == MouseButtons.Left)
                {
                    // DoEvents keeps the window painting and lets Control.MouseButtons report the
                    // release; the 10 ms sleep limits how often the loop polls.
                    Application.DoEvents();
                    // Moves by the cursor's offset from where the press began. Example: press at
                    // cursor (100,100) with the form at (300,200); the cursor now at (130,90)
                    // gives location (330,190).
                    this.Location = new Point(ort.X + Cursor.Position.X - maus.X, ort.Y + Cursor.Position.Y - maus.Y);
                    System.Threading.Thread.Sleep(10);
                }
            }

            private void lblBezeichnung_MouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // verschieben returns only once the move has ended, so Refresh, DoEvents and
                    // HasChanged all see the window in its new place.
                    verschieben();
                    this.Refresh();
                    System.Windows.Forms.Application.DoEvents();

                    if (this.HasChanged != null) this.HasChanged(this, new EventArgs());
                }
            }
            /// <summary>
            /// Same drag sequence as lblBezeichnung_MouseDown: move, repaint, then raise
            /// HasChanged.
            /// </summary>
            private void pnlNavigation_MouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    verschieben();
                    this.Refresh();
                    System.Windows.Forms.Application.DoEvents();

                    if (this.HasChanged != null) this.HasChanged(this, new EventArgs());
                }
            }
            /// <summary>
            /// Same drag sequence as lblBezeichnung_MouseDown.
            /// </summary>
            private void pbLogo_MouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    verschieben();
                    this.Refresh();
                    System.Windows.Forms.Application.DoEvents();

                    if (this.HasChanged != null) this.HasChanged(this, new EventArgs());
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Vom Windows Form-Designer generierter Code

            private void InitializeComponent()
            {
                this.pnlContent = new System.Windows.Forms.Panel();
                this.lblBezeichnung = new System.Windows.Forms.Label();
                this.pbClose = new System.Windows.Forms.PictureBox();
                this.pnlBackground = new System.Windows.Forms.Panel();
                this.pnlHeader = new System.Windows.Forms.Panel();
                ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
                this.pnlBackground.SuspendLayout();
                this.pnlHeader.SuspendLayout();
                this.SuspendLayout();
                // 
                // pnlContent
                // 
                this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.pnlContent.BackColor = System.Drawing.Color.Transparent;
                this.pnlContent.Location = new System.Drawing.Point(-1, 28);
                this.pnlContent.Name = "pnlContent";
                this.pnlContent.Padding = new System.Windows.Forms.Padding(0, 0, 1, 2);
                this.pnlContent.Size = new System.Drawing.Size(165, 88);
                this.pnlContent.TabIndex = 0;
                // 
                // lblBezeichnung
                // 
                this.lblBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.lblBezeichnung.BackColor = System.Drawing.Color.Transparent;
                this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
                this.lblBezeichnung.Location = new System.Drawing.Point(6, 2);
                this.lblBezeichnung.Name = "lblBezeichnung";
                this.lblBezeichnung.Size = new System.Drawing.Size(147, 22);
                this.lblBezeichnung.TabIndex = 1;
                this.lblBezeichnung.Text = "Bezeichnung";
                this.lblBezeichnung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBezeichnung_MouseDown);
                // 
                // pbClose
                // 
                this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.pbClose.BackColor = System.Drawing.Color.Transparent;
                this.pbClose.Image = ZenraVo.Properties.Resources.GlobalDelete;
                this.pbClose.Location = new System.Drawing.Point(134, 0);
                this.pbClose.Name = "pbClose";
                this.pbClose.Size = new System.Drawing.Size(24, 24);
                this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                this.pbClose.TabIndex = 0;
                this.pbClose.TabStop = false;
                this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
                // 
                // pnlBackground
                // 
                this.pnlBackground.BackColor = System.Drawing.SystemColors.Control;
                this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.pnlBackground.Controls.Add(this.pnlHeader);
                this.pnlBackground.Controls.Add(this.pnlContent);
                this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnlBackground.Location = new System.Drawing.Point(0, 0);
                this.pnlBackground.Name = "pnlBackground";
                this.pnlBackground.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
                this.pnlBackground.Size = new System.Drawing.Size(165, 121);
                this.pnlBackground.TabIndex = 2;
                // 
                // pnlHeader
                // 
                this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
                this.pnlHeader.BackgroundImage = ZenraVo.Properties.Resources.Background_NoHiveShadow;
                this.pnlHeader.Controls.Add(this.pbClose);
                this.pnlHeader.Controls.Add(this.lblBezeichnung);
                this.pnlHeader.Location = new System.Drawing.Point(-1, 3);
                this.pnlHeader.Name = "pnlHeader";
                this.pnlHeader.Size = new System.Drawing.Size(161, 24);
                this.pnlHeader.TabIndex = 4;
                // 
                // PluginContainer
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.White;
                this.ClientSize = new System.Drawing.Size(165, 121);
                this.Controls.Add(this.pnlBackground);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "PluginContainer";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Text = "WidgetContainer";
                this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WidgetContainer_MouseDown);
                ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
                this.pnlBackground.ResumeLayout(false);
                this.pnlHeader.ResumeLayout(false);
                this.ResumeLayout(false);
            }

            #endregion
    }
}
