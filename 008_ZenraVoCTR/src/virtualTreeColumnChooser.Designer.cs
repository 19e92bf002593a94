namespace ZenraVo.CTR
{
    public class VirtualTreeColumnChooser : System.Windows.Forms.Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tspSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.plColumns = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tspSuchen});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(292, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(46, 22);
            this.toolStripLabel1.Text = "Suchen";
            // 
            // tspSuchen
            // 
            this.tspSuchen.AutoSize = false;
            this.tspSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tspSuchen.Name = "tspSuchen";
            this.tspSuchen.Size = new System.Drawing.Size(200, 25);
            this.tspSuchen.TextChanged += new System.EventHandler(this.tspSuchen_TextChanged);
            // 
            // plColumns
            // 
            this.plColumns.AllowDrop = true;
            this.plColumns.AutoScroll = true;
            this.plColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plColumns.Location = new System.Drawing.Point(0, 25);
            this.plColumns.Name = "plColumns";
            this.plColumns.Size = new System.Drawing.Size(292, 244);
            this.plColumns.TabIndex = 3;
            this.plColumns.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvCustomizeColumns_DragDrop);
            this.plColumns.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvCustomizeColumns_DragEnter);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 269);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(292, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // VirtualTreeColumnChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(292, 291);
            this.Controls.Add(this.plColumns);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(283, 279);
            this.Name = "VirtualTreeColumnChooser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spalten";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.VirtualTreeColumnChooser_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VirtualTreeColumnChooser_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Collections.Generic.List<string> ColNames;
        private System.Collections.Generic.List<Infralution.Controls.VirtualTree.Column> objectBtns;
        private VirtualTree virtualTree;
        private int num;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tspSuchen;
        private System.Windows.Forms.Panel plColumns;
        private System.Windows.Forms.StatusStrip statusStrip1;

        private bool columnDelete = false;
        private bool columnAdd = false;
        private bool isdragging = false;







        public VirtualTreeColumnChooser(VirtualTree pTree)
        {

            virtualTree = pTree;

            InitializeComponent();
            ColNames = new System.Collections.Generic.List<string>();
            objectBtns = new System.Collections.Generic.List<Infralution.Controls.VirtualTree.Column>();
            plColumns.VerticalScroll.Enabled = true;
            setInActiveColumns();
        }


        private void VirtualTreeColumnChooser_Load(object sender, System.EventArgs e)
        {
            num = 1;
        }

        private void filterWarengruppen_CustomerColumnsChooserChanged(object sender, System.EventArgs e)
        {
            setInActiveColumns();
        }

        private void lvCustomizeColumns_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            plColumns.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.Move);
        }

        private void lvCustomizeColumns_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        private void lvCustomizeColumns_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infralution.Controls.VirtualTree.Column c = (Infralution.Controls.VirtualTree.Column)e.Data.GetData(typeof(Infralution.Controls.VirtualTree.Column));
            c.Active = false;

            VirtualTree v = (VirtualTree)(c.Tree);
            if (!v.Columns.Contains(c))
                return;

            columnAdd = true;
            setInActiveColumns();
        }


        private System.Windows.Forms.Button getColButton(Infralution.Controls.VirtualTree.Column col)
        {
            System.Windows.Forms.Button btn = new System.Windows.Forms.Button();

            btn.AutoSize = true;
            btn.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left;
            btn.Dock = System.Windows.Forms.DockStyle.Top;
            btn.Margin = new System.Windows.Forms.Padding(0);
            btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn.Size = new System.Drawing.Size(289, 23);
            btn.Tag = col;
            btn.Text = col.Caption;

            //Eventhandler        
            btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            btn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            btn.Click += new System.EventHandler(this.btn_Click);
            return btn;
        }

        private void deregisterEventHandler(System.Windows.Forms.Button c)
        {
            c.MouseDown -= btn_MouseDown;
            c.MouseUp -= btn_MouseUp;
            c.MouseMove -= btn_MouseMove;
            c.Click -= btn_Click;
        }





        private void btn_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isdragging)
            {
                System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
                if (!btn.Tag.Equals(null))
                {
                    Infralution.Controls.VirtualTree.Column col = (Infralution.Controls.VirtualTree.Column)btn.Tag;
                    this.DoDragDrop(col, System.Windows.Forms.DragDropEffects.Move);
                    isdragging = false;
                }
            }
        }

        private void btn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isdragging = false;
        }

        public void RefreshColumns()
        {
            setInActiveColumns();
        }

        private void addButton(System.Windows.Forms.Button btn)
        {
            plColumns.Controls.Add(btn);
        }


        public void AddColumn(Infralution.Controls.VirtualTree.Column col)
        {
            addButton(getColButton(col));
        }

        public void RemoveColumn(Infralution.Controls.VirtualTree.Column col)
        {
            foreach (System.Windows.Forms.Control c in plColumns.Controls)
            {
                if (c.GetType().Equals(typeof(System.Windows.Forms.Button)))
                {
                    System.Windows.Forms.Button btn = (System.Windows.Forms.Button)c;
                    if ((Infralution.Controls.VirtualTree.Column)btn.Tag == col)
                    {
                        plColumns.Controls.Remove(c);
                        break;
                    }
                }
            }

        }

        private void setInActiveColumns()
        {

            plColumns.Controls.Clear();


            System.Collections.Generic.SortedList<string, Infralution.Controls.VirtualTree.Column> colCache = new System.Collections.Generic.SortedList<string, Infralution.Controls.VirtualTree.Column>();
            colCache.Clear();


            foreach (Infralution.Controls.VirtualTree.Column col in virtualTree.Columns)
            {
    
                if (!(col.Active))
                {
                    if (!(colCache.Keys.Contains(col.DataField)))
                        colCache.Add(col.DataField, col);
                }
            }

            System.Collections.Generic.List<string> columnKeys = new System.Collections.Generic.List<string>();
            columnKeys.Clear();
            foreach (string s in colCache.Keys)
            {
                columnKeys.Add(s);
            }
            columnKeys.Reverse();

            foreach (string s in columnKeys)
            {
                plColumns.Controls.Add(getColButton(colCache[s]));
            }

         
        }

        private void btn_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            if (!(btn.Tag.Equals(null)))
            {
                //Remove Button from plColumns
                plColumns.Controls.Remove(btn);
                ColNames.Remove(btn.Text);
                //Set Button Column to activ
                Infralution.Controls.VirtualTree.Column col = (Infralution.Controls.VirtualTree.Column)btn.Tag;
                objectBtns.Remove(col);

                VirtualTree v = (VirtualTree)(col.Tree);

                System.Collections.Generic.List<Infralution.Controls.VirtualTree.Column> newColumns = new System.Collections.Generic.List<Infralution.Controls.VirtualTree.Column>();

                for (int i = 0; i < v.Columns.Count; i++)
                {
                    if (!(v.Columns[i].Equals(col)))
                        newColumns.Add(v.Columns[i]);
                }
                col.Active = true;
                newColumns.Add(col);
                v.Columns.Clear();

                for (int i = 0; i < newColumns.Count; i++)
                {
                    v.Columns.Add(newColumns[i]);
                }

                columnAdd = true;
                columnDelete = false;


                searchColumnName();
            }
        }


        private void btn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isdragging = true;
        }


        public void RemoveColNameCustomizeColumnDialog(Infralution.Controls.VirtualTree.Column col)
        {
            System.Windows.Forms.Button b = null;
            Infralution.Controls.VirtualTree.Column c = null;
            foreach (System.Windows.Forms.Control ctl in plColumns.Controls)
            {
                if ((ctl.Tag == col))
                {
                    b = (System.Windows.Forms.Button)ctl;
                    c = (Infralution.Controls.VirtualTree.Column)ctl.Tag;
                    break;
                }
            }

            if (!(b == null))
            {
                plColumns.Controls.Remove(b);
                ColNames.Remove(b.Text);
                objectBtns.Remove(c);

                b.MouseDown -= this.btn_MouseDown;
                b.MouseUp -= this.btn_MouseUp;
                b.MouseMove -= this.btn_MouseMove;
                b.Click -= this.btn_Click;

                columnAdd = false;
                columnDelete = true;

            }
        }

        private void VirtualTreeColumnChooser_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            foreach (System.Windows.Forms.Control ctl in plColumns.Controls)
            {
                if (ctl.GetType().Equals(typeof(System.Windows.Forms.Button)))
                {
                    deregisterEventHandler((System.Windows.Forms.Button)ctl);
                }
            }

            columnAdd = false;
            columnDelete = false;

        }


        public bool ColumnAdded()
        {
            return columnAdd;
        }

        public bool ColumnRemoved()
        {
            return columnDelete;
        }

        private void tspSuchen_TextChanged(object sender, System.EventArgs e)
        {
            searchColumnName();
        }

        private void searchColumnName()
        {

            if (!(tspSuchen.Text.Equals("")))
            {
            
                foreach (System.Windows.Forms.Control ctl in plColumns.Controls)
                {
                    ctl.Visible = false;
                    if (ctl.Text.StartsWith(tspSuchen.Text))
                    {
                        ctl.Visible = true;
                    }
                }
            }
            else
            {
                foreach (System.Windows.Forms.Control ctl in plColumns.Controls)
                {
                  ctl.Visible = true;
                }
            }
        }
    }
}
