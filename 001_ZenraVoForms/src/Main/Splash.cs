/*
 * A borderless layered splash form that centres itself on a screen and picks its background from
 * the configured layout mode. It shows progress messages that other code queues in AsmLoads. A 10
 * ms timer takes at most one message per tick, translates it, shows it in the label and redraws
 * the layered background.
 */
using ZenraVo.CTR.Sprache;
using ZenraVo.CTR.TransparentForm;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenraVo.Forms.Main
{
    public class Splash : AlphaForm
    {
        public Timer tmShowInfo;
        private Label lblInfo;
        public Queue<string> AsmLoads = new Queue<string>();
        private System.ComponentModel.IContainer components = null;

        public Splash() {

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            GetSplashImage();

            clsSprache.changeLanguage(this);
        }

        protected override void OnLoad(EventArgs e) {
            // With more than one screen attached, the form goes on the second entry of AllScreens
            // rather than the primary one. For example, a 1920-wide working area at X 0 with the
            // 531-wide form gives X = (1920 - 531) / 2 = 694.
            Rectangle r = Screen.AllScreens.Length > 1
                ? Screen.AllScreens[1].WorkingArea
                : Screen.PrimaryScreen.WorkingArea;

            Location = new Point(
                r.X + (r.Width - Width) / 2,
                r.Y + (r.Height - Height) / 2
            );

            // The location is set before base.OnLoad raises Load, so Splash_Load redraws at the
            // final position.
            base.OnLoad(e);
        }

        private void Splash_Load(object sender, EventArgs e) {
            UpdateLayeredBackground();
        }

        private void tmShowInfo_Tick(object sender, EventArgs e)
        {
            // An empty queue leaves the label unchanged, but the timer keeps ticking and picks up
            // messages queued later.
            if (AsmLoads.Count > 0)
            {
                string sAsmInfo = AsmLoads.Dequeue();
                lblInfo.Text = clsSprache.changeLanguage(sAsmInfo);
                UpdateLayeredBackground();
                this.Refresh();
                Console.WriteLine("tmShowInfo_Tick: " + DateTime.Now.ToString("HH:mm:ss:fff"));
            }
        }
        /// <summary>
        /// Hintergrund bestimmen
        /// </summary>
        private void GetSplashImage() {
            try
            {
                // The layout mode is compared by enum name. DEFAULT uses the built-in Splash
                // resource.
                if (GlobalData.LayoutModus.DEFAULT.ToString() == GlobalData.sLayoutModus)
                {
                    base.BlendedBackground = Properties.Resources.Splash;
                }
                else if (GlobalData.LayoutModus.BRANDING.ToString() == GlobalData.sLayoutModus)
                {
                    String myPath = Application.StartupPath + "\\Resources";
                    // Branding mode looks for splash.* with an image extension, matched
                    // case-insensitively, in the Resources folder beside the executable. If
                    // several files match, whichever one EnumerateFiles yields first is used.
                    var myFiles = from f in Directory.EnumerateFiles(myPath, "splash.*", SearchOption.TopDirectoryOnly)
                                  where f.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ||
                                        f.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ||
                                        f.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) ||
                                        f.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)
                                  select f;
                    if (myFiles != null && myFiles.Count() > 0)
                    {
                        string sIcon = myFiles.ElementAt(0).ToString();
                        base.BlendedBackground = new System.Drawing.Bitmap(System.Drawing.Image.FromFile(sIcon));
                    }
                    else
                    {
                        base.BlendedBackground = Properties.Resources.SplashNeutral;
                    }
                }
                else
                {
                    base.BlendedBackground = Properties.Resources.SplashNeutral;
                }
            }
            catch (Exception) {
                base.BlendedBackground = Properties.Resources.SplashNeutral;
            }                            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmShowInfo = new Timer(this.components);
            this.lblInfo = new Label();
            this.SuspendLayout();
            // 
            // tmShowInfo
            // 
            this.tmShowInfo.Enabled = true;
            this.tmShowInfo.Interval = 10;
            this.tmShowInfo.Tick += new EventHandler(this.tmShowInfo_Tick);
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = Color.Black;
            this.lblInfo.Location = new Point(132, 254);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(264, 83);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BlendedBackground = Properties.Resources.Splash;
            this.ClientSize = new Size(531, 473);
            this.Controls.Add(this.lblInfo);
            this.DrawControlBackgrounds = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TransparencyKey = Color.DarkRed;
            this.Load += new EventHandler(this.Splash_Load);
            this.ResumeLayout(false);
        }

    }
}
