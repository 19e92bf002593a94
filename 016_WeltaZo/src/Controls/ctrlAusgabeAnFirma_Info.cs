/*
 * Shows a three-step instruction panel for issuing or taking back inventory and raises
 * AusgabeBestaetigt when the user confirms. SetStatus swaps the step texts and button caption
 * between a neutral, an Ausgabe and a Rücknahme wording. SetStep marks the current step with an
 * arrow image and a bold caption. Only step 3 reveals the confirm button, in place of the step-3
 * label. The constructor calls SetStep(1), so a new control starts on the first step; callers then
 * move it forward with SetStep.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeltaZo.Controls
{
    public class ctrlAusgabeAnFirma_Info : UserControl
    {
        #region Local variables
        public enum State
        {
            None = 0,
            Ausgabe = 1,
            Rücknahme = 2
        }

        /// <summary>
        /// SetStatus writes this field; nothing in this class reads it back.
        /// </summary>
        private State state;
        private string preis;

        /// <summary>
        /// This event is raised only from btnAusgabe_Click, and the button is visible only after
        /// SetStep(3).
        /// </summary>
        public event AusgabeBestaetigtDelegate AusgabeBestaetigt;
        public delegate void AusgabeBestaetigtDelegate(object sender, EventArgs e);

        /// <summary>
        /// These two fonts are shared instances that SetStep assigns back and forth to the step
        /// captions. They are not recreated on each call.
        /// </summary>
        private Font fontRegular = new Font("Microsoft Sans Serif", float.Parse("10"), FontStyle.Regular);
        private Font fontBold = new Font("Microsoft Sans Serif", float.Parse("10"), FontStyle.Bold);
        #endregion

        #region Controls
        private Label lblHeader;
        private Label lblStep1_1;
        private Label lblStep1_2;
        private Label lblStep2_1;
        private Label lblStep2_2;
        private PictureBox pbStep1;
        private PictureBox pbStep2;
        private PictureBox pbStep3;
        private Label lblStep3_1;
        private Button btnAusgabe;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ctrlAusgabeAnFirma_Info()
        {
            InitializeComponent();
            // The designer leaves every caption in regular font and the confirm button visible.
            // SetStep(1) bolds step 1 and hides the button.
            SetStep(1);
        }

        /// <summary>
        /// This changes only the wording, never the current step or which controls are visible. A
        /// value outside the three enum members stores the state but leaves all texts unchanged.
        /// </summary>
        public void SetStatus(State pState)
        {
            state = pState;
            switch (pState)
            {
                case State.None:
                    btnAusgabe.Text = "Vorgang bestätigen";
                    lblStep1_2.Text = "(Ausgabe an / Rücknahme von)";
                    lblStep2_2.Text = "(Welches Inventar wird ausgegeben / zurückgenommen)";
                    lblStep3_1.Text = "Vorgang bestätigen";
                    break;
                case State.Ausgabe:
                    btnAusgabe.Text = "Ausgabe bestätigen";
                    lblStep1_2.Text = "(Ausgabe an)";
                    lblStep2_2.Text = "(Welches Inventar wird ausgegeben)";
                    lblStep3_1.Text = "Ausgabe bestätigen";
                    break;
                case State.Rücknahme:
                    btnAusgabe.Text = "Rücknahme bestätigen";
                    lblStep1_2.Text = "(Rücknahme von)";
                    lblStep2_2.Text = "(Welches Inventar wird zurückgenommen)";
                    lblStep3_1.Text = "Rücknahme bestätigen";
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// BoldFont markiert den aktuellen Schritt
        /// </summary>
        /// <param name="pStep"></param>
        public void SetStep(int pStep)
        {
            // pbStep1 and pbStep2 only change visibility and never move. lblStep3_1 and btnAusgabe
            // overlap in the same area, so exactly one of them is shown in each case.
            switch (pStep)
            {
                case 1:
                    pbStep1.Visible = true;
                    pbStep2.Visible = false;
                    pbStep3.Visible = false;

                    lblStep1_1.Font = fontBold;
                    lblStep2_1.Font = fontRegular;
                    
                    lblStep3_1.Visible = true;
                    btnAusgabe.Visible = false;
                    break;
                case 2:
                    pbStep1.Visible = false;
                    pbStep2.Visible = true;
                    pbStep3.Visible = false;

                    lblStep1_1.Font = fontRegular;
                    lblStep2_1.Font = fontBold;
                    
                    lblStep3_1.Visible = true;
                    btnAusgabe.Visible = false;
                    break;
                // In step 3 both the step-2 and step-3 arrows are visible. Neither caption is
                // bold, because step 3's prompt is the button itself.
                case 3:
                    pbStep1.Visible = false;
                    pbStep2.Visible = true;
                    pbStep3.Visible = true;

                    lblStep1_1.Font = fontRegular;
                    lblStep2_1.Font = fontRegular;
                   
                    lblStep3_1.Visible = false;
                    btnAusgabe.Visible = true;
                    break;
                // Any step number other than 2 or 3, such as 0 or 4, is shown exactly like step 1.
                default:
                    pbStep1.Visible = true;
                    pbStep2.Visible = false;
                    pbStep3.Visible = false;

                    lblStep1_1.Font = fontBold;
                    lblStep2_1.Font = fontRegular;

                    lblStep3_1.Visible = true;
                    btnAusgabe.Visible = false;
                    break;
            }

        }

        /// <summary>
        /// Weiter-Schritt ausgelöst
        /// </summary>
        private void btnAusgabe_Click(object sender, EventArgs e)
        {
            // The null check avoids a NullReferenceException when no handler is attached; without
            // a subscriber the click does nothing.
            if (AusgabeBestaetigt!=null)
                    AusgabeBestaetigt(this, EventArgs.Empty) ;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblStep1_1 = new System.Windows.Forms.Label();
            this.lblStep1_2 = new System.Windows.Forms.Label();
            this.lblStep2_1 = new System.Windows.Forms.Label();
            this.lblStep2_2 = new System.Windows.Forms.Label();
            this.lblStep3_1 = new System.Windows.Forms.Label();
            this.pbStep3 = new System.Windows.Forms.PictureBox();
            this.pbStep2 = new System.Windows.Forms.PictureBox();
            this.pbStep1 = new System.Windows.Forms.PictureBox();
            this.btnAusgabe = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblHeader.Location = new System.Drawing.Point(3, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(234, 17);
            this.lblHeader.TabIndex = 10;
            this.lblHeader.Text = "Bitte folgendes Vorgehen einhalten:";
            // 
            // lblStep1_1
            // 
            this.lblStep1_1.AutoSize = true;
            this.lblStep1_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblStep1_1.Location = new System.Drawing.Point(62, 28);
            this.lblStep1_1.Name = "lblStep1_1";
            this.lblStep1_1.Size = new System.Drawing.Size(196, 17);
            this.lblStep1_1.TabIndex = 11;
            this.lblStep1_1.Text = "Dienstleisterbarcode scannen";
            // 
            // lblStep1_2
            // 
            this.lblStep1_2.AutoSize = true;
            this.lblStep1_2.Location = new System.Drawing.Point(62, 45);
            this.lblStep1_2.Name = "lblStep1_2";
            this.lblStep1_2.Size = new System.Drawing.Size(160, 13);
            this.lblStep1_2.TabIndex = 12;
            this.lblStep1_2.Text = "(Ausgabe an / Rücknahme von)";
            // 
            // lblStep2_1
            // 
            this.lblStep2_1.AutoSize = true;
            this.lblStep2_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblStep2_1.Location = new System.Drawing.Point(62, 77);
            this.lblStep2_1.Name = "lblStep2_1";
            this.lblStep2_1.Size = new System.Drawing.Size(186, 17);
            this.lblStep2_1.TabIndex = 13;
            this.lblStep2_1.Text = "Inventarbarcode(s) scannen";
            // 
            // lblStep2_2
            // 
            this.lblStep2_2.AutoEllipsis = true;
            this.lblStep2_2.Location = new System.Drawing.Point(62, 94);
            this.lblStep2_2.Name = "lblStep2_2";
            this.lblStep2_2.Size = new System.Drawing.Size(193, 33);
            this.lblStep2_2.TabIndex = 14;
            this.lblStep2_2.Text = "(welches Inventar wird ausgegeben / zurückgenommen)";
            // 
            // lblStep3_1
            // 
            this.lblStep3_1.AutoSize = true;
            this.lblStep3_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblStep3_1.Location = new System.Drawing.Point(62, 127);
            this.lblStep3_1.Name = "lblStep3_1";
            this.lblStep3_1.Size = new System.Drawing.Size(132, 17);
            this.lblStep3_1.TabIndex = 19;
            this.lblStep3_1.Text = "Vorgang bestätigen";
            // 
            // pbStep3
            // 
            this.pbStep3.Image = global::WeltaZo.Properties.Resources.weg;
            this.pbStep3.Location = new System.Drawing.Point(3, 116);
            this.pbStep3.Name = "pbStep3";
            this.pbStep3.Size = new System.Drawing.Size(53, 49);
            this.pbStep3.TabIndex = 17;
            this.pbStep3.TabStop = false;
            this.pbStep3.Visible = false;
            // 
            // pbStep2
            // 
            this.pbStep2.Image = global::WeltaZo.Properties.Resources.weg;
            this.pbStep2.Location = new System.Drawing.Point(3, 68);
            this.pbStep2.Name = "pbStep2";
            this.pbStep2.Size = new System.Drawing.Size(53, 49);
            this.pbStep2.TabIndex = 16;
            this.pbStep2.TabStop = false;
            this.pbStep2.Visible = false;
            // 
            // pbStep1
            // 
            this.pbStep1.Image = global::WeltaZo.Properties.Resources.weg;
            this.pbStep1.Location = new System.Drawing.Point(3, 20);
            this.pbStep1.Name = "pbStep1";
            this.pbStep1.Size = new System.Drawing.Size(53, 49);
            this.pbStep1.TabIndex = 15;
            this.pbStep1.TabStop = false;
            // 
            // btnAusgabe
            // 
            this.btnAusgabe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAusgabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnAusgabe.Location = new System.Drawing.Point(58, 135);
            this.btnAusgabe.Name = "btnAusgabe";
            this.btnAusgabe.Size = new System.Drawing.Size(190, 30);
            this.btnAusgabe.TabIndex = 18;
            this.btnAusgabe.Text = "Vorgang bestätigen";
            this.btnAusgabe.UseVisualStyleBackColor = true;
            this.btnAusgabe.Click += new System.EventHandler(this.btnAusgabe_Click);
            // 
            // ctrlAusgabeAnFirma_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStep3_1);
            this.Controls.Add(this.btnAusgabe);
            this.Controls.Add(this.pbStep3);
            this.Controls.Add(this.pbStep2);
            this.Controls.Add(this.pbStep1);
            this.Controls.Add(this.lblStep2_2);
            this.Controls.Add(this.lblStep2_1);
            this.Controls.Add(this.lblStep1_2);
            this.Controls.Add(this.lblStep1_1);
            this.Controls.Add(this.lblHeader);
            this.Name = "ctrlAusgabeAnFirma_Info";
            this.Size = new System.Drawing.Size(265, 173);
            ((System.ComponentModel.ISupportInitialize)(this.pbStep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
