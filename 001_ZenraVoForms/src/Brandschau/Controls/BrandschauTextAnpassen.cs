/*
 * Small resizable dialog that edits one requirement text in a multi-line box; the caller reads
 * BrandschauText once ShowDialog returns OK.
 */
using System.Windows.Forms;

namespace ZenraVo.Forms.Brandschau.Controls
{
    /// <summary>
    /// Passt den Text einer Auflage an; nach OK steht der neue Text in BrandschauText.
    /// </summary>
    public class BrandschauTextAnpassen : Form
    {
        /// <summary>
        /// AcceptsReturn makes Enter insert a line break, so the form has no accept button and OK
        /// has to be clicked.
        /// </summary>
        private TextBox txtText = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Dock = DockStyle.Fill };

        public BrandschauTextAnpassen(string pBrandschauText)
        {
            txtText.Text = pBrandschauText;
            // RightToLeft flow puts the first button added, Abbrechen, at the right edge, with OK
            // to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnAbbrechen);
            buttons.Controls.Add(btnOK);
            Controls.Add(txtText);
            Controls.Add(buttons);
            CancelButton = btnAbbrechen;
            ClientSize = new System.Drawing.Size(450, 250);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
        }

        public string BrandschauText
        {
            // Returns the box's current text however the dialog was closed, so only an OK result
            // says it should be used.
            get { return txtText.Text; }
        }
    }
}
