using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HuDIvWizard
{
    /// <summary>
    /// One page of a WizardSheet. The sheet raises SetActive before the page is shown, WizardNext,
    /// WizardBack and WizardFinish when the matching button is pressed.
    /// </summary>
    public class WizardPage : UserControl
    {
        public event CancelEventHandler SetActive;
        public event WizardPageEventHandler WizardNext;
        public event WizardPageEventHandler WizardBack;
        public event CancelEventHandler WizardFinish;

        internal WizardSheet wizard;

        public WizardPage()
        {
            BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// The sheet whose Pages hold this page (null before it was added).
        /// </summary>
        public WizardSheet GetWizard()
        {
            return wizard;
        }

        public void SetWizardButtons(WizardButtons buttons)
        {
            WizardSheet wizard = GetWizard();
            if (wizard != null)
                wizard.SetWizardButtons(buttons);
        }

        internal void OnSetActive(CancelEventArgs e)
        {
            if (SetActive != null) SetActive(this, e);
        }

        internal void OnWizardNext(WizardPageEventArgs e)
        {
            if (WizardNext != null) WizardNext(this, e);
        }

        internal void OnWizardBack(WizardPageEventArgs e)
        {
            if (WizardBack != null) WizardBack(this, e);
        }

        internal void OnWizardFinish(CancelEventArgs e)
        {
            if (WizardFinish != null) WizardFinish(this, e);
        }
    }

    /// <summary>
    /// A page inside the wizard: a banner with title and subtitle above the page's controls.
    /// </summary>
    public class InternalWizardPage : WizardPage
    {
        protected WizardBanner Banner;

        public InternalWizardPage()
        {
            Banner = new WizardBanner();
            Banner.Name = "Banner";
            Banner.Dock = DockStyle.Top;
            Controls.Add(Banner);
        }
    }

    /// <summary>
    /// A start or end page: a picture bar on the left beside the page's controls.
    /// </summary>
    public class ExternalWizardPage : WizardPage
    {
        protected PictureBox Sidebar;

        public ExternalWizardPage()
        {
            Sidebar = new PictureBox();
            Sidebar.Name = "Sidebar";
            Sidebar.Dock = DockStyle.Left;
            Sidebar.Width = 164;
            Sidebar.BackColor = Color.FromArgb(0, 89, 155);
            Sidebar.BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(Sidebar);
        }
    }

    /// <summary>
    /// The head of an InternalWizardPage: bold title, subtitle below it.
    /// </summary>
    public class WizardBanner : UserControl
    {
        private string title = "";
        private string subtitle = "";

        public WizardBanner()
        {
            Height = 64;
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Localizable(true)]
        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Invalidate(); }
        }

        [Localizable(true)]
        public string Subtitle
        {
            get { return subtitle; }
            set { subtitle = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, title, bold, new Point(16, 10), ForeColor);
                TextRenderer.DrawText(e.Graphics, subtitle, Font,
                    new Rectangle(32, 30, Math.Max(0, Width - 40), Math.Max(0, Height - 32)), ForeColor, TextFormatFlags.WordBreak);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
