using static ZenraVo.CTR.HuDatenfeldDyn;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ZenraVo.Forms.Verwaltung2.Intern
{
    /// <summary>
    /// Summary description for ctrInterneFunktionen.
    /// </summary>
    public partial class ctrInterneFunktionen : System.Windows.Forms.UserControl
    {

        #region Vom Component Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.textBox10.HideSelection = false;
            this.textBox10.Location = new System.Drawing.Point(136, 156);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(158, 20);
            this.textBox10.TabIndex = 223;
            this.textBox10.TabStop = false;
            this.textBox10.Tag = "TXT_LAYOUT_ModBarcodeDruckerei";
            // 
            // button30
            // 
            this.button30.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button30.Enabled = false;
            this.button30.Location = new System.Drawing.Point(300, 152);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(25, 26);
            this.button30.TabIndex = 222;
            this.button30.Tag = "LAYOUT_ModBarcodeDruckerei";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button7
            // 
            this.button7.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button7.Location = new System.Drawing.Point(806, 122);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(25, 26);
            this.button7.TabIndex = 219;
            this.button7.TabStop = false;
            this.button7.Tag = "LAYOUT_ModBarcodeClientHover";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(433, 125);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 21);
            this.label15.TabIndex = 216;
            this.label15.Text = "BarcodeClient Hover";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox3
            // 
            this.textBox3.HideSelection = false;
            this.textBox3.Location = new System.Drawing.Point(580, 126);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(158, 20);
            this.textBox3.TabIndex = 218;
            this.textBox3.TabStop = false;
            this.textBox3.Tag = "TXT_LAYOUT_ModBarcodeClientHover";
            // 
            // button8
            // 
            this.button8.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.Enabled = false;
            this.button8.Location = new System.Drawing.Point(744, 122);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(25, 26);
            this.button8.TabIndex = 217;
            this.button8.Tag = "LAYOUT_ModBarcodeClientHover";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button9
            // 
            this.button9.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button9.Enabled = false;
            this.button9.Location = new System.Drawing.Point(775, 123);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(25, 25);
            this.button9.TabIndex = 220;
            this.button9.Tag = "LAYOUT_ModBarcodeClientHover";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button10
            // 
            this.button10.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button10.Location = new System.Drawing.Point(362, 120);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(25, 26);
            this.button10.TabIndex = 214;
            this.button10.TabStop = false;
            this.button10.Tag = "LAYOUT_ModBarcodeClient";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(6, 123);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(124, 21);
            this.label16.TabIndex = 211;
            this.label16.Text = "BarcodeClient";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button11
            // 
            this.button11.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button11.Enabled = false;
            this.button11.Location = new System.Drawing.Point(331, 121);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(25, 25);
            this.button11.TabIndex = 215;
            this.button11.Tag = "LAYOUT_ModBarcodeClient";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox4
            // 
            this.textBox4.HideSelection = false;
            this.textBox4.Location = new System.Drawing.Point(136, 124);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(158, 20);
            this.textBox4.TabIndex = 213;
            this.textBox4.TabStop = false;
            this.textBox4.Tag = "TXT_LAYOUT_ModBarcodeClient";
            // 
            // button12
            // 
            this.button12.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button12.Enabled = false;
            this.button12.Location = new System.Drawing.Point(300, 120);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(25, 26);
            this.button12.TabIndex = 212;
            this.button12.Tag = "LAYOUT_ModBarcodeClient";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Location = new System.Drawing.Point(806, 89);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(25, 26);
            this.button1.TabIndex = 209;
            this.button1.TabStop = false;
            this.button1.Tag = "LAYOUT_ModArbeitsberichteHover";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(433, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(124, 21);
            this.label13.TabIndex = 206;
            this.label13.Text = "Arbeitsberichte Hover";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox1
            // 
            this.textBox1.HideSelection = false;
            this.textBox1.Location = new System.Drawing.Point(580, 93);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(158, 20);
            this.textBox1.TabIndex = 208;
            this.textBox1.TabStop = false;
            this.textBox1.Tag = "TXT_LAYOUT_ModArbeitsberichteHover";
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(744, 89);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(25, 26);
            this.button2.TabIndex = 207;
            this.button2.Tag = "LAYOUT_ModArbeitsberichteHover";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(775, 90);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(25, 25);
            this.button3.TabIndex = 210;
            this.button3.Tag = "LAYOUT_ModArbeitsberichteHover";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button4.Location = new System.Drawing.Point(362, 87);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(25, 26);
            this.button4.TabIndex = 204;
            this.button4.TabStop = false;
            this.button4.Tag = "LAYOUT_ModArbeitsberichte";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(6, 90);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 21);
            this.label14.TabIndex = 201;
            this.label14.Text = "Arbeitsberichte";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button5
            // 
            this.button5.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button5.Enabled = false;
            this.button5.Location = new System.Drawing.Point(331, 88);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(25, 25);
            this.button5.TabIndex = 205;
            this.button5.Tag = "LAYOUT_ModArbeitsberichte";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox2
            // 
            this.textBox2.HideSelection = false;
            this.textBox2.Location = new System.Drawing.Point(136, 91);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(158, 20);
            this.textBox2.TabIndex = 203;
            this.textBox2.TabStop = false;
            this.textBox2.Tag = "TXT_LAYOUT_ModArbeitsberichte";
            // 
            // button6
            // 
            this.button6.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button6.Enabled = false;
            this.button6.Location = new System.Drawing.Point(300, 87);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(25, 26);
            this.button6.TabIndex = 202;
            this.button6.Tag = "LAYOUT_ModArbeitsberichte";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // btnModObjekteHoverVorschau
            // 
            this.btnModObjekteHoverVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnModObjekteHoverVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModObjekteHoverVorschau.Location = new System.Drawing.Point(806, 56);
            this.btnModObjekteHoverVorschau.Name = "btnModObjekteHoverVorschau";
            this.btnModObjekteHoverVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnModObjekteHoverVorschau.TabIndex = 199;
            this.btnModObjekteHoverVorschau.TabStop = false;
            this.btnModObjekteHoverVorschau.Tag = "LAYOUT_ModObjekteHover";
            this.btnModObjekteHoverVorschau.UseVisualStyleBackColor = true;
            this.btnModObjekteHoverVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(433, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 21);
            this.label11.TabIndex = 196;
            this.label11.Text = "Objekte Hover";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtObjekteHover
            // 
            this.txtObjekteHover.HideSelection = false;
            this.txtObjekteHover.Location = new System.Drawing.Point(580, 60);
            this.txtObjekteHover.Name = "txtObjekteHover";
            this.txtObjekteHover.ReadOnly = true;
            this.txtObjekteHover.Size = new System.Drawing.Size(158, 20);
            this.txtObjekteHover.TabIndex = 198;
            this.txtObjekteHover.TabStop = false;
            this.txtObjekteHover.Tag = "TXT_LAYOUT_ModObjekteHover";
            // 
            // btnModObjekteHoverAdd
            // 
            this.btnModObjekteHoverAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnModObjekteHoverAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModObjekteHoverAdd.Enabled = false;
            this.btnModObjekteHoverAdd.Location = new System.Drawing.Point(744, 56);
            this.btnModObjekteHoverAdd.Name = "btnModObjekteHoverAdd";
            this.btnModObjekteHoverAdd.Size = new System.Drawing.Size(25, 26);
            this.btnModObjekteHoverAdd.TabIndex = 197;
            this.btnModObjekteHoverAdd.Tag = "LAYOUT_ModObjekteHover";
            this.btnModObjekteHoverAdd.UseVisualStyleBackColor = true;
            this.btnModObjekteHoverAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // btnModObjekteHoverDelete
            // 
            this.btnModObjekteHoverDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnModObjekteHoverDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModObjekteHoverDelete.Enabled = false;
            this.btnModObjekteHoverDelete.Location = new System.Drawing.Point(775, 57);
            this.btnModObjekteHoverDelete.Name = "btnModObjekteHoverDelete";
            this.btnModObjekteHoverDelete.Size = new System.Drawing.Size(25, 25);
            this.btnModObjekteHoverDelete.TabIndex = 200;
            this.btnModObjekteHoverDelete.Tag = "LAYOUT_ModObjekteHover";
            this.btnModObjekteHoverDelete.UseVisualStyleBackColor = true;
            this.btnModObjekteHoverDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // btnModObjekteVorschau
            // 
            this.btnModObjekteVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnModObjekteVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModObjekteVorschau.Location = new System.Drawing.Point(362, 54);
            this.btnModObjekteVorschau.Name = "btnModObjekteVorschau";
            this.btnModObjekteVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnModObjekteVorschau.TabIndex = 194;
            this.btnModObjekteVorschau.TabStop = false;
            this.btnModObjekteVorschau.Tag = "LAYOUT_ModObjekte";
            this.btnModObjekteVorschau.UseVisualStyleBackColor = true;
            this.btnModObjekteVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(6, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 21);
            this.label12.TabIndex = 191;
            this.label12.Text = "Objekte";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModObjekteDelete
            // 
            this.btnModObjekteDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnModObjekteDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModObjekteDelete.Enabled = false;
            this.btnModObjekteDelete.Location = new System.Drawing.Point(331, 55);
            this.btnModObjekteDelete.Name = "btnModObjekteDelete";
            this.btnModObjekteDelete.Size = new System.Drawing.Size(25, 25);
            this.btnModObjekteDelete.TabIndex = 195;
            this.btnModObjekteDelete.Tag = "LAYOUT_ModObjekte";
            this.btnModObjekteDelete.UseVisualStyleBackColor = true;
            this.btnModObjekteDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // txtObjekte
            // 
            this.txtObjekte.HideSelection = false;
            this.txtObjekte.Location = new System.Drawing.Point(136, 58);
            this.txtObjekte.Name = "txtObjekte";
            this.txtObjekte.ReadOnly = true;
            this.txtObjekte.Size = new System.Drawing.Size(158, 20);
            this.txtObjekte.TabIndex = 193;
            this.txtObjekte.TabStop = false;
            this.txtObjekte.Tag = "TXT_LAYOUT_ModObjekte";
            // 
            // btnModObjekteAdd
            // 
            this.btnModObjekteAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnModObjekteAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModObjekteAdd.Enabled = false;
            this.btnModObjekteAdd.Location = new System.Drawing.Point(300, 54);
            this.btnModObjekteAdd.Name = "btnModObjekteAdd";
            this.btnModObjekteAdd.Size = new System.Drawing.Size(25, 26);
            this.btnModObjekteAdd.TabIndex = 192;
            this.btnModObjekteAdd.Tag = "LAYOUT_ModObjekte";
            this.btnModObjekteAdd.UseVisualStyleBackColor = true;
            this.btnModObjekteAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // btnModInventareHoverVorschau
            // 
            this.btnModInventareHoverVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnModInventareHoverVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModInventareHoverVorschau.Location = new System.Drawing.Point(806, 25);
            this.btnModInventareHoverVorschau.Name = "btnModInventareHoverVorschau";
            this.btnModInventareHoverVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnModInventareHoverVorschau.TabIndex = 189;
            this.btnModInventareHoverVorschau.TabStop = false;
            this.btnModInventareHoverVorschau.Tag = "LAYOUT_ModInventarHover";
            this.btnModInventareHoverVorschau.UseVisualStyleBackColor = true;
            this.btnModInventareHoverVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(433, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 21);
            this.label10.TabIndex = 186;
            this.label10.Text = "Inventare Hover";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtInventareHover
            // 
            this.txtInventareHover.HideSelection = false;
            this.txtInventareHover.Location = new System.Drawing.Point(580, 29);
            this.txtInventareHover.Name = "txtInventareHover";
            this.txtInventareHover.ReadOnly = true;
            this.txtInventareHover.Size = new System.Drawing.Size(158, 20);
            this.txtInventareHover.TabIndex = 188;
            this.txtInventareHover.TabStop = false;
            this.txtInventareHover.Tag = "TXT_LAYOUT_ModInventarHover";
            // 
            // btnModInventareHoverAdd
            // 
            this.btnModInventareHoverAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnModInventareHoverAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModInventareHoverAdd.Enabled = false;
            this.btnModInventareHoverAdd.Location = new System.Drawing.Point(744, 25);
            this.btnModInventareHoverAdd.Name = "btnModInventareHoverAdd";
            this.btnModInventareHoverAdd.Size = new System.Drawing.Size(25, 26);
            this.btnModInventareHoverAdd.TabIndex = 187;
            this.btnModInventareHoverAdd.Tag = "LAYOUT_ModInventarHover";
            this.btnModInventareHoverAdd.UseVisualStyleBackColor = true;
            this.btnModInventareHoverAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // btnModInventareHoverDelete
            // 
            this.btnModInventareHoverDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnModInventareHoverDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModInventareHoverDelete.Enabled = false;
            this.btnModInventareHoverDelete.Location = new System.Drawing.Point(775, 26);
            this.btnModInventareHoverDelete.Name = "btnModInventareHoverDelete";
            this.btnModInventareHoverDelete.Size = new System.Drawing.Size(25, 25);
            this.btnModInventareHoverDelete.TabIndex = 190;
            this.btnModInventareHoverDelete.Tag = "LAYOUT_ModInventarHover";
            this.btnModInventareHoverDelete.UseVisualStyleBackColor = true;
            this.btnModInventareHoverDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // btnModInventareVorschau
            // 
            this.btnModInventareVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnModInventareVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModInventareVorschau.Location = new System.Drawing.Point(362, 23);
            this.btnModInventareVorschau.Name = "btnModInventareVorschau";
            this.btnModInventareVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnModInventareVorschau.TabIndex = 184;
            this.btnModInventareVorschau.TabStop = false;
            this.btnModInventareVorschau.Tag = "LAYOUT_ModInventar";
            this.btnModInventareVorschau.UseVisualStyleBackColor = true;
            this.btnModInventareVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(6, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 21);
            this.label9.TabIndex = 181;
            this.label9.Text = "Inventare";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModInventareDelete
            // 
            this.btnModInventareDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnModInventareDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModInventareDelete.Enabled = false;
            this.btnModInventareDelete.Location = new System.Drawing.Point(331, 24);
            this.btnModInventareDelete.Name = "btnModInventareDelete";
            this.btnModInventareDelete.Size = new System.Drawing.Size(25, 25);
            this.btnModInventareDelete.TabIndex = 185;
            this.btnModInventareDelete.Tag = "LAYOUT_ModInventar";
            this.btnModInventareDelete.UseVisualStyleBackColor = true;
            this.btnModInventareDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // txtInventare
            // 
            this.txtInventare.HideSelection = false;
            this.txtInventare.Location = new System.Drawing.Point(136, 27);
            this.txtInventare.Name = "txtInventare";
            this.txtInventare.ReadOnly = true;
            this.txtInventare.Size = new System.Drawing.Size(158, 20);
            this.txtInventare.TabIndex = 183;
            this.txtInventare.TabStop = false;
            this.txtInventare.Tag = "TXT_LAYOUT_ModInventar";
            // 
            // btnModInventareAdd
            // 
            this.btnModInventareAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnModInventareAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModInventareAdd.Enabled = false;
            this.btnModInventareAdd.Location = new System.Drawing.Point(300, 23);
            this.btnModInventareAdd.Name = "btnModInventareAdd";
            this.btnModInventareAdd.Size = new System.Drawing.Size(25, 26);
            this.btnModInventareAdd.TabIndex = 182;
            this.btnModInventareAdd.Tag = "LAYOUT_ModInventar";
            this.btnModInventareAdd.UseVisualStyleBackColor = true;
            this.btnModInventareAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // gbAllgemein
            // 
            this.gbAllgemein.Controls.Add(this.button157);
            this.gbAllgemein.Controls.Add(this.label65);
            this.gbAllgemein.Controls.Add(this.textBox53);
            this.gbAllgemein.Controls.Add(this.button158);
            this.gbAllgemein.Controls.Add(this.button159);
            this.gbAllgemein.Controls.Add(this.button148);
            this.gbAllgemein.Controls.Add(this.button149);
            this.gbAllgemein.Controls.Add(this.button150);
            this.gbAllgemein.Controls.Add(this.textBox50);
            this.gbAllgemein.Controls.Add(this.label62);
            this.gbAllgemein.Controls.Add(this.btnBitteWartenVorschau);
            this.gbAllgemein.Controls.Add(this.btnAppIconVorschau);
            this.gbAllgemein.Controls.Add(this.btnLogInBackVorschau);
            this.gbAllgemein.Controls.Add(this.btnLogoVorschau);
            this.gbAllgemein.Controls.Add(this.lbl_Logo);
            this.gbAllgemein.Controls.Add(this.btnBitteWartenDelete);
            this.gbAllgemein.Controls.Add(this.btnBitteWartenAdd);
            this.gbAllgemein.Controls.Add(this.label4);
            this.gbAllgemein.Controls.Add(this.txtBitteWarten);
            this.gbAllgemein.Controls.Add(this.txtLogo);
            this.gbAllgemein.Controls.Add(this.label6);
            this.gbAllgemein.Controls.Add(this.btnAppIconDelete);
            this.gbAllgemein.Controls.Add(this.btnAppIconAdd);
            this.gbAllgemein.Controls.Add(this.txtLoginBack);
            this.gbAllgemein.Controls.Add(this.txtAppIcon);
            this.gbAllgemein.Controls.Add(this.btnLogoAdd);
            this.gbAllgemein.Controls.Add(this.label3);
            this.gbAllgemein.Controls.Add(this.btnLogoDelete);
            this.gbAllgemein.Controls.Add(this.btnLogInBackDelete);
            this.gbAllgemein.Controls.Add(this.btnLogInBackAdd);
            this.gbAllgemein.Location = new System.Drawing.Point(311, 29);
            this.gbAllgemein.Name = "gbAllgemein";
            this.gbAllgemein.Size = new System.Drawing.Size(405, 232);
            this.gbAllgemein.TabIndex = 82;
            this.gbAllgemein.TabStop = false;
            this.gbAllgemein.Text = "Allgemein";
            // 
            // button157
            // 
            this.button157.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button157.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button157.Location = new System.Drawing.Point(362, 89);
            this.button157.Name = "button157";
            this.button157.Size = new System.Drawing.Size(25, 26);
            this.button157.TabIndex = 189;
            this.button157.TabStop = false;
            this.button157.Tag = "LAYOUT_LOGORIGHT";
            this.button157.UseVisualStyleBackColor = true;
            this.button157.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label65.ForeColor = System.Drawing.Color.Black;
            this.label65.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label65.Location = new System.Drawing.Point(6, 92);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(124, 21);
            this.label65.TabIndex = 186;
            this.label65.Text = "Logo Rechts";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox53
            // 
            this.textBox53.HideSelection = false;
            this.textBox53.Location = new System.Drawing.Point(136, 93);
            this.textBox53.Name = "textBox53";
            this.textBox53.ReadOnly = true;
            this.textBox53.Size = new System.Drawing.Size(158, 20);
            this.textBox53.TabIndex = 188;
            this.textBox53.TabStop = false;
            this.textBox53.Tag = "TXT_LAYOUT_LOGORIGHT";
            // 
            // button158
            // 
            this.button158.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button158.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button158.Enabled = false;
            this.button158.Location = new System.Drawing.Point(300, 89);
            this.button158.Name = "button158";
            this.button158.Size = new System.Drawing.Size(25, 26);
            this.button158.TabIndex = 187;
            this.button158.Tag = "LAYOUT_LOGORIGHT";
            this.button158.UseVisualStyleBackColor = true;
            this.button158.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button159
            // 
            this.button159.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button159.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button159.Enabled = false;
            this.button159.Location = new System.Drawing.Point(331, 90);
            this.button159.Name = "button159";
            this.button159.Size = new System.Drawing.Size(25, 25);
            this.button159.TabIndex = 190;
            this.button159.Tag = "LAYOUT_LOGORIGHT";
            this.button159.UseVisualStyleBackColor = true;
            this.button159.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button148
            // 
            this.button148.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button148.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button148.Location = new System.Drawing.Point(362, 184);
            this.button148.Name = "button148";
            this.button148.Size = new System.Drawing.Size(25, 26);
            this.button148.TabIndex = 183;
            this.button148.TabStop = false;
            this.button148.Tag = "LAYOUT_LOGOBERICHT";
            this.button148.UseVisualStyleBackColor = true;
            this.button148.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // button149
            // 
            this.button149.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button149.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button149.Enabled = false;
            this.button149.Location = new System.Drawing.Point(331, 185);
            this.button149.Name = "button149";
            this.button149.Size = new System.Drawing.Size(25, 25);
            this.button149.TabIndex = 185;
            this.button149.Tag = "LAYOUT_LOGOBERICHT";
            this.button149.UseVisualStyleBackColor = true;
            this.button149.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button150
            // 
            this.button150.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button150.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button150.Enabled = false;
            this.button150.Location = new System.Drawing.Point(300, 184);
            this.button150.Name = "button150";
            this.button150.Size = new System.Drawing.Size(25, 26);
            this.button150.TabIndex = 184;
            this.button150.Tag = "LAYOUT_LOGOBERICHT";
            this.button150.UseVisualStyleBackColor = true;
            this.button150.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // textBox50
            // 
            this.textBox50.Location = new System.Drawing.Point(136, 188);
            this.textBox50.Name = "textBox50";
            this.textBox50.ReadOnly = true;
            this.textBox50.Size = new System.Drawing.Size(158, 20);
            this.textBox50.TabIndex = 182;
            this.textBox50.TabStop = false;
            this.textBox50.Tag = "TXT_LAYOUT_LOGOBERICHT";
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label62.Location = new System.Drawing.Point(6, 188);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(124, 21);
            this.label62.TabIndex = 181;
            this.label62.Text = "Logo Bericht";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBitteWartenVorschau
            // 
            this.btnBitteWartenVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnBitteWartenVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBitteWartenVorschau.Location = new System.Drawing.Point(362, 153);
            this.btnBitteWartenVorschau.Name = "btnBitteWartenVorschau";
            this.btnBitteWartenVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnBitteWartenVorschau.TabIndex = 82;
            this.btnBitteWartenVorschau.TabStop = false;
            this.btnBitteWartenVorschau.Tag = "LAYOUT_BITTEWARTEN";
            this.btnBitteWartenVorschau.UseVisualStyleBackColor = true;
            this.btnBitteWartenVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // btnAppIconVorschau
            // 
            this.btnAppIconVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnAppIconVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAppIconVorschau.Location = new System.Drawing.Point(362, 21);
            this.btnAppIconVorschau.Name = "btnAppIconVorschau";
            this.btnAppIconVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnAppIconVorschau.TabIndex = 81;
            this.btnAppIconVorschau.TabStop = false;
            this.btnAppIconVorschau.Tag = "LAYOUT_APPICON";
            this.btnAppIconVorschau.UseVisualStyleBackColor = true;
            this.btnAppIconVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // btnLogInBackVorschau
            // 
            this.btnLogInBackVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnLogInBackVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogInBackVorschau.Location = new System.Drawing.Point(362, 120);
            this.btnLogInBackVorschau.Name = "btnLogInBackVorschau";
            this.btnLogInBackVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnLogInBackVorschau.TabIndex = 80;
            this.btnLogInBackVorschau.TabStop = false;
            this.btnLogInBackVorschau.Tag = "LAYOUT_LOGINBACKGROUND";
            this.btnLogInBackVorschau.UseVisualStyleBackColor = true;
            this.btnLogInBackVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // btnLogoVorschau
            // 
            this.btnLogoVorschau.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.btnLogoVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogoVorschau.Location = new System.Drawing.Point(362, 55);
            this.btnLogoVorschau.Name = "btnLogoVorschau";
            this.btnLogoVorschau.Size = new System.Drawing.Size(25, 26);
            this.btnLogoVorschau.TabIndex = 77;
            this.btnLogoVorschau.TabStop = false;
            this.btnLogoVorschau.Tag = "LAYOUT_LOGO";
            this.btnLogoVorschau.UseVisualStyleBackColor = true;
            this.btnLogoVorschau.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // lbl_Logo
            // 
            this.lbl_Logo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Logo.ForeColor = System.Drawing.Color.Black;
            this.lbl_Logo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Logo.Location = new System.Drawing.Point(6, 58);
            this.lbl_Logo.Name = "lbl_Logo";
            this.lbl_Logo.Size = new System.Drawing.Size(124, 21);
            this.lbl_Logo.TabIndex = 40;
            this.lbl_Logo.Text = "Logo Links";
            this.lbl_Logo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBitteWartenDelete
            // 
            this.btnBitteWartenDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnBitteWartenDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBitteWartenDelete.Enabled = false;
            this.btnBitteWartenDelete.Location = new System.Drawing.Point(331, 154);
            this.btnBitteWartenDelete.Name = "btnBitteWartenDelete";
            this.btnBitteWartenDelete.Size = new System.Drawing.Size(25, 25);
            this.btnBitteWartenDelete.TabIndex = 180;
            this.btnBitteWartenDelete.Tag = "LAYOUT_BITTEWARTEN";
            this.btnBitteWartenDelete.UseVisualStyleBackColor = true;
            this.btnBitteWartenDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // btnBitteWartenAdd
            // 
            this.btnBitteWartenAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnBitteWartenAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBitteWartenAdd.Enabled = false;
            this.btnBitteWartenAdd.Location = new System.Drawing.Point(300, 153);
            this.btnBitteWartenAdd.Name = "btnBitteWartenAdd";
            this.btnBitteWartenAdd.Size = new System.Drawing.Size(25, 26);
            this.btnBitteWartenAdd.TabIndex = 90;
            this.btnBitteWartenAdd.Tag = "LAYOUT_BITTEWARTEN";
            this.btnBitteWartenAdd.UseVisualStyleBackColor = true;
            this.btnBitteWartenAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(6, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 21);
            this.label4.TabIndex = 46;
            this.label4.Text = "Login Hintergrundbild";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBitteWarten
            // 
            this.txtBitteWarten.Location = new System.Drawing.Point(136, 157);
            this.txtBitteWarten.Name = "txtBitteWarten";
            this.txtBitteWarten.ReadOnly = true;
            this.txtBitteWarten.Size = new System.Drawing.Size(158, 20);
            this.txtBitteWarten.TabIndex = 74;
            this.txtBitteWarten.TabStop = false;
            this.txtBitteWarten.Tag = "TXT_LAYOUT_BITTEWARTEN";
            // 
            // txtLogo
            // 
            this.txtLogo.HideSelection = false;
            this.txtLogo.Location = new System.Drawing.Point(136, 59);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.ReadOnly = true;
            this.txtLogo.Size = new System.Drawing.Size(158, 20);
            this.txtLogo.TabIndex = 47;
            this.txtLogo.TabStop = false;
            this.txtLogo.Tag = "TXT_LAYOUT_LOGO";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(6, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 21);
            this.label6.TabIndex = 73;
            this.label6.Text = "Logo Bitte warten";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAppIconDelete
            // 
            this.btnAppIconDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnAppIconDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAppIconDelete.Enabled = false;
            this.btnAppIconDelete.Location = new System.Drawing.Point(331, 22);
            this.btnAppIconDelete.Name = "btnAppIconDelete";
            this.btnAppIconDelete.Size = new System.Drawing.Size(25, 25);
            this.btnAppIconDelete.TabIndex = 170;
            this.btnAppIconDelete.Tag = "LAYOUT_APPICON";
            this.btnAppIconDelete.UseVisualStyleBackColor = true;
            this.btnAppIconDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // btnAppIconAdd
            // 
            this.btnAppIconAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnAppIconAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAppIconAdd.Enabled = false;
            this.btnAppIconAdd.Location = new System.Drawing.Point(300, 21);
            this.btnAppIconAdd.Name = "btnAppIconAdd";
            this.btnAppIconAdd.Size = new System.Drawing.Size(25, 26);
            this.btnAppIconAdd.TabIndex = 80;
            this.btnAppIconAdd.Tag = "LAYOUT_APPICON";
            this.btnAppIconAdd.UseVisualStyleBackColor = true;
            this.btnAppIconAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // txtLoginBack
            // 
            this.txtLoginBack.Location = new System.Drawing.Point(136, 124);
            this.txtLoginBack.Name = "txtLoginBack";
            this.txtLoginBack.ReadOnly = true;
            this.txtLoginBack.Size = new System.Drawing.Size(158, 20);
            this.txtLoginBack.TabIndex = 55;
            this.txtLoginBack.TabStop = false;
            this.txtLoginBack.Tag = "TXT_LAYOUT_LOGINBACKGROUND";
            // 
            // txtAppIcon
            // 
            this.txtAppIcon.Location = new System.Drawing.Point(136, 25);
            this.txtAppIcon.Name = "txtAppIcon";
            this.txtAppIcon.ReadOnly = true;
            this.txtAppIcon.Size = new System.Drawing.Size(158, 20);
            this.txtAppIcon.TabIndex = 70;
            this.txtAppIcon.TabStop = false;
            this.txtAppIcon.Tag = "TXT_LAYOUT_APPICON";
            // 
            // btnLogoAdd
            // 
            this.btnLogoAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnLogoAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogoAdd.Enabled = false;
            this.btnLogoAdd.Location = new System.Drawing.Point(300, 55);
            this.btnLogoAdd.Name = "btnLogoAdd";
            this.btnLogoAdd.Size = new System.Drawing.Size(25, 26);
            this.btnLogoAdd.TabIndex = 40;
            this.btnLogoAdd.Tag = "LAYOUT_LOGO";
            this.btnLogoAdd.UseVisualStyleBackColor = true;
            this.btnLogoAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(6, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 21);
            this.label3.TabIndex = 69;
            this.label3.Text = "Anwendungsicon";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLogoDelete
            // 
            this.btnLogoDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnLogoDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogoDelete.Enabled = false;
            this.btnLogoDelete.Location = new System.Drawing.Point(331, 56);
            this.btnLogoDelete.Name = "btnLogoDelete";
            this.btnLogoDelete.Size = new System.Drawing.Size(25, 25);
            this.btnLogoDelete.TabIndex = 130;
            this.btnLogoDelete.Tag = "LAYOUT_LOGO";
            this.btnLogoDelete.UseVisualStyleBackColor = true;
            this.btnLogoDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // btnLogInBackDelete
            // 
            this.btnLogInBackDelete.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.btnLogInBackDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogInBackDelete.Enabled = false;
            this.btnLogInBackDelete.Location = new System.Drawing.Point(331, 121);
            this.btnLogInBackDelete.Name = "btnLogInBackDelete";
            this.btnLogInBackDelete.Size = new System.Drawing.Size(25, 25);
            this.btnLogInBackDelete.TabIndex = 160;
            this.btnLogInBackDelete.Tag = "LAYOUT_LOGINBACKGROUND";
            this.btnLogInBackDelete.UseVisualStyleBackColor = true;
            this.btnLogInBackDelete.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // btnLogInBackAdd
            // 
            this.btnLogInBackAdd.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.btnLogInBackAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogInBackAdd.Enabled = false;
            this.btnLogInBackAdd.Location = new System.Drawing.Point(300, 120);
            this.btnLogInBackAdd.Name = "btnLogInBackAdd";
            this.btnLogInBackAdd.Size = new System.Drawing.Size(25, 26);
            this.btnLogInBackAdd.TabIndex = 70;
            this.btnLogInBackAdd.Tag = "LAYOUT_LOGINBACKGROUND";
            this.btnLogInBackAdd.UseVisualStyleBackColor = true;
            this.btnLogInBackAdd.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.txtFax);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtTelefon);
            this.groupBox1.Location = new System.Drawing.Point(9, 139);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 121);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Support";
            // 
            // lblEmail
            // 
            this.lblEmail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEmail.Location = new System.Drawing.Point(8, 25);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(61, 21);
            this.lblEmail.TabIndex = 67;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFax
            // 
            this.txtFax.Enabled = false;
            this.txtFax.Location = new System.Drawing.Point(75, 85);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(158, 20);
            this.txtFax.TabIndex = 120;
            this.txtFax.Tag = "TXT_LAYOUT_FAX";
            // 
            // txtEmail
            // 
            this.txtEmail.Enabled = false;
            this.txtEmail.Location = new System.Drawing.Point(75, 25);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(158, 20);
            this.txtEmail.TabIndex = 100;
            this.txtEmail.Tag = "TXT_LAYOUT_EMAIL";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(8, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 21);
            this.label8.TabIndex = 79;
            this.label8.Text = "Fax";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(8, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 21);
            this.label7.TabIndex = 77;
            this.label7.Text = "Telefon";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTelefon
            // 
            this.txtTelefon.Enabled = false;
            this.txtTelefon.Location = new System.Drawing.Point(75, 55);
            this.txtTelefon.Name = "txtTelefon";
            this.txtTelefon.Size = new System.Drawing.Size(158, 20);
            this.txtTelefon.TabIndex = 110;
            this.txtTelefon.Tag = "TXT_LAYOUT_TELEFON";
            // 
            // cbLayoutModus
            // 
            this.cbLayoutModus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayoutModus.FormattingEnabled = true;
            this.cbLayoutModus.Location = new System.Drawing.Point(136, 29);
            this.cbLayoutModus.Name = "cbLayoutModus";
            this.cbLayoutModus.Size = new System.Drawing.Size(121, 21);
            this.cbLayoutModus.TabIndex = 10;
            this.cbLayoutModus.SelectedIndexChanged += new System.EventHandler(this.cbLayoutModus_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(6, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 21);
            this.label5.TabIndex = 50;
            this.label5.Text = "Layout Modus";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Farbe
            // 
            this.lbl_Farbe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Farbe.ForeColor = System.Drawing.Color.Black;
            this.lbl_Farbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Farbe.Location = new System.Drawing.Point(6, 62);
            this.lbl_Farbe.Name = "lbl_Farbe";
            this.lbl_Farbe.Size = new System.Drawing.Size(124, 21);
            this.lbl_Farbe.TabIndex = 37;
            this.lbl_Farbe.Text = "Anwendungsfarbe";
            this.lbl_Farbe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbClearAnwendungsfarbe
            // 
            this.pbClearAnwendungsfarbe.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            this.pbClearAnwendungsfarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClearAnwendungsfarbe.Location = new System.Drawing.Point(136, 66);
            this.pbClearAnwendungsfarbe.Name = "pbClearAnwendungsfarbe";
            this.pbClearAnwendungsfarbe.Size = new System.Drawing.Size(20, 14);
            this.pbClearAnwendungsfarbe.TabIndex = 39;
            this.pbClearAnwendungsfarbe.TabStop = false;
            this.pbClearAnwendungsfarbe.Click += new System.EventHandler(this.pbClearAnwendungsfarbe_Click);
            // 
            // lnkAnwendungsfarbe
            // 
            this.lnkAnwendungsfarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnkAnwendungsfarbe.LinkColor = System.Drawing.Color.Blue;
            this.lnkAnwendungsfarbe.Location = new System.Drawing.Point(162, 66);
            this.lnkAnwendungsfarbe.Name = "lnkAnwendungsfarbe";
            this.lnkAnwendungsfarbe.Size = new System.Drawing.Size(185, 17);
            this.lnkAnwendungsfarbe.TabIndex = 20;
            this.lnkAnwendungsfarbe.TabStop = true;
            this.lnkAnwendungsfarbe.Text = "bitte wählen";
            this.lnkAnwendungsfarbe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAnwendungsfarbe_LinkClicked);
            // 
            // lbl_Name
            // 
            this.lbl_Name.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Name.ForeColor = System.Drawing.Color.Black;
            this.lbl_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Name.Location = new System.Drawing.Point(6, 97);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(124, 21);
            this.lbl_Name.TabIndex = 41;
            this.lbl_Name.Text = "Anwendungsname";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnwendungsname
            // 
            this.txtAnwendungsname.Enabled = false;
            this.txtAnwendungsname.Location = new System.Drawing.Point(136, 98);
            this.txtAnwendungsname.Name = "txtAnwendungsname";
            this.txtAnwendungsname.Size = new System.Drawing.Size(158, 20);
            this.txtAnwendungsname.TabIndex = 30;
            this.txtAnwendungsname.Tag = "TXT_LAYOUT_ANWENDUNGSNAME";
            // 
            // tpGMSC
            // 
            this.tpGMSC.Controls.Add(this.tsGSMC);
            this.tpGMSC.Controls.Add(this.pnlGMSC);
            this.tpGMSC.Location = new System.Drawing.Point(4, 22);
            this.tpGMSC.Name = "tpGMSC";
            this.tpGMSC.Size = new System.Drawing.Size(1289, 1374);
            this.tpGMSC.TabIndex = 4;
            this.tpGMSC.Text = "GMSC Störungen";
            this.tpGMSC.UseVisualStyleBackColor = true;
            // 
            // tsGSMC
            // 
            this.tsGSMC.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsGSMC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnGMSCSave});
            this.tsGSMC.Location = new System.Drawing.Point(0, 0);
            this.tsGSMC.Name = "tsGSMC";
            this.tsGSMC.Size = new System.Drawing.Size(1289, 25);
            this.tsGSMC.TabIndex = 14;
            this.tsGSMC.Text = "toolStrip3";
            // 
            // tsbtnGMSCSave
            // 
            this.tsbtnGMSCSave.Enabled = false;
            this.tsbtnGMSCSave.Image = global::ZenraVo.Properties.Resources.GlobalSave;
            this.tsbtnGMSCSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnGMSCSave.Name = "tsbtnGMSCSave";
            this.tsbtnGMSCSave.Size = new System.Drawing.Size(79, 22);
            this.tsbtnGMSCSave.Text = "Speichern";
            this.tsbtnGMSCSave.Click += new System.EventHandler(this.tsbtnGMSCSave_Click);
            // 
            // pnlGMSC
            // 
            this.pnlGMSC.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlGMSC.Controls.Add(this.hdfStoerungAnzeigen);
            this.pnlGMSC.Controls.Add(this.gbSichtbarFelder);
            this.pnlGMSC.Controls.Add(this.gbPflichtfeld);
            this.pnlGMSC.Controls.Add(this.gbSichtbarBereiche);
            this.pnlGMSC.Controls.Add(this.gbFunktionalitäten);
            this.pnlGMSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGMSC.Location = new System.Drawing.Point(0, 0);
            this.pnlGMSC.Name = "pnlGMSC";
            this.pnlGMSC.Size = new System.Drawing.Size(1289, 1374);
            this.pnlGMSC.TabIndex = 15;
            // 
            // hdfStoerungAnzeigen
            // 
            this.hdfStoerungAnzeigen.Anzahl_Zeilen = 1;
            this.hdfStoerungAnzeigen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfStoerungAnzeigen.AuswahlBoxSQL = null;
            this.hdfStoerungAnzeigen.AuswahlBoxSQLSpalteID = null;
            this.hdfStoerungAnzeigen.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfStoerungAnzeigen.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfStoerungAnzeigen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.hdfStoerungAnzeigen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfStoerungAnzeigen.Berechtigt = true;
            this.hdfStoerungAnzeigen.Bezeichnung = "Störungsbearbeitung aktivieren";
            this.hdfStoerungAnzeigen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfStoerungAnzeigen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfStoerungAnzeigen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfStoerungAnzeigen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfStoerungAnzeigen.DatenTyp = "BIT";
            this.hdfStoerungAnzeigen.Default = null;
            this.hdfStoerungAnzeigen.Editierbar = true;
            this.hdfStoerungAnzeigen.FeldDefinitionID = 0;
            this.hdfStoerungAnzeigen.Location = new System.Drawing.Point(15, 40);
            this.hdfStoerungAnzeigen.Maskiert = false;
            this.hdfStoerungAnzeigen.MaximaleBreite = false;
            this.hdfStoerungAnzeigen.MaxLength = 450;
            this.hdfStoerungAnzeigen.Name = "hdfStoerungAnzeigen";
            this.hdfStoerungAnzeigen.Pflichtfeld = false;
            this.hdfStoerungAnzeigen.Regel = null;
            this.hdfStoerungAnzeigen.RegelToolTip = null;
            this.hdfStoerungAnzeigen.Sichtbar = true;
            this.hdfStoerungAnzeigen.Size = new System.Drawing.Size(392, 24);
            this.hdfStoerungAnzeigen.Spaltenname = "";
            this.hdfStoerungAnzeigen.TabIndex = 27;
            this.hdfStoerungAnzeigen.Tag = "AB_FUNKTION_STOERUNG_AKTIV";
            this.hdfStoerungAnzeigen.Wert = null;
            this.hdfStoerungAnzeigen.WertID = null;
            this.hdfStoerungAnzeigen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hdfStoerungAnzeigen_HasChanged);
            // 
            // gbSichtbarFelder
            // 
            this.gbSichtbarFelder.Controls.Add(this.hdfZeigeExterneReferenz);
            this.gbSichtbarFelder.Controls.Add(this.hdfZeigeDringlichkeit);
            this.gbSichtbarFelder.Enabled = false;
            this.gbSichtbarFelder.Location = new System.Drawing.Point(15, 336);
            this.gbSichtbarFelder.Name = "gbSichtbarFelder";
            this.gbSichtbarFelder.Size = new System.Drawing.Size(446, 73);
            this.gbSichtbarFelder.TabIndex = 29;
            this.gbSichtbarFelder.TabStop = false;
            this.gbSichtbarFelder.Text = "Sichtbare Felder";
            // 
            // hdfZeigeExterneReferenz
            // 
            this.hdfZeigeExterneReferenz.Anzahl_Zeilen = 1;
            this.hdfZeigeExterneReferenz.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeExterneReferenz.AuswahlBoxSQL = null;
            this.hdfZeigeExterneReferenz.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeExterneReferenz.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeExterneReferenz.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeExterneReferenz.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.hdfZeigeExterneReferenz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeExterneReferenz.Berechtigt = true;
            this.hdfZeigeExterneReferenz.Bezeichnung = "Externe Referenz anzeigen";
            this.hdfZeigeExterneReferenz.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeExterneReferenz.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfZeigeExterneReferenz.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfZeigeExterneReferenz.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfZeigeExterneReferenz.DatenTyp = "BIT";
            this.hdfZeigeExterneReferenz.Default = null;
            this.hdfZeigeExterneReferenz.Editierbar = true;
            this.hdfZeigeExterneReferenz.FeldDefinitionID = 0;
            this.hdfZeigeExterneReferenz.Location = new System.Drawing.Point(12, 40);
            this.hdfZeigeExterneReferenz.Maskiert = false;
            this.hdfZeigeExterneReferenz.MaximaleBreite = false;
            this.hdfZeigeExterneReferenz.MaxLength = 450;
            this.hdfZeigeExterneReferenz.Name = "hdfZeigeExterneReferenz";
            this.hdfZeigeExterneReferenz.Pflichtfeld = false;
            this.hdfZeigeExterneReferenz.Regel = null;
            this.hdfZeigeExterneReferenz.RegelToolTip = null;
            this.hdfZeigeExterneReferenz.Sichtbar = true;
            this.hdfZeigeExterneReferenz.Size = new System.Drawing.Size(392, 24);
            this.hdfZeigeExterneReferenz.Spaltenname = "";
            this.hdfZeigeExterneReferenz.TabIndex = 20;
            this.hdfZeigeExterneReferenz.Tag = "AB_FELD_EXREF_ANZEIGEN";
            this.hdfZeigeExterneReferenz.Wert = null;
            this.hdfZeigeExterneReferenz.WertID = null;
            this.hdfZeigeExterneReferenz.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // hdfZeigeDringlichkeit
            // 
            this.hdfZeigeDringlichkeit.Anzahl_Zeilen = 1;
            this.hdfZeigeDringlichkeit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfZeigeDringlichkeit.AuswahlBoxSQL = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxSQLSpalteID = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfZeigeDringlichkeit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.hdfZeigeDringlichkeit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeDringlichkeit.Berechtigt = true;
            this.hdfZeigeDringlichkeit.Bezeichnung = "Dringlichkeit anzeigen";
            this.hdfZeigeDringlichkeit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfZeigeDringlichkeit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfZeigeDringlichkeit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfZeigeDringlichkeit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfZeigeDringlichkeit.DatenTyp = "BIT";
            this.hdfZeigeDringlichkeit.Default = null;
            this.hdfZeigeDringlichkeit.Editierbar = true;
            this.hdfZeigeDringlichkeit.FeldDefinitionID = 0;
            this.hdfZeigeDringlichkeit.Location = new System.Drawing.Point(12, 19);
            this.hdfZeigeDringlichkeit.Maskiert = false;
            this.hdfZeigeDringlichkeit.MaximaleBreite = false;
            this.hdfZeigeDringlichkeit.MaxLength = 450;
            this.hdfZeigeDringlichkeit.Name = "hdfZeigeDringlichkeit";
            this.hdfZeigeDringlichkeit.Pflichtfeld = false;
            this.hdfZeigeDringlichkeit.Regel = null;
            this.hdfZeigeDringlichkeit.RegelToolTip = null;
            this.hdfZeigeDringlichkeit.Sichtbar = true;
            this.hdfZeigeDringlichkeit.Size = new System.Drawing.Size(392, 24);
            this.hdfZeigeDringlichkeit.Spaltenname = "";
            this.hdfZeigeDringlichkeit.TabIndex = 19;
            this.hdfZeigeDringlichkeit.Tag = "AB_FELD_DRINGLICHKEIT_ANZEIGEN";
            this.hdfZeigeDringlichkeit.Wert = null;
            this.hdfZeigeDringlichkeit.WertID = null;
            this.hdfZeigeDringlichkeit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.StoerungHasChanged);
            // 
            // gbPflichtfeld
            // 
            this.gbPflichtfeld.Controls.Add(this.hdfPflichtBerichtsstatus);
            this.gbPflichtfeld.Controls.Add(this.hdfPflichtDurchzufuehrenAm);
            this.gbPflichtfeld.Controls.Add(this.hdfPflichtDurchzufuehrenVon);
            this.gbPflichtfeld.Controls.Add(this.hdfPflichtDringlichkeit);
            this.gbPflichtfeld.Location = new System.Drawing.Point(476, 298);
            this.gbPflichtfeld.Name = "gbPflichtfeld";
            this.gbPflichtfeld.Size = new System.Drawing.Size(446, 111);
            this.gbPflichtfeld.TabIndex = 28;
            this.gbPflichtfeld.TabStop = false;
            this.gbPflichtfeld.Text = "Pflichtfelder";
            // 
            // hdfPflichtBerichtsstatus
            // 
            this.hdfPflichtBerichtsstatus.Anzahl_Zeilen = 1;
            this.hdfPflichtBerichtsstatus.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPflichtBerichtsstatus.AuswahlBoxSQL = null;
            this.hdfPflichtBerichtsstatus.AuswahlBoxSQLSpalteID = null;
            this.hdfPflichtBerichtsstatus.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPflichtBerichtsstatus.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPflichtBerichtsstatus.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.hdfPflichtBerichtsstatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtBerichtsstatus.Berechtigt = true;
            this.hdfPflichtBerichtsstatus.Bezeichnung = "Berichtsstatus ist Pflichtfeld";
            this.hdfPflichtBerichtsstatus.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfPflichtBerichtsstatus.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfPflichtBerichtsstatus.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfPflichtBerichtsstatus.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfPflichtBerichtsstatus.DatenTyp = "BIT";
            this.hdfPflichtBerichtsstatus.Default = null;
            this.hdfPflichtBerichtsstatus.Editierbar = true;
            this.hdfPflichtBerichtsstatus.FeldDefinitionID = 0;
            this.hdfPflichtBerichtsstatus.Location = new System.Drawing.Point(12, 81);
            this.hdfPflichtBerichtsstatus.Maskiert = false;
            this.hdfPflichtBerichtsstatus.MaximaleBreite = false;
            this.hdfPflichtBerichtsstatus.MaxLength = 450;
            this.hdfPflichtBerichtsstatus.Name = "hdfPflichtBerichtsstatus";
            this.hdfPflichtBerichtsstatus.Pflichtfeld = false;
            this.hdfPflichtBerichtsstatus.Regel = null;
            this.hdfPflichtBerichtsstatus.RegelToolTip = null;
        }
        #endregion
    }
}
