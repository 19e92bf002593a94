namespace ZenraVo.Forms.Verwaltung2.Intern
{
    partial class ctrInterneFunktionen
    {
        private void InitializeComponentPart2()
        {

            button130.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button131
            // 
            this.button131.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button131.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button131.Enabled = false;
            this.button131.Location = new System.Drawing.Point(750, 108);
            this.button131.Name = "button131";
            this.button131.Size = new System.Drawing.Size(25, 25);
            this.button131.TabIndex = 160;
            this.button131.Tag = "LAYOUT_INTROLEFTHOVER";
            this.button131.UseVisualStyleBackColor = true;
            this.button131.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button132
            // 
            this.button132.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button132.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button132.Enabled = false;
            this.button132.Location = new System.Drawing.Point(719, 107);
            this.button132.Name = "button132";
            this.button132.Size = new System.Drawing.Size(25, 26);
            this.button132.TabIndex = 156;
            this.button132.Tag = "LAYOUT_INTROLEFTHOVER";
            this.button132.UseVisualStyleBackColor = true;
            this.button132.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // gbModule
            // 
            this.gbModule.Controls.Add(this.button151);
            this.gbModule.Controls.Add(this.label63);
            this.gbModule.Controls.Add(this.textBox51);
            this.gbModule.Controls.Add(this.button152);
            this.gbModule.Controls.Add(this.button153);
            this.gbModule.Controls.Add(this.button154);
            this.gbModule.Controls.Add(this.label64);
            this.gbModule.Controls.Add(this.button155);
            this.gbModule.Controls.Add(this.textBox52);
            this.gbModule.Controls.Add(this.button156);
            this.gbModule.Controls.Add(this.button115);
            this.gbModule.Controls.Add(this.label51);
            this.gbModule.Controls.Add(this.textBox39);
            this.gbModule.Controls.Add(this.button116);
            this.gbModule.Controls.Add(this.button117);
            this.gbModule.Controls.Add(this.button118);
            this.gbModule.Controls.Add(this.label52);
            this.gbModule.Controls.Add(this.button119);
            this.gbModule.Controls.Add(this.textBox40);
            this.gbModule.Controls.Add(this.button120);
            this.gbModule.Controls.Add(this.button121);
            this.gbModule.Controls.Add(this.label53);
            this.gbModule.Controls.Add(this.textBox41);
            this.gbModule.Controls.Add(this.button122);
            this.gbModule.Controls.Add(this.button123);
            this.gbModule.Controls.Add(this.button124);
            this.gbModule.Controls.Add(this.label54);
            this.gbModule.Controls.Add(this.button125);
            this.gbModule.Controls.Add(this.textBox42);
            this.gbModule.Controls.Add(this.button126);
            this.gbModule.Controls.Add(this.button103);
            this.gbModule.Controls.Add(this.label47);
            this.gbModule.Controls.Add(this.textBox35);
            this.gbModule.Controls.Add(this.button104);
            this.gbModule.Controls.Add(this.button105);
            this.gbModule.Controls.Add(this.button106);
            this.gbModule.Controls.Add(this.label48);
            this.gbModule.Controls.Add(this.button107);
            this.gbModule.Controls.Add(this.textBox36);
            this.gbModule.Controls.Add(this.button108);
            this.gbModule.Controls.Add(this.button109);
            this.gbModule.Controls.Add(this.label49);
            this.gbModule.Controls.Add(this.textBox37);
            this.gbModule.Controls.Add(this.button110);
            this.gbModule.Controls.Add(this.button111);
            this.gbModule.Controls.Add(this.button112);
            this.gbModule.Controls.Add(this.label50);
            this.gbModule.Controls.Add(this.button113);
            this.gbModule.Controls.Add(this.textBox38);
            this.gbModule.Controls.Add(this.button114);
            this.gbModule.Controls.Add(this.button91);
            this.gbModule.Controls.Add(this.label43);
            this.gbModule.Controls.Add(this.textBox31);
            this.gbModule.Controls.Add(this.button92);
            this.gbModule.Controls.Add(this.button93);
            this.gbModule.Controls.Add(this.button94);
            this.gbModule.Controls.Add(this.label44);
            this.gbModule.Controls.Add(this.button95);
            this.gbModule.Controls.Add(this.textBox32);
            this.gbModule.Controls.Add(this.button96);
            this.gbModule.Controls.Add(this.button97);
            this.gbModule.Controls.Add(this.label45);
            this.gbModule.Controls.Add(this.textBox33);
            this.gbModule.Controls.Add(this.button98);
            this.gbModule.Controls.Add(this.button99);
            this.gbModule.Controls.Add(this.button100);
            this.gbModule.Controls.Add(this.label46);
            this.gbModule.Controls.Add(this.button101);
            this.gbModule.Controls.Add(this.textBox34);
            this.gbModule.Controls.Add(this.button102);
            this.gbModule.Controls.Add(this.button79);
            this.gbModule.Controls.Add(this.label39);
            this.gbModule.Controls.Add(this.textBox27);
            this.gbModule.Controls.Add(this.button80);
            this.gbModule.Controls.Add(this.button81);
            this.gbModule.Controls.Add(this.button82);
            this.gbModule.Controls.Add(this.label40);
            this.gbModule.Controls.Add(this.button83);
            this.gbModule.Controls.Add(this.textBox28);
            this.gbModule.Controls.Add(this.button84);
            this.gbModule.Controls.Add(this.button85);
            this.gbModule.Controls.Add(this.label41);
            this.gbModule.Controls.Add(this.textBox29);
            this.gbModule.Controls.Add(this.button86);
            this.gbModule.Controls.Add(this.button87);
            this.gbModule.Controls.Add(this.button88);
            this.gbModule.Controls.Add(this.label42);
            this.gbModule.Controls.Add(this.button89);
            this.gbModule.Controls.Add(this.textBox30);
            this.gbModule.Controls.Add(this.button90);
            this.gbModule.Controls.Add(this.button55);
            this.gbModule.Controls.Add(this.label31);
            this.gbModule.Controls.Add(this.textBox19);
            this.gbModule.Controls.Add(this.button56);
            this.gbModule.Controls.Add(this.button57);
            this.gbModule.Controls.Add(this.button58);
            this.gbModule.Controls.Add(this.label32);
            this.gbModule.Controls.Add(this.button59);
            this.gbModule.Controls.Add(this.textBox20);
            this.gbModule.Controls.Add(this.button60);
            this.gbModule.Controls.Add(this.button61);
            this.gbModule.Controls.Add(this.label33);
            this.gbModule.Controls.Add(this.textBox21);
            this.gbModule.Controls.Add(this.button62);
            this.gbModule.Controls.Add(this.button63);
            this.gbModule.Controls.Add(this.button64);
            this.gbModule.Controls.Add(this.label34);
            this.gbModule.Controls.Add(this.button65);
            this.gbModule.Controls.Add(this.textBox22);
            this.gbModule.Controls.Add(this.button66);
            this.gbModule.Controls.Add(this.button67);
            this.gbModule.Controls.Add(this.label35);
            this.gbModule.Controls.Add(this.textBox23);
            this.gbModule.Controls.Add(this.button68);
            this.gbModule.Controls.Add(this.button69);
            this.gbModule.Controls.Add(this.button70);
            this.gbModule.Controls.Add(this.label36);
            this.gbModule.Controls.Add(this.button71);
            this.gbModule.Controls.Add(this.textBox24);
            this.gbModule.Controls.Add(this.button72);
            this.gbModule.Controls.Add(this.button73);
            this.gbModule.Controls.Add(this.label37);
            this.gbModule.Controls.Add(this.textBox25);
            this.gbModule.Controls.Add(this.button74);
            this.gbModule.Controls.Add(this.button75);
            this.gbModule.Controls.Add(this.button76);
            this.gbModule.Controls.Add(this.label38);
            this.gbModule.Controls.Add(this.button77);
            this.gbModule.Controls.Add(this.textBox26);
            this.gbModule.Controls.Add(this.button78);
            this.gbModule.Controls.Add(this.button31);
            this.gbModule.Controls.Add(this.label23);
            this.gbModule.Controls.Add(this.textBox11);
            this.gbModule.Controls.Add(this.button32);
            this.gbModule.Controls.Add(this.button33);
            this.gbModule.Controls.Add(this.button34);
            this.gbModule.Controls.Add(this.label24);
            this.gbModule.Controls.Add(this.button35);
            this.gbModule.Controls.Add(this.textBox12);
            this.gbModule.Controls.Add(this.button36);
            this.gbModule.Controls.Add(this.button37);
            this.gbModule.Controls.Add(this.label25);
            this.gbModule.Controls.Add(this.textBox13);
            this.gbModule.Controls.Add(this.button38);
            this.gbModule.Controls.Add(this.button39);
            this.gbModule.Controls.Add(this.button40);
            this.gbModule.Controls.Add(this.label26);
            this.gbModule.Controls.Add(this.button41);
            this.gbModule.Controls.Add(this.textBox14);
            this.gbModule.Controls.Add(this.button42);
            this.gbModule.Controls.Add(this.button43);
            this.gbModule.Controls.Add(this.label27);
            this.gbModule.Controls.Add(this.textBox15);
            this.gbModule.Controls.Add(this.button44);
            this.gbModule.Controls.Add(this.button45);
            this.gbModule.Controls.Add(this.button46);
            this.gbModule.Controls.Add(this.label28);
            this.gbModule.Controls.Add(this.button47);
            this.gbModule.Controls.Add(this.textBox16);
            this.gbModule.Controls.Add(this.button48);
            this.gbModule.Controls.Add(this.button49);
            this.gbModule.Controls.Add(this.label29);
            this.gbModule.Controls.Add(this.textBox17);
            this.gbModule.Controls.Add(this.button50);
            this.gbModule.Controls.Add(this.button51);
            this.gbModule.Controls.Add(this.button52);
            this.gbModule.Controls.Add(this.label30);
            this.gbModule.Controls.Add(this.button53);
            this.gbModule.Controls.Add(this.textBox18);
            this.gbModule.Controls.Add(this.button54);
            this.gbModule.Controls.Add(this.button13);
            this.gbModule.Controls.Add(this.label17);
            this.gbModule.Controls.Add(this.textBox5);
            this.gbModule.Controls.Add(this.button14);
            this.gbModule.Controls.Add(this.button15);
            this.gbModule.Controls.Add(this.button16);
            this.gbModule.Controls.Add(this.label18);
            this.gbModule.Controls.Add(this.button17);
            this.gbModule.Controls.Add(this.textBox6);
            this.gbModule.Controls.Add(this.button18);
            this.gbModule.Controls.Add(this.button19);
            this.gbModule.Controls.Add(this.label19);
            this.gbModule.Controls.Add(this.textBox7);
            this.gbModule.Controls.Add(this.button20);
            this.gbModule.Controls.Add(this.button21);
            this.gbModule.Controls.Add(this.button22);
            this.gbModule.Controls.Add(this.label20);
            this.gbModule.Controls.Add(this.button23);
            this.gbModule.Controls.Add(this.textBox8);
            this.gbModule.Controls.Add(this.button24);
            this.gbModule.Controls.Add(this.button25);
            this.gbModule.Controls.Add(this.label21);
            this.gbModule.Controls.Add(this.textBox9);
            this.gbModule.Controls.Add(this.button26);
            this.gbModule.Controls.Add(this.button27);
            this.gbModule.Controls.Add(this.button28);
            this.gbModule.Controls.Add(this.label22);
            this.gbModule.Controls.Add(this.button29);
            this.gbModule.Controls.Add(this.textBox10);
            this.gbModule.Controls.Add(this.button30);
            this.gbModule.Controls.Add(this.button7);
            this.gbModule.Controls.Add(this.label15);
            this.gbModule.Controls.Add(this.textBox3);
            this.gbModule.Controls.Add(this.button8);
            this.gbModule.Controls.Add(this.button9);
            this.gbModule.Controls.Add(this.button10);
            this.gbModule.Controls.Add(this.label16);
            this.gbModule.Controls.Add(this.button11);
            this.gbModule.Controls.Add(this.textBox4);
            this.gbModule.Controls.Add(this.button12);
            this.gbModule.Controls.Add(this.button1);
            this.gbModule.Controls.Add(this.label13);
            this.gbModule.Controls.Add(this.textBox1);
            this.gbModule.Controls.Add(this.button2);
            this.gbModule.Controls.Add(this.button3);
            this.gbModule.Controls.Add(this.button4);
            this.gbModule.Controls.Add(this.label14);
            this.gbModule.Controls.Add(this.button5);
            this.gbModule.Controls.Add(this.textBox2);
            this.gbModule.Controls.Add(this.button6);
            this.gbModule.Controls.Add(this.btnModObjekteHoverVorschau);
            this.gbModule.Controls.Add(this.label11);
            this.gbModule.Controls.Add(this.txtObjekteHover);
            this.gbModule.Controls.Add(this.btnModObjekteHoverAdd);
            this.gbModule.Controls.Add(this.btnModObjekteHoverDelete);
            this.gbModule.Controls.Add(this.btnModObjekteVorschau);
            this.gbModule.Controls.Add(this.label12);
            this.gbModule.Controls.Add(this.btnModObjekteDelete);
            this.gbModule.Controls.Add(this.txtObjekte);
            this.gbModule.Controls.Add(this.btnModObjekteAdd);
            this.gbModule.Controls.Add(this.btnModInventareHoverVorschau);
            this.gbModule.Controls.Add(this.label10);
            this.gbModule.Controls.Add(this.txtInventareHover);
            this.gbModule.Controls.Add(this.btnModInventareHoverAdd);
            this.gbModule.Controls.Add(this.btnModInventareHoverDelete);
            this.gbModule.Controls.Add(this.btnModInventareVorschau);
            this.gbModule.Controls.Add(this.label9);
            this.gbModule.Controls.Add(this.btnModInventareDelete);
            this.gbModule.Controls.Add(this.txtInventare);
            this.gbModule.Controls.Add(this.btnModInventareAdd);
            this.gbModule.Location = new System.Drawing.Point(9, 527);
            this.gbModule.Name = "gbModule";
            this.gbModule.Size = new System.Drawing.Size(875, 804);
            this.gbModule.TabIndex = 83;
            this.gbModule.TabStop = false;
            this.gbModule.Text = "Module";
            // 
            // button151
            // 
            this.button151.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button151.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button151.Location = new System.Drawing.Point(806, 773);
            this.button151.Name = "button151";
            this.button151.Size = new System.Drawing.Size(25, 26);
            this.button151.TabIndex = 419;
            this.button151.TabStop = false;
            this.button151.Tag = "LAYOUT_ModDateisucheHover";
            this.button151.UseVisualStyleBackColor = true;
            this.button151.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label63.Location = new System.Drawing.Point(433, 776);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(141, 21);
            this.label63.TabIndex = 416;
            this.label63.Text = "Dateisuche Hover";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox51
            // 
            this.textBox51.HideSelection = false;
            this.textBox51.Location = new System.Drawing.Point(580, 777);
            this.textBox51.Name = "textBox51";
            this.textBox51.ReadOnly = true;
            this.textBox51.Size = new System.Drawing.Size(158, 20);
            this.textBox51.TabIndex = 418;
            this.textBox51.TabStop = false;
            this.textBox51.Tag = "TXT_LAYOUT_ModDateisucheHover";
            // 
            // button152
            // 
            this.button152.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button152.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button152.Enabled = false;
            this.button152.Location = new System.Drawing.Point(744, 773);
            this.button152.Name = "button152";
            this.button152.Size = new System.Drawing.Size(25, 26);
            this.button152.TabIndex = 417;
            this.button152.Tag = "LAYOUT_ModDateisucheHover";
            this.button152.UseVisualStyleBackColor = true;
            this.button152.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button153
            // 
            this.button153.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button153.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button153.Enabled = false;
            this.button153.Location = new System.Drawing.Point(775, 774);
            this.button153.Name = "button153";
            this.button153.Size = new System.Drawing.Size(25, 25);
            this.button153.TabIndex = 420;
            this.button153.Tag = "LAYOUT_ModDateisucheHover";
            this.button153.UseVisualStyleBackColor = true;
            this.button153.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button154
            // 
            this.button154.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button154.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button154.Location = new System.Drawing.Point(362, 771);
            this.button154.Name = "button154";
            this.button154.Size = new System.Drawing.Size(25, 26);
            this.button154.TabIndex = 414;
            this.button154.TabStop = false;
            this.button154.Tag = "LAYOUT_ModDateisuche";
            this.button154.UseVisualStyleBackColor = true;
            this.button154.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label64.Location = new System.Drawing.Point(6, 774);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(124, 21);
            this.label64.TabIndex = 411;
            this.label64.Text = "Dateisuche";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button155
            // 
            this.button155.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button155.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button155.Enabled = false;
            this.button155.Location = new System.Drawing.Point(331, 772);
            this.button155.Name = "button155";
            this.button155.Size = new System.Drawing.Size(25, 25);
            this.button155.TabIndex = 415;
            this.button155.Tag = "LAYOUT_ModDateisuche";
            this.button155.UseVisualStyleBackColor = true;
            this.button155.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox52
            // 
            this.textBox52.HideSelection = false;
            this.textBox52.Location = new System.Drawing.Point(136, 775);
            this.textBox52.Name = "textBox52";
            this.textBox52.ReadOnly = true;
            this.textBox52.Size = new System.Drawing.Size(158, 20);
            this.textBox52.TabIndex = 413;
            this.textBox52.TabStop = false;
            this.textBox52.Tag = "TXT_LAYOUT_ModDateisuche";
            // 
            // button156
            // 
            this.button156.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button156.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button156.Enabled = false;
            this.button156.Location = new System.Drawing.Point(300, 771);
            this.button156.Name = "button156";
            this.button156.Size = new System.Drawing.Size(25, 26);
            this.button156.TabIndex = 412;
            this.button156.Tag = "LAYOUT_ModDateisuche";
            this.button156.UseVisualStyleBackColor = true;
            this.button156.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button115
            // 
            this.button115.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button115.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button115.Location = new System.Drawing.Point(806, 741);
            this.button115.Name = "button115";
            this.button115.Size = new System.Drawing.Size(25, 26);
            this.button115.TabIndex = 409;
            this.button115.TabStop = false;
            this.button115.Tag = "LAYOUT_ModWacheHover";
            this.button115.UseVisualStyleBackColor = true;
            this.button115.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label51.ForeColor = System.Drawing.Color.Black;
            this.label51.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label51.Location = new System.Drawing.Point(433, 744);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(141, 21);
            this.label51.TabIndex = 406;
            this.label51.Text = "Wache Hover";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox39
            // 
            this.textBox39.HideSelection = false;
            this.textBox39.Location = new System.Drawing.Point(580, 745);
            this.textBox39.Name = "textBox39";
            this.textBox39.ReadOnly = true;
            this.textBox39.Size = new System.Drawing.Size(158, 20);
            this.textBox39.TabIndex = 408;
            this.textBox39.TabStop = false;
            this.textBox39.Tag = "TXT_LAYOUT_ModWacheHover";
            // 
            // button116
            // 
            this.button116.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button116.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button116.Enabled = false;
            this.button116.Location = new System.Drawing.Point(744, 741);
            this.button116.Name = "button116";
            this.button116.Size = new System.Drawing.Size(25, 26);
            this.button116.TabIndex = 407;
            this.button116.Tag = "LAYOUT_ModWacheHover";
            this.button116.UseVisualStyleBackColor = true;
            this.button116.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button117
            // 
            this.button117.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button117.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button117.Enabled = false;
            this.button117.Location = new System.Drawing.Point(775, 742);
            this.button117.Name = "button117";
            this.button117.Size = new System.Drawing.Size(25, 25);
            this.button117.TabIndex = 410;
            this.button117.Tag = "LAYOUT_ModWacheHover";
            this.button117.UseVisualStyleBackColor = true;
            this.button117.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button118
            // 
            this.button118.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button118.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button118.Location = new System.Drawing.Point(362, 739);
            this.button118.Name = "button118";
            this.button118.Size = new System.Drawing.Size(25, 26);
            this.button118.TabIndex = 404;
            this.button118.TabStop = false;
            this.button118.Tag = "LAYOUT_ModWache";
            this.button118.UseVisualStyleBackColor = true;
            this.button118.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label52.Location = new System.Drawing.Point(6, 742);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(124, 21);
            this.label52.TabIndex = 401;
            this.label52.Text = "Wache";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button119
            // 
            this.button119.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button119.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button119.Enabled = false;
            this.button119.Location = new System.Drawing.Point(331, 740);
            this.button119.Name = "button119";
            this.button119.Size = new System.Drawing.Size(25, 25);
            this.button119.TabIndex = 405;
            this.button119.Tag = "LAYOUT_ModWache";
            this.button119.UseVisualStyleBackColor = true;
            this.button119.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox40
            // 
            this.textBox40.HideSelection = false;
            this.textBox40.Location = new System.Drawing.Point(136, 743);
            this.textBox40.Name = "textBox40";
            this.textBox40.ReadOnly = true;
            this.textBox40.Size = new System.Drawing.Size(158, 20);
            this.textBox40.TabIndex = 403;
            this.textBox40.TabStop = false;
            this.textBox40.Tag = "TXT_LAYOUT_ModWache";
            // 
            // button120
            // 
            this.button120.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button120.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button120.Enabled = false;
            this.button120.Location = new System.Drawing.Point(300, 739);
            this.button120.Name = "button120";
            this.button120.Size = new System.Drawing.Size(25, 26);
            this.button120.TabIndex = 402;
            this.button120.Tag = "LAYOUT_ModWache";
            this.button120.UseVisualStyleBackColor = true;
            this.button120.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button121
            // 
            this.button121.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button121.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button121.Location = new System.Drawing.Point(806, 708);
            this.button121.Name = "button121";
            this.button121.Size = new System.Drawing.Size(25, 26);
            this.button121.TabIndex = 399;
            this.button121.TabStop = false;
            this.button121.Tag = "LAYOUT_ModBrandschutzHover";
            this.button121.UseVisualStyleBackColor = true;
            this.button121.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label53.ForeColor = System.Drawing.Color.Black;
            this.label53.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label53.Location = new System.Drawing.Point(433, 711);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(124, 21);
            this.label53.TabIndex = 396;
            this.label53.Text = "Brandschutz Hover";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox41
            // 
            this.textBox41.HideSelection = false;
            this.textBox41.Location = new System.Drawing.Point(580, 712);
            this.textBox41.Name = "textBox41";
            this.textBox41.ReadOnly = true;
            this.textBox41.Size = new System.Drawing.Size(158, 20);
            this.textBox41.TabIndex = 398;
            this.textBox41.TabStop = false;
            this.textBox41.Tag = "TXT_LAYOUT_ModBrandschutzHover";
            // 
            // button122
            // 
            this.button122.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button122.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button122.Enabled = false;
            this.button122.Location = new System.Drawing.Point(744, 708);
            this.button122.Name = "button122";
            this.button122.Size = new System.Drawing.Size(25, 26);
            this.button122.TabIndex = 397;
            this.button122.Tag = "LAYOUT_ModBrandschutzHover";
            this.button122.UseVisualStyleBackColor = true;
            this.button122.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button123
            // 
            this.button123.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button123.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button123.Enabled = false;
            this.button123.Location = new System.Drawing.Point(775, 709);
            this.button123.Name = "button123";
            this.button123.Size = new System.Drawing.Size(25, 25);
            this.button123.TabIndex = 400;
            this.button123.Tag = "LAYOUT_ModBrandschutzHover";
            this.button123.UseVisualStyleBackColor = true;
            this.button123.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button124
            // 
            this.button124.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button124.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button124.Location = new System.Drawing.Point(362, 706);
            this.button124.Name = "button124";
            this.button124.Size = new System.Drawing.Size(25, 26);
            this.button124.TabIndex = 394;
            this.button124.TabStop = false;
            this.button124.Tag = "LAYOUT_ModBrandschutz";
            this.button124.UseVisualStyleBackColor = true;
            this.button124.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label54.Location = new System.Drawing.Point(6, 709);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(124, 21);
            this.label54.TabIndex = 391;
            this.label54.Text = "Brandschutz";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button125
            // 
            this.button125.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button125.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button125.Enabled = false;
            this.button125.Location = new System.Drawing.Point(331, 707);
            this.button125.Name = "button125";
            this.button125.Size = new System.Drawing.Size(25, 25);
            this.button125.TabIndex = 395;
            this.button125.Tag = "LAYOUT_ModBrandschutz";
            this.button125.UseVisualStyleBackColor = true;
            this.button125.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox42
            // 
            this.textBox42.HideSelection = false;
            this.textBox42.Location = new System.Drawing.Point(136, 710);
            this.textBox42.Name = "textBox42";
            this.textBox42.ReadOnly = true;
            this.textBox42.Size = new System.Drawing.Size(158, 20);
            this.textBox42.TabIndex = 393;
            this.textBox42.TabStop = false;
            this.textBox42.Tag = "TXT_LAYOUT_ModBrandschutz";
            // 
            // button126
            // 
            this.button126.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button126.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button126.Enabled = false;
            this.button126.Location = new System.Drawing.Point(300, 706);
            this.button126.Name = "button126";
            this.button126.Size = new System.Drawing.Size(25, 26);
            this.button126.TabIndex = 392;
            this.button126.Tag = "LAYOUT_ModBrandschutz";
            this.button126.UseVisualStyleBackColor = true;
            this.button126.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button103
            // 
            this.button103.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button103.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button103.Location = new System.Drawing.Point(806, 677);
            this.button103.Name = "button103";
            this.button103.Size = new System.Drawing.Size(25, 26);
            this.button103.TabIndex = 389;
            this.button103.TabStop = false;
            this.button103.Tag = "LAYOUT_ModStandortwechselHover";
            this.button103.UseVisualStyleBackColor = true;
            this.button103.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label47.Location = new System.Drawing.Point(433, 680);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(141, 21);
            this.label47.TabIndex = 386;
            this.label47.Text = "Standortwechsel Hover";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox35
            // 
            this.textBox35.HideSelection = false;
            this.textBox35.Location = new System.Drawing.Point(580, 681);
            this.textBox35.Name = "textBox35";
            this.textBox35.ReadOnly = true;
            this.textBox35.Size = new System.Drawing.Size(158, 20);
            this.textBox35.TabIndex = 388;
            this.textBox35.TabStop = false;
            this.textBox35.Tag = "TXT_LAYOUT_ModStandortwechselHover";
            // 
            // button104
            // 
            this.button104.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button104.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button104.Enabled = false;
            this.button104.Location = new System.Drawing.Point(744, 677);
            this.button104.Name = "button104";
            this.button104.Size = new System.Drawing.Size(25, 26);
            this.button104.TabIndex = 387;
            this.button104.Tag = "LAYOUT_ModStandortwechselHover";
            this.button104.UseVisualStyleBackColor = true;
            this.button104.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button105
            // 
            this.button105.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button105.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button105.Enabled = false;
            this.button105.Location = new System.Drawing.Point(775, 678);
            this.button105.Name = "button105";
            this.button105.Size = new System.Drawing.Size(25, 25);
            this.button105.TabIndex = 390;
            this.button105.Tag = "LAYOUT_ModStandortwechselHover";
            this.button105.UseVisualStyleBackColor = true;
            this.button105.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button106
            // 
            this.button106.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button106.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button106.Location = new System.Drawing.Point(362, 675);
            this.button106.Name = "button106";
            this.button106.Size = new System.Drawing.Size(25, 26);
            this.button106.TabIndex = 384;
            this.button106.TabStop = false;
            this.button106.Tag = "LAYOUT_ModStandortwechsel";
            this.button106.UseVisualStyleBackColor = true;
            this.button106.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label48.Location = new System.Drawing.Point(6, 678);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(124, 21);
            this.label48.TabIndex = 381;
            this.label48.Text = "Standortwechsel";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button107
            // 
            this.button107.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button107.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button107.Enabled = false;
            this.button107.Location = new System.Drawing.Point(331, 676);
            this.button107.Name = "button107";
            this.button107.Size = new System.Drawing.Size(25, 25);
            this.button107.TabIndex = 385;
            this.button107.Tag = "LAYOUT_ModStandortwechsel";
            this.button107.UseVisualStyleBackColor = true;
            this.button107.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox36
            // 
            this.textBox36.HideSelection = false;
            this.textBox36.Location = new System.Drawing.Point(136, 679);
            this.textBox36.Name = "textBox36";
            this.textBox36.ReadOnly = true;
            this.textBox36.Size = new System.Drawing.Size(158, 20);
            this.textBox36.TabIndex = 383;
            this.textBox36.TabStop = false;
            this.textBox36.Tag = "TXT_LAYOUT_ModStandortwechsel";
            // 
            // button108
            // 
            this.button108.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button108.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button108.Enabled = false;
            this.button108.Location = new System.Drawing.Point(300, 675);
            this.button108.Name = "button108";
            this.button108.Size = new System.Drawing.Size(25, 26);
            this.button108.TabIndex = 382;
            this.button108.Tag = "LAYOUT_ModStandortwechsel";
            this.button108.UseVisualStyleBackColor = true;
            this.button108.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button109
            // 
            this.button109.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button109.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button109.Location = new System.Drawing.Point(806, 644);
            this.button109.Name = "button109";
            this.button109.Size = new System.Drawing.Size(25, 26);
            this.button109.TabIndex = 379;
            this.button109.TabStop = false;
            this.button109.Tag = "LAYOUT_ModSchulungsmaterialHover";
            this.button109.UseVisualStyleBackColor = true;
            this.button109.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label49.Location = new System.Drawing.Point(433, 647);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(124, 21);
            this.label49.TabIndex = 376;
            this.label49.Text = "Schulungsmaterial Hover";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox37
            // 
            this.textBox37.HideSelection = false;
            this.textBox37.Location = new System.Drawing.Point(580, 648);
            this.textBox37.Name = "textBox37";
            this.textBox37.ReadOnly = true;
            this.textBox37.Size = new System.Drawing.Size(158, 20);
            this.textBox37.TabIndex = 378;
            this.textBox37.TabStop = false;
            this.textBox37.Tag = "TXT_LAYOUT_ModSchulungsmaterialHover";
            // 
            // button110
            // 
            this.button110.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button110.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button110.Enabled = false;
            this.button110.Location = new System.Drawing.Point(744, 644);
            this.button110.Name = "button110";
            this.button110.Size = new System.Drawing.Size(25, 26);
            this.button110.TabIndex = 377;
            this.button110.Tag = "LAYOUT_ModSchulungsmaterialHover";
            this.button110.UseVisualStyleBackColor = true;
            this.button110.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button111
            // 
            this.button111.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button111.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button111.Enabled = false;
            this.button111.Location = new System.Drawing.Point(775, 645);
            this.button111.Name = "button111";
            this.button111.Size = new System.Drawing.Size(25, 25);
            this.button111.TabIndex = 380;
            this.button111.Tag = "LAYOUT_ModSchulungsmaterialHover";
            this.button111.UseVisualStyleBackColor = true;
            this.button111.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button112
            // 
            this.button112.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button112.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button112.Location = new System.Drawing.Point(362, 642);
            this.button112.Name = "button112";
            this.button112.Size = new System.Drawing.Size(25, 26);
            this.button112.TabIndex = 374;
            this.button112.TabStop = false;
            this.button112.Tag = "LAYOUT_ModSchulungsmaterial";
            this.button112.UseVisualStyleBackColor = true;
            this.button112.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label50.Location = new System.Drawing.Point(6, 645);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(124, 21);
            this.label50.TabIndex = 371;
            this.label50.Text = "Schulungsmaterial";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button113
            // 
            this.button113.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button113.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button113.Enabled = false;
            this.button113.Location = new System.Drawing.Point(331, 643);
            this.button113.Name = "button113";
            this.button113.Size = new System.Drawing.Size(25, 25);
            this.button113.TabIndex = 375;
            this.button113.Tag = "LAYOUT_ModSchulungsmaterial";
            this.button113.UseVisualStyleBackColor = true;
            this.button113.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox38
            // 
            this.textBox38.HideSelection = false;
            this.textBox38.Location = new System.Drawing.Point(136, 646);
            this.textBox38.Name = "textBox38";
            this.textBox38.ReadOnly = true;
            this.textBox38.Size = new System.Drawing.Size(158, 20);
            this.textBox38.TabIndex = 373;
            this.textBox38.TabStop = false;
            this.textBox38.Tag = "TXT_LAYOUT_ModSchulungsmaterial";
            // 
            // button114
            // 
            this.button114.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button114.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button114.Enabled = false;
            this.button114.Location = new System.Drawing.Point(300, 642);
            this.button114.Name = "button114";
            this.button114.Size = new System.Drawing.Size(25, 26);
            this.button114.TabIndex = 372;
            this.button114.Tag = "LAYOUT_ModSchulungsmaterial";
            this.button114.UseVisualStyleBackColor = true;
            this.button114.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button91
            // 
            this.button91.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button91.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button91.Location = new System.Drawing.Point(806, 612);
            this.button91.Name = "button91";
            this.button91.Size = new System.Drawing.Size(25, 26);
            this.button91.TabIndex = 369;
            this.button91.TabStop = false;
            this.button91.Tag = "LAYOUT_SchluesselverwaltungHover";
            this.button91.UseVisualStyleBackColor = true;
            this.button91.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(433, 615);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(141, 21);
            this.label43.TabIndex = 366;
            this.label43.Text = "Schlüsselverwaltung Hover";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox31
            // 
            this.textBox31.HideSelection = false;
            this.textBox31.Location = new System.Drawing.Point(580, 616);
            this.textBox31.Name = "textBox31";
            this.textBox31.ReadOnly = true;
            this.textBox31.Size = new System.Drawing.Size(158, 20);
            this.textBox31.TabIndex = 368;
            this.textBox31.TabStop = false;
            this.textBox31.Tag = "TXT_LAYOUT_SchluesselverwaltungHover";
            // 
            // button92
            // 
            this.button92.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button92.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button92.Enabled = false;
            this.button92.Location = new System.Drawing.Point(744, 612);
            this.button92.Name = "button92";
            this.button92.Size = new System.Drawing.Size(25, 26);
            this.button92.TabIndex = 367;
            this.button92.Tag = "LAYOUT_SchluesselverwaltungHover";
            this.button92.UseVisualStyleBackColor = true;
            this.button92.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button93
            // 
            this.button93.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button93.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button93.Enabled = false;
            this.button93.Location = new System.Drawing.Point(775, 613);
            this.button93.Name = "button93";
            this.button93.Size = new System.Drawing.Size(25, 25);
            this.button93.TabIndex = 370;
            this.button93.Tag = "LAYOUT_SchluesselverwaltungHover";
            this.button93.UseVisualStyleBackColor = true;
            this.button93.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button94
            // 
            this.button94.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button94.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button94.Location = new System.Drawing.Point(362, 610);
            this.button94.Name = "button94";
            this.button94.Size = new System.Drawing.Size(25, 26);
            this.button94.TabIndex = 364;
            this.button94.TabStop = false;
            this.button94.Tag = "LAYOUT_Schluesselverwaltung";
            this.button94.UseVisualStyleBackColor = true;
            this.button94.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label44.Location = new System.Drawing.Point(6, 613);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(124, 21);
            this.label44.TabIndex = 361;
            this.label44.Text = "Schlüsselverwaltung";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button95
            // 
            this.button95.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button95.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button95.Enabled = false;
            this.button95.Location = new System.Drawing.Point(331, 611);
            this.button95.Name = "button95";
            this.button95.Size = new System.Drawing.Size(25, 25);
            this.button95.TabIndex = 365;
            this.button95.Tag = "LAYOUT_Schluesselverwaltung";
            this.button95.UseVisualStyleBackColor = true;
            this.button95.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox32
            // 
            this.textBox32.HideSelection = false;
            this.textBox32.Location = new System.Drawing.Point(136, 614);
            this.textBox32.Name = "textBox32";
            this.textBox32.ReadOnly = true;
            this.textBox32.Size = new System.Drawing.Size(158, 20);
            this.textBox32.TabIndex = 363;
            this.textBox32.TabStop = false;
            this.textBox32.Tag = "TXT_LAYOUT_Schluesselverwaltung";
            // 
            // button96
            // 
            this.button96.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button96.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button96.Enabled = false;
            this.button96.Location = new System.Drawing.Point(300, 610);
            this.button96.Name = "button96";
            this.button96.Size = new System.Drawing.Size(25, 26);
            this.button96.TabIndex = 362;
            this.button96.Tag = "LAYOUT_Schluesselverwaltung";
            this.button96.UseVisualStyleBackColor = true;
            this.button96.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button97
            // 
            this.button97.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button97.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button97.Location = new System.Drawing.Point(806, 579);
            this.button97.Name = "button97";
            this.button97.Size = new System.Drawing.Size(25, 26);
            this.button97.TabIndex = 359;
            this.button97.TabStop = false;
            this.button97.Tag = "LAYOUT_ModPruefimporterHover";
            this.button97.UseVisualStyleBackColor = true;
            this.button97.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(433, 582);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(124, 21);
            this.label45.TabIndex = 356;
            this.label45.Text = "Prüfimporter Hover";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox33
            // 
            this.textBox33.HideSelection = false;
            this.textBox33.Location = new System.Drawing.Point(580, 583);
            this.textBox33.Name = "textBox33";
            this.textBox33.ReadOnly = true;
            this.textBox33.Size = new System.Drawing.Size(158, 20);
            this.textBox33.TabIndex = 358;
            this.textBox33.TabStop = false;
            this.textBox33.Tag = "TXT_LAYOUT_ModPruefimporterHover";
            // 
            // button98
            // 
            this.button98.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button98.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button98.Enabled = false;
            this.button98.Location = new System.Drawing.Point(744, 579);
            this.button98.Name = "button98";
            this.button98.Size = new System.Drawing.Size(25, 26);
            this.button98.TabIndex = 357;
            this.button98.Tag = "LAYOUT_ModPruefimporterHover";
            this.button98.UseVisualStyleBackColor = true;
            this.button98.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button99
            // 
            this.button99.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button99.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button99.Enabled = false;
            this.button99.Location = new System.Drawing.Point(775, 580);
            this.button99.Name = "button99";
            this.button99.Size = new System.Drawing.Size(25, 25);
            this.button99.TabIndex = 360;
            this.button99.Tag = "LAYOUT_ModPruefimporterHover";
            this.button99.UseVisualStyleBackColor = true;
            this.button99.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button100
            // 
            this.button100.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button100.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button100.Location = new System.Drawing.Point(362, 577);
            this.button100.Name = "button100";
            this.button100.Size = new System.Drawing.Size(25, 26);
            this.button100.TabIndex = 354;
            this.button100.TabStop = false;
            this.button100.Tag = "LAYOUT_ModPruefimporter";
            this.button100.UseVisualStyleBackColor = true;
            this.button100.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(6, 580);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(124, 21);
            this.label46.TabIndex = 351;
            this.label46.Text = "Prüfimporter";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button101
            // 
            this.button101.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button101.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button101.Enabled = false;
            this.button101.Location = new System.Drawing.Point(331, 578);
            this.button101.Name = "button101";
            this.button101.Size = new System.Drawing.Size(25, 25);
            this.button101.TabIndex = 355;
            this.button101.Tag = "LAYOUT_ModPruefimporter";
            this.button101.UseVisualStyleBackColor = true;
            this.button101.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox34
            // 
            this.textBox34.HideSelection = false;
            this.textBox34.Location = new System.Drawing.Point(136, 581);
            this.textBox34.Name = "textBox34";
            this.textBox34.ReadOnly = true;
            this.textBox34.Size = new System.Drawing.Size(158, 20);
            this.textBox34.TabIndex = 353;
            this.textBox34.TabStop = false;
            this.textBox34.Tag = "TXT_LAYOUT_ModPruefimporter";
            // 
            // button102
            // 
            this.button102.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button102.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button102.Enabled = false;
            this.button102.Location = new System.Drawing.Point(300, 577);
            this.button102.Name = "button102";
            this.button102.Size = new System.Drawing.Size(25, 26);
            this.button102.TabIndex = 352;
            this.button102.Tag = "LAYOUT_ModPruefimporter";
            this.button102.UseVisualStyleBackColor = true;
            this.button102.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button79
            // 
            this.button79.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button79.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button79.Location = new System.Drawing.Point(806, 546);
            this.button79.Name = "button79";
            this.button79.Size = new System.Drawing.Size(25, 26);
            this.button79.TabIndex = 349;
            this.button79.TabStop = false;
            this.button79.Tag = "LAYOUT_ModPruefungenHover";
            this.button79.UseVisualStyleBackColor = true;
            this.button79.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label39.Location = new System.Drawing.Point(433, 549);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(141, 21);
            this.label39.TabIndex = 346;
            this.label39.Text = "Prüftermine Hover";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox27
            // 
            this.textBox27.HideSelection = false;
            this.textBox27.Location = new System.Drawing.Point(580, 550);
            this.textBox27.Name = "textBox27";
            this.textBox27.ReadOnly = true;
            this.textBox27.Size = new System.Drawing.Size(158, 20);
            this.textBox27.TabIndex = 348;
            this.textBox27.TabStop = false;
            this.textBox27.Tag = "TXT_LAYOUT_ModPruefungenHover";
            // 
            // button80
            // 
            this.button80.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button80.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button80.Enabled = false;
            this.button80.Location = new System.Drawing.Point(744, 546);
            this.button80.Name = "button80";
            this.button80.Size = new System.Drawing.Size(25, 26);
            this.button80.TabIndex = 347;
            this.button80.Tag = "LAYOUT_ModPruefungenHover";
            this.button80.UseVisualStyleBackColor = true;
            this.button80.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button81
            // 
            this.button81.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button81.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button81.Enabled = false;
            this.button81.Location = new System.Drawing.Point(775, 547);
            this.button81.Name = "button81";
            this.button81.Size = new System.Drawing.Size(25, 25);
            this.button81.TabIndex = 350;
            this.button81.Tag = "LAYOUT_ModPruefungenHover";
            this.button81.UseVisualStyleBackColor = true;
            this.button81.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button82
            // 
            this.button82.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button82.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button82.Location = new System.Drawing.Point(362, 544);
            this.button82.Name = "button82";
            this.button82.Size = new System.Drawing.Size(25, 26);
            this.button82.TabIndex = 344;
            this.button82.TabStop = false;
            this.button82.Tag = "LAYOUT_ModPruefungen";
            this.button82.UseVisualStyleBackColor = true;
            this.button82.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label40.Location = new System.Drawing.Point(6, 547);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(124, 21);
            this.label40.TabIndex = 341;
            this.label40.Text = "Prüftermine";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button83
            // 
            this.button83.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button83.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button83.Enabled = false;
            this.button83.Location = new System.Drawing.Point(331, 545);
            this.button83.Name = "button83";
            this.button83.Size = new System.Drawing.Size(25, 25);
            this.button83.TabIndex = 345;
            this.button83.Tag = "LAYOUT_ModPruefungen";
            this.button83.UseVisualStyleBackColor = true;
            this.button83.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox28
            // 
            this.textBox28.HideSelection = false;
            this.textBox28.Location = new System.Drawing.Point(136, 548);
            this.textBox28.Name = "textBox28";
            this.textBox28.ReadOnly = true;
            this.textBox28.Size = new System.Drawing.Size(158, 20);
            this.textBox28.TabIndex = 343;
            this.textBox28.TabStop = false;
            this.textBox28.Tag = "TXT_LAYOUT_ModPruefungen";
            // 
            // button84
            // 
            this.button84.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button84.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button84.Enabled = false;
            this.button84.Location = new System.Drawing.Point(300, 544);
            this.button84.Name = "button84";
            this.button84.Size = new System.Drawing.Size(25, 26);
            this.button84.TabIndex = 342;
            this.button84.Tag = "LAYOUT_ModPruefungen";
            this.button84.UseVisualStyleBackColor = true;
            this.button84.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button85
            // 
            this.button85.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button85.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button85.Location = new System.Drawing.Point(806, 513);
            this.button85.Name = "button85";
            this.button85.Size = new System.Drawing.Size(25, 26);
            this.button85.TabIndex = 339;
            this.button85.TabStop = false;
            this.button85.Tag = "LAYOUT_ModPlanstellenHover";
        
        }
    }
}
