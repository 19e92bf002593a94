namespace ZenraVo.Forms.Verwaltung2.Intern
{
    partial class ctrInterneFunktionen
    {
        private void InitializeComponentPart3()
        {
            this.button85.UseVisualStyleBackColor = true;
            this.button85.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label41.Location = new System.Drawing.Point(433, 516);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(124, 21);
            this.label41.TabIndex = 336;
            this.label41.Text = "Planstellen Hover";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox29
            // 
            this.textBox29.HideSelection = false;
            this.textBox29.Location = new System.Drawing.Point(580, 517);
            this.textBox29.Name = "textBox29";
            this.textBox29.ReadOnly = true;
            this.textBox29.Size = new System.Drawing.Size(158, 20);
            this.textBox29.TabIndex = 338;
            this.textBox29.TabStop = false;
            this.textBox29.Tag = "TXT_LAYOUT_ModPlanstellenHover";
            // 
            // button86
            // 
            this.button86.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button86.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button86.Enabled = false;
            this.button86.Location = new System.Drawing.Point(744, 513);
            this.button86.Name = "button86";
            this.button86.Size = new System.Drawing.Size(25, 26);
            this.button86.TabIndex = 337;
            this.button86.Tag = "LAYOUT_ModPlanstellenHover";
            this.button86.UseVisualStyleBackColor = true;
            this.button86.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button87
            // 
            this.button87.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button87.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button87.Enabled = false;
            this.button87.Location = new System.Drawing.Point(775, 514);
            this.button87.Name = "button87";
            this.button87.Size = new System.Drawing.Size(25, 25);
            this.button87.TabIndex = 340;
            this.button87.Tag = "LAYOUT_ModPlanstellenHover";
            this.button87.UseVisualStyleBackColor = true;
            this.button87.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button88
            // 
            this.button88.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button88.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button88.Location = new System.Drawing.Point(362, 511);
            this.button88.Name = "button88";
            this.button88.Size = new System.Drawing.Size(25, 26);
            this.button88.TabIndex = 334;
            this.button88.TabStop = false;
            this.button88.Tag = "LAYOUT_ModPlanstellen";
            this.button88.UseVisualStyleBackColor = true;
            this.button88.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label42.Location = new System.Drawing.Point(6, 514);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(124, 21);
            this.label42.TabIndex = 331;
            this.label42.Text = "Planstellen";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button89
            // 
            this.button89.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button89.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button89.Enabled = false;
            this.button89.Location = new System.Drawing.Point(331, 512);
            this.button89.Name = "button89";
            this.button89.Size = new System.Drawing.Size(25, 25);
            this.button89.TabIndex = 335;
            this.button89.Tag = "LAYOUT_ModPlanstellen";
            this.button89.UseVisualStyleBackColor = true;
            this.button89.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox30
            // 
            this.textBox30.HideSelection = false;
            this.textBox30.Location = new System.Drawing.Point(136, 515);
            this.textBox30.Name = "textBox30";
            this.textBox30.ReadOnly = true;
            this.textBox30.Size = new System.Drawing.Size(158, 20);
            this.textBox30.TabIndex = 333;
            this.textBox30.TabStop = false;
            this.textBox30.Tag = "TXT_LAYOUT_ModPlanstellen";
            // 
            // button90
            // 
            this.button90.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button90.Enabled = false;
            this.button90.Location = new System.Drawing.Point(300, 511);
            this.button90.Name = "button90";
            this.button90.Size = new System.Drawing.Size(25, 26);
            this.button90.TabIndex = 332;
            this.button90.Tag = "LAYOUT_ModPlanstellen";
            this.button90.UseVisualStyleBackColor = true;
            this.button90.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button55
            // 
            this.button55.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button55.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button55.Location = new System.Drawing.Point(806, 483);
            this.button55.Name = "button55";
            this.button55.Size = new System.Drawing.Size(25, 26);
            this.button55.TabIndex = 329;
            this.button55.TabStop = false;
            this.button55.Tag = "LAYOUT_ModPersonalHover";
            this.button55.UseVisualStyleBackColor = true;
            this.button55.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(433, 486);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(141, 21);
            this.label31.TabIndex = 326;
            this.label31.Text = "Personal Hover";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox19
            // 
            this.textBox19.HideSelection = false;
            this.textBox19.Location = new System.Drawing.Point(580, 487);
            this.textBox19.Name = "textBox19";
            this.textBox19.ReadOnly = true;
            this.textBox19.Size = new System.Drawing.Size(158, 20);
            this.textBox19.TabIndex = 328;
            this.textBox19.TabStop = false;
            this.textBox19.Tag = "TXT_LAYOUT_ModPersonalHover";
            // 
            // button56
            // 
            this.button56.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button56.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button56.Enabled = false;
            this.button56.Location = new System.Drawing.Point(744, 483);
            this.button56.Name = "button56";
            this.button56.Size = new System.Drawing.Size(25, 26);
            this.button56.TabIndex = 327;
            this.button56.Tag = "LAYOUT_ModPersonalHover";
            this.button56.UseVisualStyleBackColor = true;
            this.button56.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button57
            // 
            this.button57.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button57.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button57.Enabled = false;
            this.button57.Location = new System.Drawing.Point(775, 484);
            this.button57.Name = "button57";
            this.button57.Size = new System.Drawing.Size(25, 25);
            this.button57.TabIndex = 330;
            this.button57.Tag = "LAYOUT_ModPersonalHover";
            this.button57.UseVisualStyleBackColor = true;
            this.button57.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button58
            // 
            this.button58.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button58.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button58.Location = new System.Drawing.Point(362, 481);
            this.button58.Name = "button58";
            this.button58.Size = new System.Drawing.Size(25, 26);
            this.button58.TabIndex = 324;
            this.button58.TabStop = false;
            this.button58.Tag = "LAYOUT_ModPersonal";
            this.button58.UseVisualStyleBackColor = true;
            this.button58.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(6, 484);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(124, 21);
            this.label32.TabIndex = 321;
            this.label32.Text = "Personal";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button59
            // 
            this.button59.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button59.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button59.Enabled = false;
            this.button59.Location = new System.Drawing.Point(331, 482);
            this.button59.Name = "button59";
            this.button59.Size = new System.Drawing.Size(25, 25);
            this.button59.TabIndex = 325;
            this.button59.Tag = "LAYOUT_ModPersonal";
            this.button59.UseVisualStyleBackColor = true;
            this.button59.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox20
            // 
            this.textBox20.HideSelection = false;
            this.textBox20.Location = new System.Drawing.Point(136, 485);
            this.textBox20.Name = "textBox20";
            this.textBox20.ReadOnly = true;
            this.textBox20.Size = new System.Drawing.Size(158, 20);
            this.textBox20.TabIndex = 323;
            this.textBox20.TabStop = false;
            this.textBox20.Tag = "TXT_LAYOUT_ModPersonal";
            // 
            // button60
            // 
            this.button60.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button60.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button60.Enabled = false;
            this.button60.Location = new System.Drawing.Point(300, 481);
            this.button60.Name = "button60";
            this.button60.Size = new System.Drawing.Size(25, 26);
            this.button60.TabIndex = 322;
            this.button60.Tag = "LAYOUT_ModPersonal";
            this.button60.UseVisualStyleBackColor = true;
            this.button60.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button61
            // 
            this.button61.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button61.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button61.Location = new System.Drawing.Point(806, 450);
            this.button61.Name = "button61";
            this.button61.Size = new System.Drawing.Size(25, 26);
            this.button61.TabIndex = 319;
            this.button61.TabStop = false;
            this.button61.Tag = "LAYOUT_ModBrivazaHover";
            this.button61.UseVisualStyleBackColor = true;
            this.button61.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label33.Location = new System.Drawing.Point(433, 453);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(124, 21);
            this.label33.TabIndex = 316;
            this.label33.Text = "Brivaza Hover";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox21
            // 
            this.textBox21.HideSelection = false;
            this.textBox21.Location = new System.Drawing.Point(580, 454);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new System.Drawing.Size(158, 20);
            this.textBox21.TabIndex = 318;
            this.textBox21.TabStop = false;
            this.textBox21.Tag = "TXT_LAYOUT_ModBrivazaHover";
            // 
            // button62
            // 
            this.button62.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button62.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button62.Enabled = false;
            this.button62.Location = new System.Drawing.Point(744, 450);
            this.button62.Name = "button62";
            this.button62.Size = new System.Drawing.Size(25, 26);
            this.button62.TabIndex = 317;
            this.button62.Tag = "LAYOUT_ModBrivazaHover";
            this.button62.UseVisualStyleBackColor = true;
            this.button62.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button63
            // 
            this.button63.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button63.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button63.Enabled = false;
            this.button63.Location = new System.Drawing.Point(775, 451);
            this.button63.Name = "button63";
            this.button63.Size = new System.Drawing.Size(25, 25);
            this.button63.TabIndex = 320;
            this.button63.Tag = "LAYOUT_ModBrivazaHover";
            this.button63.UseVisualStyleBackColor = true;
            this.button63.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button64
            // 
            this.button64.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button64.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button64.Location = new System.Drawing.Point(362, 448);
            this.button64.Name = "button64";
            this.button64.Size = new System.Drawing.Size(25, 26);
            this.button64.TabIndex = 314;
            this.button64.TabStop = false;
            this.button64.Tag = "LAYOUT_ModBrivaza";
            this.button64.UseVisualStyleBackColor = true;
            this.button64.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label34.Location = new System.Drawing.Point(6, 451);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(124, 21);
            this.label34.TabIndex = 311;
            this.label34.Text = "Brivaza";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button65
            // 
            this.button65.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button65.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button65.Enabled = false;
            this.button65.Location = new System.Drawing.Point(331, 449);
            this.button65.Name = "button65";
            this.button65.Size = new System.Drawing.Size(25, 25);
            this.button65.TabIndex = 315;
            this.button65.Tag = "LAYOUT_ModBrivaza";
            this.button65.UseVisualStyleBackColor = true;
            this.button65.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox22
            // 
            this.textBox22.HideSelection = false;
            this.textBox22.Location = new System.Drawing.Point(136, 452);
            this.textBox22.Name = "textBox22";
            this.textBox22.ReadOnly = true;
            this.textBox22.Size = new System.Drawing.Size(158, 20);
            this.textBox22.TabIndex = 313;
            this.textBox22.TabStop = false;
            this.textBox22.Tag = "TXT_LAYOUT_ModBrivaza";
            // 
            // button66
            // 
            this.button66.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button66.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button66.Enabled = false;
            this.button66.Location = new System.Drawing.Point(300, 448);
            this.button66.Name = "button66";
            this.button66.Size = new System.Drawing.Size(25, 26);
            this.button66.TabIndex = 312;
            this.button66.Tag = "LAYOUT_ModBrivaza";
            this.button66.UseVisualStyleBackColor = true;
            this.button66.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button67
            // 
            this.button67.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button67.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button67.Location = new System.Drawing.Point(806, 417);
            this.button67.Name = "button67";
            this.button67.Size = new System.Drawing.Size(25, 26);
            this.button67.TabIndex = 309;
            this.button67.TabStop = false;
            this.button67.Tag = "LAYOUT_ModLehrgangsverwaltungHover";
            this.button67.UseVisualStyleBackColor = true;
            this.button67.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label35.Location = new System.Drawing.Point(433, 422);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(146, 21);
            this.label35.TabIndex = 306;
            this.label35.Text = "Lehrgangsverwaltung Hover";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox23
            // 
            this.textBox23.HideSelection = false;
            this.textBox23.Location = new System.Drawing.Point(580, 421);
            this.textBox23.Name = "textBox23";
            this.textBox23.ReadOnly = true;
            this.textBox23.Size = new System.Drawing.Size(158, 20);
            this.textBox23.TabIndex = 308;
            this.textBox23.TabStop = false;
            this.textBox23.Tag = "TXT_LAYOUT_ModLehrgangsverwaltungHover";
            // 
            // button68
            // 
            this.button68.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button68.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button68.Enabled = false;
            this.button68.Location = new System.Drawing.Point(744, 417);
            this.button68.Name = "button68";
            this.button68.Size = new System.Drawing.Size(25, 26);
            this.button68.TabIndex = 307;
            this.button68.Tag = "LAYOUT_ModLehrgangsverwaltungHover";
            this.button68.UseVisualStyleBackColor = true;
            this.button68.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button69
            // 
            this.button69.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button69.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button69.Enabled = false;
            this.button69.Location = new System.Drawing.Point(775, 418);
            this.button69.Name = "button69";
            this.button69.Size = new System.Drawing.Size(25, 25);
            this.button69.TabIndex = 310;
            this.button69.Tag = "LAYOUT_ModLehrgangsverwaltungHover";
            this.button69.UseVisualStyleBackColor = true;
            this.button69.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button70
            // 
            this.button70.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button70.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button70.Location = new System.Drawing.Point(362, 415);
            this.button70.Name = "button70";
            this.button70.Size = new System.Drawing.Size(25, 26);
            this.button70.TabIndex = 304;
            this.button70.TabStop = false;
            this.button70.Tag = "LAYOUT_ModLehrgangsverwaltung";
            this.button70.UseVisualStyleBackColor = true;
            this.button70.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label36.Location = new System.Drawing.Point(6, 418);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(124, 21);
            this.label36.TabIndex = 301;
            this.label36.Text = "Lehrgangsverwaltung";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button71
            // 
            this.button71.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button71.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button71.Enabled = false;
            this.button71.Location = new System.Drawing.Point(331, 416);
            this.button71.Name = "button71";
            this.button71.Size = new System.Drawing.Size(25, 25);
            this.button71.TabIndex = 305;
            this.button71.Tag = "LAYOUT_ModLehrgangsverwaltung";
            this.button71.UseVisualStyleBackColor = true;
            this.button71.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox24
            // 
            this.textBox24.HideSelection = false;
            this.textBox24.Location = new System.Drawing.Point(136, 419);
            this.textBox24.Name = "textBox24";
            this.textBox24.ReadOnly = true;
            this.textBox24.Size = new System.Drawing.Size(158, 20);
            this.textBox24.TabIndex = 303;
            this.textBox24.TabStop = false;
            this.textBox24.Tag = "TXT_LAYOUT_ModLehrgangsverwaltung";
            // 
            // button72
            // 
            this.button72.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button72.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button72.Enabled = false;
            this.button72.Location = new System.Drawing.Point(300, 415);
            this.button72.Name = "button72";
            this.button72.Size = new System.Drawing.Size(25, 26);
            this.button72.TabIndex = 302;
            this.button72.Tag = "LAYOUT_ModLehrgangsverwaltung";
            this.button72.UseVisualStyleBackColor = true;
            this.button72.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button73
            // 
            this.button73.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button73.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button73.Location = new System.Drawing.Point(806, 385);
            this.button73.Name = "button73";
            this.button73.Size = new System.Drawing.Size(25, 26);
            this.button73.TabIndex = 299;
            this.button73.TabStop = false;
            this.button73.Tag = "LAYOUT_ModKleiderkammerHover";
            this.button73.UseVisualStyleBackColor = true;
            this.button73.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label37.Location = new System.Drawing.Point(433, 388);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(124, 21);
            this.label37.TabIndex = 296;
            this.label37.Text = "Kleiderkammer Hover";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox25
            // 
            this.textBox25.HideSelection = false;
            this.textBox25.Location = new System.Drawing.Point(580, 389);
            this.textBox25.Name = "textBox25";
            this.textBox25.ReadOnly = true;
            this.textBox25.Size = new System.Drawing.Size(158, 20);
            this.textBox25.TabIndex = 298;
            this.textBox25.TabStop = false;
            this.textBox25.Tag = "TXT_LAYOUT_ModKleiderkammerHover";
            // 
            // button74
            // 
            this.button74.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button74.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button74.Enabled = false;
            this.button74.Location = new System.Drawing.Point(744, 385);
            this.button74.Name = "button74";
            this.button74.Size = new System.Drawing.Size(25, 26);
            this.button74.TabIndex = 297;
            this.button74.Tag = "LAYOUT_ModKleiderkammerHover";
            this.button74.UseVisualStyleBackColor = true;
            this.button74.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button75
            // 
            this.button75.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button75.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button75.Enabled = false;
            this.button75.Location = new System.Drawing.Point(775, 386);
            this.button75.Name = "button75";
            this.button75.Size = new System.Drawing.Size(25, 25);
            this.button75.TabIndex = 300;
            this.button75.Tag = "LAYOUT_ModKleiderkammerHover";
            this.button75.UseVisualStyleBackColor = true;
            this.button75.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button76
            // 
            this.button76.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button76.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button76.Location = new System.Drawing.Point(362, 383);
            this.button76.Name = "button76";
            this.button76.Size = new System.Drawing.Size(25, 26);
            this.button76.TabIndex = 294;
            this.button76.TabStop = false;
            this.button76.Tag = "LAYOUT_ModKleiderkammer";
            this.button76.UseVisualStyleBackColor = true;
            this.button76.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label38.Location = new System.Drawing.Point(6, 386);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(124, 21);
            this.label38.TabIndex = 291;
            this.label38.Text = "Kleiderkammer";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button77
            // 
            this.button77.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button77.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button77.Enabled = false;
            this.button77.Location = new System.Drawing.Point(331, 384);
            this.button77.Name = "button77";
            this.button77.Size = new System.Drawing.Size(25, 25);
            this.button77.TabIndex = 295;
            this.button77.Tag = "LAYOUT_ModKleiderkammer";
            this.button77.UseVisualStyleBackColor = true;
            this.button77.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox26
            // 
            this.textBox26.HideSelection = false;
            this.textBox26.Location = new System.Drawing.Point(136, 387);
            this.textBox26.Name = "textBox26";
            this.textBox26.ReadOnly = true;
            this.textBox26.Size = new System.Drawing.Size(158, 20);
            this.textBox26.TabIndex = 293;
            this.textBox26.TabStop = false;
            this.textBox26.Tag = "TXT_LAYOUT_ModKleiderkammer";
            // 
            // button78
            // 
            this.button78.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button78.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button78.Enabled = false;
            this.button78.Location = new System.Drawing.Point(300, 383);
            this.button78.Name = "button78";
            this.button78.Size = new System.Drawing.Size(25, 26);
            this.button78.TabIndex = 292;
            this.button78.Tag = "LAYOUT_ModKleiderkammer";
            this.button78.UseVisualStyleBackColor = true;
            this.button78.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button31
            // 
            this.button31.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button31.Location = new System.Drawing.Point(806, 352);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(25, 26);
            this.button31.TabIndex = 289;
            this.button31.TabStop = false;
            this.button31.Tag = "LAYOUT_ModInventarImporterHover";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(433, 355);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(141, 21);
            this.label23.TabIndex = 286;
            this.label23.Text = "InventarImporter Hover";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox11
            // 
            this.textBox11.HideSelection = false;
            this.textBox11.Location = new System.Drawing.Point(580, 356);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(158, 20);
            this.textBox11.TabIndex = 288;
            this.textBox11.TabStop = false;
            this.textBox11.Tag = "TXT_LAYOUT_ModInventarImporterHover";
            // 
            // button32
            // 
            this.button32.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button32.Enabled = false;
            this.button32.Location = new System.Drawing.Point(744, 352);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(25, 26);
            this.button32.TabIndex = 287;
            this.button32.Tag = "LAYOUT_ModInventarImporterHover";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button33
            // 
            this.button33.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button33.Enabled = false;
            this.button33.Location = new System.Drawing.Point(775, 353);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(25, 25);
            this.button33.TabIndex = 290;
            this.button33.Tag = "LAYOUT_ModInventarImporterHover";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button34
            // 
            this.button34.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button34.Location = new System.Drawing.Point(362, 350);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(25, 26);
            this.button34.TabIndex = 284;
            this.button34.TabStop = false;
            this.button34.Tag = "LAYOUT_ModInventarImporter";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(6, 353);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(124, 21);
            this.label24.TabIndex = 281;
            this.label24.Text = "InventarImporter";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button35
            // 
            this.button35.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button35.Enabled = false;
            this.button35.Location = new System.Drawing.Point(331, 351);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(25, 25);
            this.button35.TabIndex = 285;
            this.button35.Tag = "LAYOUT_ModInventarImporter";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox12
            // 
            this.textBox12.HideSelection = false;
            this.textBox12.Location = new System.Drawing.Point(136, 354);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(158, 20);
            this.textBox12.TabIndex = 283;
            this.textBox12.TabStop = false;
            this.textBox12.Tag = "TXT_LAYOUT_ModInventarImporter";
            // 
            // button36
            // 
            this.button36.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button36.Enabled = false;
            this.button36.Location = new System.Drawing.Point(300, 350);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(25, 26);
            this.button36.TabIndex = 282;
            this.button36.Tag = "LAYOUT_ModInventarImporter";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button37
            // 
            this.button37.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button37.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button37.Location = new System.Drawing.Point(806, 319);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(25, 26);
            this.button37.TabIndex = 279;
            this.button37.TabStop = false;
            this.button37.Tag = "LAYOUT_ModEinsaetzeHover";
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label25.Location = new System.Drawing.Point(433, 322);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(124, 21);
            this.label25.TabIndex = 276;
            this.label25.Text = "Einsaetze Hover";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox13
            // 
            this.textBox13.HideSelection = false;
            this.textBox13.Location = new System.Drawing.Point(580, 323);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(158, 20);
            this.textBox13.TabIndex = 278;
            this.textBox13.TabStop = false;
            this.textBox13.Tag = "TXT_LAYOUT_ModEinsaetzeHover";
            // 
            // button38
            // 
            this.button38.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button38.Enabled = false;
            this.button38.Location = new System.Drawing.Point(744, 319);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(25, 26);
            this.button38.TabIndex = 277;
            this.button38.Tag = "LAYOUT_ModEinsaetzeHover";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button39
            // 
            this.button39.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button39.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button39.Enabled = false;
            this.button39.Location = new System.Drawing.Point(775, 320);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(25, 25);
            this.button39.TabIndex = 280;
            this.button39.Tag = "LAYOUT_ModEinsaetzeHover";
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button40
            // 
            this.button40.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button40.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button40.Location = new System.Drawing.Point(362, 317);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(25, 26);
            this.button40.TabIndex = 274;
            this.button40.TabStop = false;
            this.button40.Tag = "LAYOUT_ModEinsaetze";
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(6, 320);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(124, 21);
            this.label26.TabIndex = 271;
            this.label26.Text = "Einsaetze";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button41
            // 
            this.button41.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button41.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button41.Enabled = false;
            this.button41.Location = new System.Drawing.Point(331, 318);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(25, 25);
            this.button41.TabIndex = 275;
            this.button41.Tag = "LAYOUT_ModEinsaetze";
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox14
            // 
            this.textBox14.HideSelection = false;
            this.textBox14.Location = new System.Drawing.Point(136, 321);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(158, 20);
            this.textBox14.TabIndex = 273;
            this.textBox14.TabStop = false;
            this.textBox14.Tag = "TXT_LAYOUT_ModEinsaetze";
            // 
            // button42
            // 
            this.button42.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button42.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button42.Enabled = false;
            this.button42.Location = new System.Drawing.Point(300, 317);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(25, 26);
            this.button42.TabIndex = 272;
            this.button42.Tag = "LAYOUT_ModEinsaetze";
            this.button42.UseVisualStyleBackColor = true;
            this.button42.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button43
            // 
            this.button43.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button43.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button43.Location = new System.Drawing.Point(806, 286);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(25, 26);
            this.button43.TabIndex = 269;
            this.button43.TabStop = false;
            this.button43.Tag = "LAYOUT_ModDienstbuchHover";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(433, 291);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(146, 21);
            this.label27.TabIndex = 266;
            this.label27.Text = "Dienstbuch Hover";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox15
            // 
            this.textBox15.HideSelection = false;
            this.textBox15.Location = new System.Drawing.Point(580, 290);
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.Size = new System.Drawing.Size(158, 20);
            this.textBox15.TabIndex = 268;
            this.textBox15.TabStop = false;
            this.textBox15.Tag = "TXT_LAYOUT_ModDienstbuchHover";
            // 
            // button44
            // 
            this.button44.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button44.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button44.Enabled = false;
            this.button44.Location = new System.Drawing.Point(744, 286);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(25, 26);
            this.button44.TabIndex = 267;
            this.button44.Tag = "LAYOUT_ModDienstbuchHover";
            this.button44.UseVisualStyleBackColor = true;
            this.button44.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button45
            // 
            this.button45.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button45.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button45.Enabled = false;
            this.button45.Location = new System.Drawing.Point(775, 287);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(25, 25);
            this.button45.TabIndex = 270;
            this.button45.Tag = "LAYOUT_ModDienstbuchHover";
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button46
            // 
            this.button46.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button46.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button46.Location = new System.Drawing.Point(362, 284);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(25, 26);
            this.button46.TabIndex = 264;
            this.button46.TabStop = false;
            this.button46.Tag = "LAYOUT_ModDienstbuch";
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(6, 287);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(124, 21);
            this.label28.TabIndex = 261;
            this.label28.Text = "Dienstbuch";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button47
            // 
            this.button47.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button47.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button47.Enabled = false;
            this.button47.Location = new System.Drawing.Point(331, 285);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(25, 25);
            this.button47.TabIndex = 265;
            this.button47.Tag = "LAYOUT_ModDienstbuch";
            this.button47.UseVisualStyleBackColor = true;
            this.button47.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox16
            // 
            this.textBox16.HideSelection = false;
            this.textBox16.Location = new System.Drawing.Point(136, 288);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.Size = new System.Drawing.Size(158, 20);
            this.textBox16.TabIndex = 263;
            this.textBox16.TabStop = false;
            this.textBox16.Tag = "TXT_LAYOUT_ModDienstbuch";
            // 
            // button48
            // 
            this.button48.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button48.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button48.Enabled = false;
            this.button48.Location = new System.Drawing.Point(300, 284);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(25, 26);
            this.button48.TabIndex = 262;
            this.button48.Tag = "LAYOUT_ModDienstbuch";
            this.button48.UseVisualStyleBackColor = true;
            this.button48.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button49
            // 
            this.button49.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button49.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button49.Location = new System.Drawing.Point(806, 254);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(25, 26);
            this.button49.TabIndex = 259;
            this.button49.TabStop = false;
            this.button49.Tag = "LAYOUT_ModBuchungenHover";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(433, 257);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(124, 21);
            this.label29.TabIndex = 256;
            this.label29.Text = "Buchungen Hover";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox17
            // 
            this.textBox17.HideSelection = false;
            this.textBox17.Location = new System.Drawing.Point(580, 258);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(158, 20);
            this.textBox17.TabIndex = 258;
            this.textBox17.TabStop = false;
            this.textBox17.Tag = "TXT_LAYOUT_ModBuchungenHover";
            // 
            // button50
            // 
            this.button50.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button50.Enabled = false;
            this.button50.Location = new System.Drawing.Point(744, 254);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(25, 26);
            this.button50.TabIndex = 257;
            this.button50.Tag = "LAYOUT_ModBuchungenHover";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button51
            // 
            this.button51.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button51.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button51.Enabled = false;
            this.button51.Location = new System.Drawing.Point(775, 255);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(25, 25);
            this.button51.TabIndex = 260;
            this.button51.Tag = "LAYOUT_ModBuchungenHover";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button52
            // 
            this.button52.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button52.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button52.Location = new System.Drawing.Point(362, 252);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(25, 26);
            this.button52.TabIndex = 254;
            this.button52.TabStop = false;
            this.button52.Tag = "LAYOUT_ModBuchungen";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(6, 255);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 21);
            this.label30.TabIndex = 251;
            this.label30.Text = "Buchungen";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button53
            // 
            this.button53.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button53.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button53.Enabled = false;
            this.button53.Location = new System.Drawing.Point(331, 253);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(25, 25);
            this.button53.TabIndex = 255;
            this.button53.Tag = "LAYOUT_ModBuchungen";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox18
            // 
            this.textBox18.HideSelection = false;
            this.textBox18.Location = new System.Drawing.Point(136, 256);
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new System.Drawing.Size(158, 20);
            this.textBox18.TabIndex = 253;
            this.textBox18.TabStop = false;
            this.textBox18.Tag = "TXT_LAYOUT_ModBuchungen";
            // 
            // button54
            // 
            this.button54.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button54.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button54.Enabled = false;
            this.button54.Location = new System.Drawing.Point(300, 252);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(25, 26);
            this.button54.TabIndex = 252;
            this.button54.Tag = "LAYOUT_ModBuchungen";
            this.button54.UseVisualStyleBackColor = true;
            this.button54.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button13
            // 
            this.button13.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button13.Location = new System.Drawing.Point(806, 220);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(25, 26);
            this.button13.TabIndex = 249;
            this.button13.TabStop = false;
            this.button13.Tag = "LAYOUT_ModBestellwesenHover";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(433, 223);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(124, 21);
            this.label17.TabIndex = 246;
            this.label17.Text = "Bestellwesen Hover";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox5
            // 
            this.textBox5.HideSelection = false;
            this.textBox5.Location = new System.Drawing.Point(580, 224);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(158, 20);
            this.textBox5.TabIndex = 248;
            this.textBox5.TabStop = false;
            this.textBox5.Tag = "TXT_LAYOUT_ModBestellwesenHover";
            // 
            // button14
            // 
            this.button14.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button14.Enabled = false;
            this.button14.Location = new System.Drawing.Point(744, 220);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(25, 26);
            this.button14.TabIndex = 247;
            this.button14.Tag = "LAYOUT_ModBestellwesenHover";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button15
            // 
            this.button15.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button15.Enabled = false;
            this.button15.Location = new System.Drawing.Point(775, 221);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(25, 25);
            this.button15.TabIndex = 250;
            this.button15.Tag = "LAYOUT_ModBestellwesenHover";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button16
            // 
            this.button16.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button16.Location = new System.Drawing.Point(362, 218);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(25, 26);
            this.button16.TabIndex = 244;
            this.button16.TabStop = false;
            this.button16.Tag = "LAYOUT_ModBestellwesen";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(6, 221);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 21);
            this.label18.TabIndex = 241;
            this.label18.Text = "Bestellwesen";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button17
            // 
            this.button17.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button17.Enabled = false;
            this.button17.Location = new System.Drawing.Point(331, 219);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(25, 25);
            this.button17.TabIndex = 245;
            this.button17.Tag = "LAYOUT_ModBestellwesen";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox6
            // 
            this.textBox6.HideSelection = false;
            this.textBox6.Location = new System.Drawing.Point(136, 222);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(158, 20);
            this.textBox6.TabIndex = 243;
            this.textBox6.TabStop = false;
            this.textBox6.Tag = "TXT_LAYOUT_ModBestellwesen";
            // 
            // button18
            // 
            this.button18.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button18.Enabled = false;
            this.button18.Location = new System.Drawing.Point(300, 218);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(25, 26);
            this.button18.TabIndex = 242;
            this.button18.Tag = "LAYOUT_ModBestellwesen";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button19
            // 
            this.button19.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button19.Location = new System.Drawing.Point(806, 187);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(25, 26);
            this.button19.TabIndex = 239;
            this.button19.TabStop = false;
            this.button19.Tag = "LAYOUT_ModBerichteHover";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(433, 190);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(124, 21);
            this.label19.TabIndex = 236;
            this.label19.Text = "Berichte Hover";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox7
            // 
            this.textBox7.HideSelection = false;
            this.textBox7.Location = new System.Drawing.Point(580, 191);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(158, 20);
            this.textBox7.TabIndex = 238;
            this.textBox7.TabStop = false;
            this.textBox7.Tag = "TXT_LAYOUT_ModBerichteHover";
            // 
            // button20
            // 
            this.button20.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button20.Enabled = false;
            this.button20.Location = new System.Drawing.Point(744, 187);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(25, 26);
            this.button20.TabIndex = 237;
            this.button20.Tag = "LAYOUT_ModBerichteHover";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button21
            // 
            this.button21.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button21.Enabled = false;
            this.button21.Location = new System.Drawing.Point(775, 188);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(25, 25);
            this.button21.TabIndex = 240;
            this.button21.Tag = "LAYOUT_ModBerichteHover";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button22
            // 
            this.button22.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button22.Location = new System.Drawing.Point(362, 185);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(25, 26);
            this.button22.TabIndex = 234;
            this.button22.TabStop = false;
            this.button22.Tag = "LAYOUT_ModBerichte";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(6, 188);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(124, 21);
            this.label20.TabIndex = 231;
            this.label20.Text = "Berichte";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button23
            // 
            this.button23.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button23.Enabled = false;
            this.button23.Location = new System.Drawing.Point(331, 186);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(25, 25);
            this.button23.TabIndex = 235;
            this.button23.Tag = "LAYOUT_ModBerichte";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // textBox8
            // 
            this.textBox8.HideSelection = false;
            this.textBox8.Location = new System.Drawing.Point(136, 189);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(158, 20);
            this.textBox8.TabIndex = 233;
            this.textBox8.TabStop = false;
            this.textBox8.Tag = "TXT_LAYOUT_ModBerichte";
            // 
            // button24
            // 
            this.button24.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button24.Enabled = false;
            this.button24.Location = new System.Drawing.Point(300, 185);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(25, 26);
            this.button24.TabIndex = 232;
            this.button24.Tag = "LAYOUT_ModBerichte";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button25
            // 
            this.button25.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button25.Location = new System.Drawing.Point(806, 154);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(25, 26);
            this.button25.TabIndex = 229;
            this.button25.TabStop = false;
            this.button25.Tag = "LAYOUT_ModBarcodeDruckereiHover";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(433, 159);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(146, 21);
            this.label21.TabIndex = 226;
            this.label21.Text = "BarcodeDruckerei Hover";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox9
            // 
            this.textBox9.HideSelection = false;
            this.textBox9.Location = new System.Drawing.Point(580, 158);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(158, 20);
            this.textBox9.TabIndex = 228;
            this.textBox9.TabStop = false;
            this.textBox9.Tag = "TXT_LAYOUT_ModBarcodeDruckereiHover";
            // 
            // button26
            // 
            this.button26.BackgroundImage = global::ZenraVo.Properties.Resources.add;
            this.button26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button26.Enabled = false;
            this.button26.Location = new System.Drawing.Point(744, 154);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(25, 26);
            this.button26.TabIndex = 227;
            this.button26.Tag = "LAYOUT_ModBarcodeDruckereiHover";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.ImageAdd_Click);
            // 
            // button27
            // 
            this.button27.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button27.Enabled = false;
            this.button27.Location = new System.Drawing.Point(775, 155);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(25, 25);
            this.button27.TabIndex = 230;
            this.button27.Tag = "LAYOUT_ModBarcodeDruckereiHover";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.ImageDelete_Click);
            // 
            // button28
            // 
            this.button28.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalSearch;
            this.button28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button28.Location = new System.Drawing.Point(362, 152);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(25, 26);
            this.button28.TabIndex = 224;
            this.button28.TabStop = false;
            this.button28.Tag = "LAYOUT_ModBarcodeDruckerei";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.ImagePreview_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(6, 155);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(124, 21);
            this.label22.TabIndex = 221;
            this.label22.Text = "BarcodeDruckerei";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button29
            // 
            this.button29.BackgroundImage = global::ZenraVo.Properties.Resources.close_widget;
            this.button29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button29.Enabled = false;
            this.button29.Location = new System.Drawing.Point(331, 153);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(25, 25);
            this.button29.TabIndex = 225;
            this.button29.Tag = "LAYOUT_ModBarcodeDruckerei";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.ImageDelete_Click);
        }
    }
}
