/*
 * A user control that shows a caption and a value in two labels. The Bezeichnung and Text2 setters
 * turn null into an empty string, store it, and copy it into their label. The two-argument
 * constructor sets the value, then the caption, and only then applies the global field formatting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZenraVo.CTR;

namespace ZenraVo.Forms.Objekt
{
    public class ctrEinsatz_ObjektInfo : UserControl
    {
        private string bezeichnung;
        /// <summary>
        /// Backing field for Text2, which is kept separate from the inherited Control.Text.
        /// </summary>
        String text;
        public Label lbl_Text;
        public Label lbl_Bezeichnung;
        private System.ComponentModel.IContainer components = null;

        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                if (value != null)
                    this.bezeichnung = value;
                else
                    this.bezeichnung = "";
                this.lbl_Bezeichnung.Text = this.bezeichnung;
                // The colon is added to the label only, so the getter returns the caption
                // unchanged. TrimEnd with an empty array trims whitespace. For example, "Ort"
                // shows "Ort :", "Ort: " stays as it is, and "" shows " :".
                if (!this.lbl_Bezeichnung.Text.TrimEnd(new char[0]).EndsWith(":"))
                {
                    lbl_Bezeichnung.Text = this.lbl_Bezeichnung.Text + " :";
                }
            }
        }
        public string Text2
        {
            get
            {
                return text;
            }
            set
            {
                if (value != null)
                    this.text = value;
                else
                    this.text = "";
                this.lbl_Text.Text = this.text;

            }
        }

        /// <summary>
        /// Leaves both labels with their resource text and skips the global formatting.
        /// </summary>
        public ctrEinsatz_ObjektInfo()
        {
            InitializeComponent();
        }
        public ctrEinsatz_ObjektInfo(String pBezeichnung, String pText)
        {
            InitializeComponent();
            Text2 = pText;
            Bezeichnung = pBezeichnung;
            GlobalData.Feldformat.Format(this);
        }
        private void ctrEinsatz_ObjektInfo_Paint(object sender, PaintEventArgs e)
        {
            drawcontrol();
        }
        private void drawcontrol()
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrEinsatz_ObjektInfo));
            this.lbl_Bezeichnung = new Label();
            this.lbl_Text = new Label();
            this.SuspendLayout();
            // 
            // lbl_Bezeichnung
            // 
            resources.ApplyResources(this.lbl_Bezeichnung, "lbl_Bezeichnung");
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            // 
            // lbl_Text
            // 
            this.lbl_Text.AutoEllipsis = true;
            resources.ApplyResources(this.lbl_Text, "lbl_Text");
            this.lbl_Text.Name = "lbl_Text";
            // 
            // ctrEinsatz_ObjektInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Text);
            this.Controls.Add(this.lbl_Bezeichnung);
            this.Name = "ctrEinsatz_ObjektInfo";
            this.Paint += new PaintEventHandler(this.ctrEinsatz_ObjektInfo_Paint);
            this.ResumeLayout(false);
        }
    }
}
