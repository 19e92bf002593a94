/*
 * Lists booking types (Buchungstypen) from the database in a ListView and lets the user add, edit
 * and delete them through the toolbar and context menu. set_HOST must be called before the control
 * loads, because the Load handler and every list reload use the host and buchungstypDB it creates.
 * Adding and editing open the BuchungstypenVerwalten dialog. Deleting first checks whether the
 * type is in use. After a successful change the list is rebuilt with the current search text. Each
 * list item keeps its DataRow in Tag, which is how a selection maps back to its record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeltaZo.BLL;
using ZenraVo.ITF;
using GarbeRa;

namespace WeltaZo.Verwaltung
{
    public partial class BuchungstypenVerwaltung : UserControl
    {
        #region Attribute

        /// <summary>
        /// Replaced on every reload; the list items keep references to its rows through their Tag.
        /// </summary>
        private DataTable dtBuchungstypen;
        private IPluginHost host = null;
        private BuchungstypDB buchungstypDB = null;


        public void set_HOST(IPluginHost pHost)
        {
            host = pHost;
            buchungstypDB = new BuchungstypDB(host.DAL);
        }

        #endregion

        #region Konstruktoren
        
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public BuchungstypenVerwaltung()
        {
            InitializeComponent();

            // A single 16x16 folder icon at index 0, which every list item uses through ImageIndex
            // 0.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.Images.Add(Properties.Resources.f_folder);
            elnoNoListView1.SmallImageList = imageList;

            ColumnHeader colName = new ColumnHeader();
            colName.Text = "Name";
            // Each column takes half of the list's width at construction time, which is before
            // setControl docks the list to Fill.
            colName.Width = elnoNoListView1.Width/2;

            elnoNoListView1.Columns.Add(colName);

            ColumnHeader colHotFolder = new ColumnHeader();
            colHotFolder.Text = "Maximale Anzahl Vorgänge";
            colHotFolder.Width = elnoNoListView1.Width/2;

            elnoNoListView1.Columns.Add(colHotFolder);

        }

        #endregion

        #region Methoden

        /// <summary>
        /// Filtert Buchungstypen nach übergebenem Suchtext und lädt diese in die Liste
        /// </summary>
        private void filterBuchungstypen(string psuchtext)
        {
            // Re-queries all rows on every call and filters them in memory. Without a leading '%'
            // the text is a case-insensitive prefix match; with a leading '%' the rest is a
            // case-insensitive substring match. For example, 'bar' matches 'Barkasse' and 'kas'
            // does not, but '%kas' does. An empty string, or '%' alone, matches every row.
            elnoNoListView1.Items.Clear();

             dtBuchungstypen = buchungstypDB.GetBuchungstypen_Datatable();
             foreach (System.Data.DataRow dr in dtBuchungstypen.Rows)
             {
                 if (!psuchtext.StartsWith("%"))
                 {
                     if (dr["Buchungstyp"].ToString().ToUpper().StartsWith(psuchtext.ToUpper()))
                     {
                         ListViewItem liste = new ListViewItem(dr["Buchungstyp"].ToString());
                         
                         liste.SubItems.Add(dr["MaximalePositionen"].ToString());
                         liste.ImageIndex = 0;
                         liste.Tag = dr;

                         elnoNoListView1.Items.Add(liste);
                     }
                 }
                 else
                 {
                     if (dr["Buchungstyp"].ToString().ToUpper().Contains(psuchtext.Substring(1).ToUpper()))
                     {
                         ListViewItem liste = new ListViewItem(dr["Buchungstyp"].ToString());
                         
                         liste.SubItems.Add(dr["MaximalePositionen"].ToString());
                         liste.ImageIndex = 0;
                         liste.Tag = dr;

                         elnoNoListView1.Items.Add(liste);
                     }
                 }
             }
        }

        private void setControl()
        {
            // Collapses the second pane so that the list, docked to Fill, covers the whole split
            // container.
            splitContainer1.Panel2Collapsed = true;
            elnoNoListView1.Dock = DockStyle.Fill;
            elnoNoListView1.BringToFront();
        }

        public DataRow getSelectedBuchungstyp()
        {
            // Returns the row of the first selected item, or null if nothing is selected;
            // BuchungstypAendern and BuchungstypLoeschen do nothing on null.
            DataRow result = null;
            if (elnoNoListView1.SelectedItems.Count>0)
            {
                result = (DataRow) elnoNoListView1.SelectedItems[0].Tag;
            }
            return result;
        }
        
        public void NeuerBuchungstyp()
        {
            // The list is reloaded only when the dialog returns OK, and the reload reapplies the
            // current search text.
            BuchungstypenVerwalten buchungsart = new BuchungstypenVerwalten(BuchungstypenVerwalten.Status.Neu,null,buchungstypDB,host);
           
            if(buchungsart.ShowDialog().Equals(DialogResult.OK))
            {
                filterBuchungstypen(tstxtSuchen.Text);
            }
        }

        public void BuchungstypAendern(DataRow bch)
        {
            if (bch != null)
            {
              BuchungstypenVerwalten buchungsart = new BuchungstypenVerwalten(BuchungstypenVerwalten.Status.Aktualisieren, bch, buchungstypDB,host);
              if (buchungsart.ShowDialog().Equals(DialogResult.OK))
              {
                  filterBuchungstypen(tstxtSuchen.Text);
              }
            }
        }


        public void BuchungstypLoeschen(DataRow buchungsstyp)
        {
            if (buchungsstyp!=null)
            {
                // Usage is checked by ID before anything else: a type in use only gets a warning,
                // and only unused types get the confirmation prompt.
                if (!buchungstypDB.isBuchungstypUsed(Convert.ToInt32(buchungsstyp["ID"])))
                {
                    if(MessageBox.Show("Soll der Buchungstyp '" + buchungsstyp["Buchungstyp"].ToString() + "' wirklich gelöscht werden?",
                        "Buchungstyp Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)== DialogResult.Yes)
                    {
                        try
                        {
                            // If the delete fails, the reload is skipped and the error goes to
                            // GarbeRaHandler at ERROR level with the original exception. The
                            // message text puts two NewLines before exc.Message.
                            buchungstypDB.deleteBuchungstyp(Convert.ToInt32(buchungsstyp["ID"].ToString()));
                            filterBuchungstypen(tstxtSuchen.Text);
                        }
                        catch (Exception exc)
                        {
                           string msg = string.Format("Beim Löschen des gewählten Buchungstyp ist folgender Fehler aufgetreten:"
                                                       + "{0}{0}{1}", Environment.NewLine, exc.Message);
                           GarbeRa.GarbeRa throwMsg = new GarbeRa.GarbeRa(msg, GarbeRa.GarbeRaLevel.ERROR,exc);
                           GarbeRaHandler handler = new GarbeRaHandler();
                           handler.Handle(throwMsg);
                       }
                    }
                }
                else
                {
                    MessageBox.Show("Dieser Buchungstyp ist bereits in Verwendung und kann daher nicht gelöscht werden.",
                        "BuchungstyplLöschen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }
        }

        #endregion

        #region Ereignisse

     

        #region ContextMenustrip Events

        /// <summary>
        /// The context-menu items and the toolbar buttons are wired to these same handlers.
        /// </summary>
        private void tsmNeueBuchungsart_Click(object sender, EventArgs e)
        {
            NeuerBuchungstyp();
        }

        private void tsmBuchungsartAendern_Click(object sender, EventArgs e)
        {
            DataRow bchAendern = getSelectedBuchungstyp();
            BuchungstypAendern(bchAendern);
        }

        private void tsmBuchungsartLoeschen_Click(object sender, EventArgs e)
        {
            DataRow delBch = getSelectedBuchungstyp();
            BuchungstypLoeschen(delBch);
        }

        private void elnoNoListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataRow bchAendern = getSelectedBuchungstyp();
            BuchungstypAendern(bchAendern);
        }


        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Blank text resets the colour and reloads with the text as typed, so an empty box
            // shows every row. Text containing an apostrophe is only coloured and the list stays
            // as it was. Any other text is coloured and filters the list.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string suchtext = tstxtSuchen.Text;
                    filterBuchungstypen(suchtext);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                tstxtSuchen.BackColor = Color.White;
                string suchtext = tstxtSuchen.Text;
                filterBuchungstypen(suchtext);
            }
        }

        #endregion

        private void BuchungsartVerwaltung_Load(object sender, EventArgs e)
        {
            host.Feldformat.Format(this);

            setControl();
            filterBuchungstypen("");
        }

        private void elnoNoListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables edit and delete once an item is selected; nothing here disables them again,
            // so the null checks in the action methods handle an empty selection.
            if(elnoNoListView1.SelectedItems.Count>0)
            {
                tsbtnBuchungsartAendern.Enabled = true;
                tsbtnBuchungsartLoeschen.Enabled = true;
            }
        }

        #endregion
    }
}
