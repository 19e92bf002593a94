using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using frmDokumentEigenschaften = ZenraVo.Controls.frmDokumentEigenschaften;
using Infralution.Controls;

// ReSharper disable once CheckNamespace
namespace ZenraVo.Forms.Objekt.Controls {
	public class ObjektDokumente : UserControl {
		public delegate void DokumentAnzahlChangedEventHandler(object sender, EventArgs e);
		public delegate void ArtikelbildChangedDelegate(object sender, EventArgs e);
		public delegate void ObjektDetailsClosedEventHandler(object sender, EventArgs e);
		public event DokumentAnzahlChangedEventHandler DokumentAnzahlChanged;
    public event ArtikelbildChangedDelegate ArtikelbildChanged;
    public event ObjektDetailsClosedEventHandler ObjektDetailsClosed;

		private BLL.Objekt oObjekt;
		private int anzahl;

    private DataRow draggedRow;
    private DataRow draggedRow_einsatzrelevant;
    private TreeNode OldNode;

		private IContainer components = null;
		private ListView lvDokumente;
		private ColumnHeader columnHeader2;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonNeuesDokument;
		private ColumnHeader columnHeader7;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripDropDownButton toolStripDropDarstellung;
		private ToolStripMenuItem toolStripMIDetails;
		private ToolStripMenuItem toolStripMISymbole;
		private ColumnHeader columnHeader1;
		private ContextMenuStrip cmsDokumente;
		private ToolStripMenuItem tsmiOeffnen;
		private ToolStripMenuItem tsmispeichernunter;
    private ToolStripMenuItem tsmibearbeiten;
    private ToolStripMenuItem tsmineuesDokumenthinzufuegen;
    private ToolStripMenuItem tsmiloeschen;
    private SplitContainer splitContainer1;
    private SOTree soTree1;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private System.Windows.Forms.Splitter splitter1;
		private ToolStripButton tsbtn_einsatzrelevant;
		private Panel pnlEinsatzrelevanteFelder;
    private ListView lvEinsatzrelevanteDoks;
    private System.Windows.Forms.Splitter splitter3;
    private Panel panel1;
    private WebBrowser webBrowserEinsatzFelder;
    private Panel pnlPapierkorb;
    private System.Windows.Forms.Splitter splitter4;
    private Panel pnl_header;
    private Button btnCloseBeziehungen;
    private Label lblHeaderEinsatzrelevantefelder;
		private ToolStripMenuItem tsmiSetStandarddokument;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem tsmiStandarddokumentAufheben;
		private ToolStripLabel toolStripInfoStandardDok;

		public ObjektDokumente(BLL.Objekt pObjekt) {
			oObjekt = pObjekt;
			InitializeComponent();
			bindcontrol();
			toolStripMIDetails_Click(this, null);
			GlobalData.Feldformat.Format(this);
			CTR.Sprache.clsSprache.changeLanguage(this);
		}

		public int DokumentenAnzahl {
			get { return anzahl; }
		}

		public void bindcontrol() {
			StandortDictionary stodic = new StandortDictionary();
			stodic.Add(oObjekt.Standort.ID, oObjekt.Standort);
			foreach (Standort sto in oObjekt.Standort.Childs.Values) {
				stodic.AddStandortRek(sto.ID, sto);
			}

			soTree1.IgnoreRights = true;
			soTree1.DAL = GlobalData.DB.DAL;
			soTree1.UserRights = GlobalData.UserRights;
			soTree1.Standorte = stodic;
			if (soTree1.Nodes.Count > 0) {
				soTree1.SelectedNode = soTree1.Nodes[0];
			}

			fillListView();
		}

    private void fillListView(DataTable tbl_Dokumente) {
      ICO.clsHuDGraphic dokicon = new ICO.clsHuDGraphic();
      
			lvDokumente.Items.Clear();
      ImageList largeicon = new ImageList();
      largeicon.ImageSize = new Size(32, 32);
      largeicon.ColorDepth = ColorDepth.Depth32Bit;
      lvDokumente.LargeImageList = largeicon;
      
      ImageList smallicon = new ImageList();
      smallicon.ImageSize = new Size(16, 16);
      smallicon.ColorDepth = ColorDepth.Depth32Bit;
      lvDokumente.SmallImageList = smallicon;
      
      lvDokumente.Groups.Clear();
      foreach (DataRow row in tbl_Dokumente.Rows) {
        string doktyp_bezeichnung = row["Dokumentenart"].ToString();
        lvDokumente.Groups.Add(doktyp_bezeichnung, doktyp_bezeichnung);
      }

			foreach (DataRow rowDok in tbl_Dokumente.Rows) {
				int standortID = Convert.ToInt32(rowDok["StandortID"]);
				Standort currentStandort = GlobalData.Standorte.Get(standortID);
				string id = rowDok["ID"].ToString();
				string name = rowDok["Name"].ToString();
				string desc = rowDok["Beschreibung"].ToString();
				string groesse = rowDok["Groesse"].ToString();
        string doktyp_bezeichnung = rowDok["Dokumentenart"].ToString();
        bool standarddokument = Convert.ToBoolean(rowDok["StandardDokument"].ToString());
        if (standarddokument)
          name = "* " + name;

				Image img = null;
				byte[] imageBytes = new byte[0];

				if (!(rowDok["Thumbdaten"] == DBNull.Value)) {
					imageBytes = (byte[]) rowDok["Thumbdaten"];
					System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes);
					try {
						img = System.Drawing.Image.FromStream(ms);
					} catch (Exception ex) {
						GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.HIGH, ex);
						new GarbeRa.GarbeRaHandler().Handle(e);
					}
				}

				int pos = name.LastIndexOf('.');
				int length = name.Length - pos;
				string dateiendung = "";
				if (pos >= 0)
					dateiendung = name.Substring(pos, length);

				if (img == null) {
					Bitmap bmp = dokicon.getFileIconByFileExtension(dateiendung);
					if (!largeicon.Images.ContainsKey(dateiendung)) {
						largeicon.Images.Add(dateiendung, bmp);
					}
					if (!smallicon.Images.ContainsKey(dateiendung)) {
						smallicon.Images.Add(dateiendung, bmp);
					}
					ListViewItem fileLVItem = lvDokumente.Items.Add(name, dateiendung);
          fileLVItem.ForeColor = System.Drawing.Color.Black;
          fileLVItem.UseItemStyleForSubItems = false;
          fileLVItem.SubItems.Add(currentStandort.BezeichnungKomplett);
					fileLVItem.SubItems.Add(desc);
					fileLVItem.ToolTipText = desc;
					fileLVItem.SubItems.Add(groesse);
          fileLVItem.SubItems.Add(doktyp_bezeichnung);
					fileLVItem.SubItems.Add(standarddokument.ToString());
					fileLVItem.Tag = rowDok;
          lvDokumente.Groups[doktyp_bezeichnung].Items.Add(fileLVItem);
				} else {
					if (!largeicon.Images.ContainsKey(name)) {
						largeicon.Images.Add(name, img);
					}
					if (!smallicon.Images.ContainsKey(name)) {
						smallicon.Images.Add(name, img);
					}
					ListViewItem fileLVItem = lvDokumente.Items.Add(name, name);
          fileLVItem.ForeColor = System.Drawing.Color.Black;
          fileLVItem.UseItemStyleForSubItems = false;
          fileLVItem.SubItems.Add(currentStandort.BezeichnungKomplett);
					fileLVItem.SubItems.Add(desc);
					fileLVItem.ToolTipText = desc;
					fileLVItem.SubItems.Add(groesse);
          fileLVItem.SubItems.Add(doktyp_bezeichnung);
          fileLVItem.SubItems.Add(standarddokument.ToString());
					fileLVItem.Tag = rowDok;
          lvDokumente.Groups[doktyp_bezeichnung].Items.Add(fileLVItem);
				}
			}
			anzahl = tbl_Dokumente.Rows.Count;
		}

    private void toolStripButtonNeuesDokument_Click(object sender, EventArgs e) {			
			if (GlobalData.DB.getDokumentarten("O").Rows.Count > 0)
				importNewDokument();
			else {
				MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen260", GlobalData.CultureInfo));
			}
		}

    private void toolStripMIDetails_Click(object sender, EventArgs e) {
      lvDokumente.View = View.Tile;
      toolStripMIDetails.Checked = true;
      toolStripMISymbole.Checked = false;
    }

    private void toolStripMISymbole_Click(object sender, EventArgs e) {
      lvDokumente.View = View.LargeIcon;
      toolStripMIDetails.Checked = false;
      toolStripMISymbole.Checked = true;
    }

    private void lvDokumente_DoubleClick(object sender, EventArgs e) {
      openSelectedDokument();
    }

    private void tsmiOeffnen_Click(object sender, EventArgs e) {
      openSelectedDokument();
    }

		private void SetAsStandardDokument(bool alsStandardDokFestlegen) {
			if (lvDokumente.SelectedItems.Count == 1) {
        int intObjektID = Convert.ToInt32(((DataRow)lvDokumente.SelectedItems[0].Tag)["ObjektID"].ToString());
        int intDokumentID = Convert.ToInt32(((DataRow)lvDokumente.SelectedItems[0].Tag)["ID"].ToString());
				if (GlobalData.DB.SetObjektDokumentAsStandard(intObjektID, intDokumentID, alsStandardDokFestlegen)) {
					fillListView();
					if (DokumentAnzahlChanged != null)
						DokumentAnzahlChanged(this, new EventArgs());
				} else {
					MessageBox.Show("Das ausgewählte Dokument konnte nicht als Standarddokument festgelegt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} else if (lvDokumente.SelectedItems.Count > 1) {
				MessageBox.Show("Nur ein Dokument kann als Standarddokument festgelegt werden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void openSelectedDokument() {
			if (lvDokumente.SelectedItems.Count > 0) {
				try {
					string id = ((DataRow)lvDokumente.SelectedItems[0].Tag)["ID"].ToString();
					DataTable tblDocs = GlobalData.DB.getObjektDokument(int.Parse(id));
					if (tblDocs.Rows.Count > 0) {
						DataRow rwdoc = tblDocs.Rows[0];
						if (rwdoc["Groesse"].ToString() != "REF") {
							string name = rwdoc["Name"].ToString();
							int pos = name.LastIndexOf('.');
							int length = name.Length - pos;
							string dateiendung = pos >= 0 ? name.Substring(pos, length) : "";

							byte[] imageBytes = new byte[0];
							imageBytes = (byte[])rwdoc["Daten"];
							int length2 = imageBytes.Length;
							string temporaryFile = Path.GetTempFileName();
							temporaryFile = temporaryFile.Substring(0, temporaryFile.LastIndexOf("."));
							temporaryFile = temporaryFile + dateiendung;
							FileStream fs = new FileStream(temporaryFile, FileMode.OpenOrCreate, FileAccess.Write);
							BinaryWriter bw = new BinaryWriter(fs);
							bw.Write(imageBytes, 0, length2);
							fs.Close();
							try {
								System.Diagnostics.Process.Start(temporaryFile);
							} catch (Exception ex) {
								MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen261", GlobalData.CultureInfo) + ex.Message, GlobalData.ResourceManager.GetString("Autogen262", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen263", GlobalData.CultureInfo) + ex.Message, GarbeRa.GarbeRaLevel.HIGH, ex);
								new GarbeRa.GarbeRaHandler().Handle(e);
							}
						} else if (rwdoc["Groesse"].ToString() == "REF") {
							string doc = rwdoc["Referenz"].ToString();
							if (System.IO.File.Exists(doc))
								System.Diagnostics.Process.Start(doc);
							else
								MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen264", GlobalData.CultureInfo));
						}
					}
				}
				catch (Exception) {
					MessageBox.Show("Fehler beim Öffnen des Dokuments. Bitte speichern Sie das Dokument lokal und versuchen es so.");
				}
			}
		}

		private void tsmispeichernunter_Click(object sender, EventArgs e) {
			if (lvDokumente.SelectedItems.Count > 0) {
				SaveFileDialog savefile = new SaveFileDialog();
				string id = ((DataRow)lvDokumente.SelectedItems[0].Tag)["ID"].ToString();
				DataTable tblDocs = GlobalData.DB.getObjektDokument(int.Parse(id));
				if (tblDocs.Rows.Count > 0) {
					DataRow rwdoc = tblDocs.Rows[0];
					if (rwdoc["Groesse"].ToString() != "REF") {
						string name = rwdoc["Name"].ToString();
						savefile.FileName = name;
						if (savefile.ShowDialog() == DialogResult.OK) {
							GlobalData.frmWait.Show();
							string path = savefile.FileName;
							byte[] imageBytes = new byte[0];
							imageBytes = (byte[])rwdoc["Daten"];
							int length = 0;
							length = imageBytes.Length;
							try {
								using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write)) {
									fs.Write(imageBytes, 0, length);
									fs.Close();
								}
							} catch (Exception ex) {
								MessageBox.Show(ex.Message);
							} finally {
								GlobalData.frmWait.Hide();
							}
						}
					} else {
						string name = rwdoc["Name"].ToString();
						savefile.FileName = name;
						string doc = rwdoc["Referenz"].ToString();
						if (System.IO.File.Exists(doc)) {
							if (savefile.ShowDialog() == DialogResult.OK) {
								GlobalData.frmWait.Show();
								string path = savefile.FileName;
								try {
									System.IO.File.Copy(doc, path, true);
								} catch (Exception ex) {
									MessageBox.Show(ex.Message);
								} finally {
									GlobalData.frmWait.Hide();
								}
							}
						} else {
							MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen265", GlobalData.CultureInfo));
						}
					}
				}
			}
		}

    private void tsmineuesDokumenthinzufuegen_Click(object sender, EventArgs e) {
      importNewDokument();
    }

		private void importNewDokument() {
			if (soTree1.SelectedNode != null) {
				Standort currentStandort = (Standort)soTree1.SelectedNode.Tag;
				OpenFileDialog fd = new OpenFileDialog();
				fd.Multiselect = false;
				fd.RestoreDirectory = true;
				if (fd.ShowDialog() == DialogResult.OK) {
					string path = fd.FileName;
          frmDokumentEigenschaften frmok = new frmDokumentEigenschaften(GlobalData.DB.DAL, oObjekt, path, currentStandort);
					frmok.Completed += new frmDokumentEigenschaften.CompletedDelegate(frmDokEig_Completed);
					frmok.ShowDialog();
				}
			}
		}

		private void frmDokEig_Completed(object sender, EventArgs e) {
			//Update ListView
			fillListView();
			if (DokumentAnzahlChanged != null)
				DokumentAnzahlChanged(this, new EventArgs());
		}

    private void tsmibearbeiten_Click(object sender, EventArgs e) {
      if (lvDokumente.SelectedItems.Count > 0) {
        string id = ((DataRow)lvDokumente.SelectedItems[0].Tag)["ID"].ToString();
        int iDokumentID = int.Parse(id);
        frmDokumentEigenschaften frmok = new frmDokumentEigenschaften(GlobalData.DB.DAL, oObjekt, iDokumentID);
        if (frmok.ShowDialog() == DialogResult.OK) {
          fillListView();
          if (DokumentAnzahlChanged != null)
            DokumentAnzahlChanged(this, new EventArgs());
          frmok.Close();
        }
      }
    }

    private void tsmiloeschen_Click(object sender, EventArgs e) {
      if (lvDokumente.SelectedItems.Count > 0) {
        string id = ((DataRow)lvDokumente.SelectedItems[0].Tag)["ID"].ToString();
        int iDokumentID = int.Parse(id);
        if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen266", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen267", GlobalData.CultureInfo),
              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          if (GlobalData.DB.checkDokumentOnStartbild_Objekte(iDokumentID, oObjekt.ID)) {
            if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen268", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen269", GlobalData.CultureInfo),
                MessageBoxButtons.YesNo) == DialogResult.Yes) {
              GlobalData.DB.deleteDokument(oObjekt.ID, iDokumentID, GlobalData.CurrentUser.ID);
              fillListView();
              if (DokumentAnzahlChanged != null)
                DokumentAnzahlChanged(this, new EventArgs());
            }
          } else {
            GlobalData.DB.deleteDokument(oObjekt.ID, iDokumentID, GlobalData.CurrentUser.ID);
            fillListView();
            if (DokumentAnzahlChanged != null)
              DokumentAnzahlChanged(this, new EventArgs());
          }
        }
      }
    }

    private void alsArtikelbildFestlegenToolStripMenuItem_Click(object sender, EventArgs e) {
      if (lvDokumente.SelectedItems.Count > 0) {
        string id = ((DataRow)lvDokumente.SelectedItems[0].Tag)["ID"].ToString();
        int iDokumentID = int.Parse(id);
        GlobalData.DB.clearDokumentObjektBild(oObjekt.ID);
        GlobalData.DB.setDokumentAsObjektBild(oObjekt.ID, iDokumentID);
        fillListView();
        if (ArtikelbildChanged != null)
          ArtikelbildChanged(this, EventArgs.Empty);
      }
    }

    public void fillListView() {
			if (soTree1.SelectedNode != null) {
				Standort currentStandort = (Standort)soTree1.SelectedNode.Tag;
				if (soTree1.SelectedNode.Parent != null) {
					DataTable tbl_Dokumente = GlobalData.DB.getObjektDokumente(oObjekt.ID, currentStandort.ID);
					fillListView(tbl_Dokumente);
          lvDokumente.View = View.LargeIcon;
        } else {
					DataTable tbl_Dokumente = GlobalData.DB.getObjektDokumente(oObjekt.ID);
					fillListView(tbl_Dokumente);
          lvDokumente.View = View.Details;
        }
			}
		}

		private void soTree1_AfterSelect(object sender, TreeViewEventArgs e) {
			fillListView();
		}
    
    private void lvDokumente_ItemDrag(object sender, ItemDragEventArgs e) {
      ListViewItem clicked = (ListViewItem)e.Item;
      draggedRow = (DataRow)clicked.Tag;
      draggedRow_einsatzrelevant = null;

      DragDropEffects dde1 = lvDokumente.DoDragDrop(e.Item, DragDropEffects.Move);
    }

    private void soTree1_DragEnter(object sender, DragEventArgs e) {
      e.Effect = DragDropEffects.Move;
    }

    private void soTree1_DragOver(object sender, DragEventArgs e) {
      Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
      TreeNode nd = ((TreeView)sender).GetNodeAt(pt);
      if (nd != null) {
        e.Effect = DragDropEffects.Move;

        nd.BackColor = GlobalData.ColorSelection_1;

        if (OldNode != null && !Object.ReferenceEquals(OldNode, nd)) {
          OldNode.BackColor = soTree1.BackColor;
        }

        OldNode = nd;
      } else {
        e.Effect = DragDropEffects.None;

        if (OldNode != null) OldNode.BackColor = soTree1.BackColor;
      }
    }

    private void soTree1_DragDrop(object sender, DragEventArgs e) {
      try {
        Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
        TreeNode nd = ((TreeView)sender).GetNodeAt(pt);
        if (nd != null && draggedRow != null) {
          Standort zielStandort = (Standort)nd.Tag;
          int intDokumentID = Convert.ToInt32(draggedRow["ID"].ToString());
          int intObjektID = Convert.ToInt32(draggedRow["ObjektID"].ToString());
          GlobalData.DB.updateObjektDokument_Standort(intObjektID, intDokumentID, zielStandort.ID);
          fillListView();
        } else {
          draggedRow = null;
        }
      } catch (Exception ex) {
        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen270", GlobalData.CultureInfo));
        GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen271", GlobalData.CultureInfo) + ex.Message, GarbeRa.GarbeRaLevel.HIGH, ex);
        new GarbeRa.GarbeRaHandler().Handle(garbeRa);
      } finally {
        OldNode.BackColor = soTree1.BackColor;
      }
    }

    private void soTree1_DragLeave(object sender, EventArgs e) {
      if (OldNode != null) OldNode.BackColor = soTree1.BackColor;
    }

    private void tsbtnClose_Click(object sender, EventArgs e) {
      if (ObjektDetailsClosed != null)
        ObjektDetailsClosed(this, EventArgs.Empty);
    }
    
    #region einsatzrelevante Dokumente

    private void tsbtn_einsatzrelevant_Click(object sender, EventArgs e) {
      DataTable tbl_Dokumente = GlobalData.DB.getObjektDokumente_Einsatzrelevant(oObjekt.ID, true);
      fillListView_Einsatzrelevant(tbl_Dokumente);
      pnlEinsatzrelevanteFelder.Visible = !pnlEinsatzrelevanteFelder.Visible;
      panel1.Width = pnlEinsatzrelevanteFelder.Width / 2 - pnlPapierkorb.Width;
    }

    private void lvEinsatzrelevanteDoks_DragEnter(object sender, DragEventArgs e) {
      e.Effect = DragDropEffects.Move;
    }

    private void lvEinsatzrelevanteDoks_DragOver(object sender, DragEventArgs e) {
      e.Effect = DragDropEffects.Move;
    }

    private void lvEinsatzrelevanteDoks_DragDrop(object sender, DragEventArgs e) {
      if (draggedRow == null) return;
      int intDokumentID = Convert.ToInt32(draggedRow["ID"].ToString());
      GlobalData.DB.update_Einsatzrelevant_OnObjekt_Dokumente(oObjekt.ID, intDokumentID, true);
        DataTable tbl_Dokumente = GlobalData.DB.getObjektDokumente_Einsatzrelevant(oObjekt.ID, true);
        fillListView_Einsatzrelevant(tbl_Dokumente);
        lvEinsatzrelevanteDoks.View = View.LargeIcon;
    }

    public void fillListView_Einsatzrelevant(DataTable tbl_Dokumente) {
      ICO.clsHuDGraphic dokicon = new ICO.clsHuDGraphic();
      
			lvEinsatzrelevanteDoks.Items.Clear();
      ImageList largeicon = new ImageList();
      largeicon.ImageSize = new Size(32, 32);
      largeicon.ColorDepth = ColorDepth.Depth32Bit;
      lvEinsatzrelevanteDoks.LargeImageList = largeicon;
      
      ImageList smallicon = new ImageList();
      smallicon.ImageSize = new Size(16, 16);
      smallicon.ColorDepth = ColorDepth.Depth32Bit;
      lvEinsatzrelevanteDoks.SmallImageList = smallicon;
      
      //Liste der Dokumenttypen generieren, dafür erst die Datazeilen durchlaufen und alle vorhandenen Dokumenttyper übernehmen
      //Danach aus dieser Namensliste die Gruppenliste der Listview generieren
      lvEinsatzrelevanteDoks.Groups.Clear();
      foreach (DataRow row in tbl_Dokumente.Rows) {
        string doktyp_bezeichnung = row["Dokumentenart"].ToString();
        lvEinsatzrelevanteDoks.Groups.Add(doktyp_bezeichnung, doktyp_bezeichnung);
      }

			foreach (DataRow rowDok in tbl_Dokumente.Rows) {
				int standortID = Convert.ToInt32(rowDok["StandortID"]);
				Standort currentStandort = GlobalData.Standorte.Get(standortID);
				string id = rowDok["ID"].ToString();
				string name = rowDok["Name"].ToString();
				string desc = rowDok["Beschreibung"].ToString();
				string groesse = rowDok["Groesse"].ToString();
        string doktyp_bezeichnung = rowDok["Dokumentenart"].ToString();

				Image img = null;
				byte[] imageBytes = new byte[0];

				if (!(rowDok["Thumbdaten"] == DBNull.Value)) {
					imageBytes = (byte[]) rowDok["Thumbdaten"];
					System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes);
					try {
						img = System.Drawing.Image.FromStream(ms);
					} catch (Exception ex) {
						GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.HIGH, ex);
						new GarbeRa.GarbeRaHandler().Handle(e);
					}
				}

				int pos = name.LastIndexOf('.');
				int length = name.Length - pos;
				string dateiendung = "";
				if (pos >= 0)
					dateiendung = name.Substring(pos, length);

				if (img == null) {
					Bitmap bmp = dokicon.getFileIconByFileExtension(dateiendung);
					if (!largeicon.Images.ContainsKey(dateiendung)) {
						largeicon.Images.Add(dateiendung, bmp);
					}
					if (!smallicon.Images.ContainsKey(dateiendung)) {
						smallicon.Images.Add(dateiendung, bmp);
					}
					ListViewItem fileLVItem = lvEinsatzrelevanteDoks.Items.Add(name, dateiendung);
          fileLVItem.ForeColor = System.Drawing.Color.Black;
          fileLVItem.UseItemStyleForSubItems = false;
          fileLVItem.SubItems.Add(currentStandort.BezeichnungKomplett);
					fileLVItem.SubItems.Add(desc);
					fileLVItem.ToolTipText = desc;
					fileLVItem.SubItems.Add(groesse);
          fileLVItem.SubItems.Add(doktyp_bezeichnung);
					fileLVItem.Tag = rowDok;
          lvEinsatzrelevanteDoks.Groups[doktyp_bezeichnung].Items.Add(fileLVItem);
				} else {
					if (!largeicon.Images.ContainsKey(name)) {
						largeicon.Images.Add(name, img);
					}
					if (!smallicon.Images.ContainsKey(name)) {
						smallicon.Images.Add(name, img);
					}
					ListViewItem fileLVItem = lvEinsatzrelevanteDoks.Items.Add(name, name);
          fileLVItem.ForeColor = System.Drawing.Color.Black;
          fileLVItem.UseItemStyleForSubItems = false;
          fileLVItem.SubItems.Add(currentStandort.BezeichnungKomplett);
					fileLVItem.SubItems.Add(desc);
					fileLVItem.ToolTipText = desc;
					fileLVItem.SubItems.Add(groesse);
          fileLVItem.SubItems.Add(doktyp_bezeichnung);
					fileLVItem.Tag = rowDok;
          lvEinsatzrelevanteDoks.Groups[doktyp_bezeichnung].Items.Add(fileLVItem);
				}
			}
		}

    private void lvEinsatzrelevanteDoks_ItemDrag(object sender, ItemDragEventArgs e) {
      ListViewItem clicked = (ListViewItem)e.Item;
      draggedRow_einsatzrelevant = (DataRow)clicked.Tag;
      draggedRow = null;

      DragDropEffects dde1 = lvEinsatzrelevanteDoks.DoDragDrop(e.Item, DragDropEffects.Move);
    }

    private void pnlPapierkorb_DragEnter(object sender, DragEventArgs e) {
      e.Effect = DragDropEffects.Move;
    }

    private void pnlPapierkorb_DragOver(object sender, DragEventArgs e) {
      e.Effect = DragDropEffects.Move;
    }

    private void pnlPapierkorb_DragDrop(object sender, DragEventArgs e) {
      if (draggedRow_einsatzrelevant != null) {
        int intDokumentID = Convert.ToInt32(draggedRow_einsatzrelevant["ID"].ToString());
        GlobalData.DB.update_Einsatzrelevant_OnObjekt_Dokumente(oObjekt.ID, intDokumentID, false);
        DataTable tbl_Dokumente = GlobalData.DB.getObjektDokumente_Einsatzrelevant(oObjekt.ID, true);
        fillListView_Einsatzrelevant(tbl_Dokumente);
        lvEinsatzrelevanteDoks.View = View.LargeIcon;
      }
    }
    #endregion

    private void ObjektDokumente_Load(object sender, EventArgs e) {
      DataTable tbl_Dokumente = GlobalData.DB.getObjektDokumente_Einsatzrelevant(oObjekt.ID, true);
      fillListView_Einsatzrelevant(tbl_Dokumente);
      pnlEinsatzrelevanteFelder.Height = this.Height / 3;
      webBrowserEinsatzFelder.DocumentText = Properties.Resources.help_EinsatzrelevanteDokumente;
      if (soTree1.Nodes.Count > 0) {
        soTree1.SelectedNode = soTree1.Nodes[0];
        soTree1.Select();
      }
    }

    private void ObjektDokumente_SizeChanged(object sender, EventArgs e) {
      pnlEinsatzrelevanteFelder.Height = this.Height / 3;
    }

		private void tsmiSetStandarddokument_Click(object sender, EventArgs e) {
			SetAsStandardDokument(true);
		}

		private void tsmiStandarddokumentAufheben_Click(object sender, EventArgs e) {
			SetAsStandardDokument(false);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjektDokumente));
			lvDokumente = new ListView();
			columnHeader2 = new ColumnHeader();
			columnHeader4 = new ColumnHeader();
			columnHeader7 = new ColumnHeader();
			columnHeader1 = new ColumnHeader();
			columnHeader3 = new ColumnHeader();
			cmsDokumente = new ContextMenuStrip(components);
			tsmineuesDokumenthinzufuegen = new ToolStripMenuItem();
			tsmiOeffnen = new ToolStripMenuItem();
			tsmibearbeiten = new ToolStripMenuItem();
			tsmiloeschen = new ToolStripMenuItem();
			tsmispeichernunter = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			tsmiSetStandarddokument = new ToolStripMenuItem();
			tsmiStandarddokumentAufheben = new ToolStripMenuItem();
			toolStrip1 = new ToolStrip();
			toolStripButtonNeuesDokument = new ToolStripButton();
			toolStripSeparator2 = new ToolStripSeparator();
			toolStripDropDarstellung = new ToolStripDropDownButton();
			toolStripMIDetails = new ToolStripMenuItem();
			toolStripMISymbole = new ToolStripMenuItem();
			tsbtn_einsatzrelevant = new ToolStripButton();
			toolStripInfoStandardDok = new ToolStripLabel();
			splitContainer1 = new SplitContainer();
			soTree1 = new SOTree();
			splitter1 = new System.Windows.Forms.Splitter();
			pnlEinsatzrelevanteFelder = new Panel();
			lvEinsatzrelevanteDoks = new ListView();
			splitter3 = new System.Windows.Forms.Splitter();
			panel1 = new Panel();
			webBrowserEinsatzFelder = new WebBrowser();
			pnlPapierkorb = new Panel();
			splitter4 = new System.Windows.Forms.Splitter();
			pnl_header = new Panel();
			btnCloseBeziehungen = new Button();
			lblHeaderEinsatzrelevantefelder = new Label();
			cmsDokumente.SuspendLayout();
			toolStrip1.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			pnlEinsatzrelevanteFelder.SuspendLayout();
			panel1.SuspendLayout();
			pnl_header.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvDokumente
			// 
			lvDokumente.Columns.AddRange(new ColumnHeader[] { columnHeader2, columnHeader4, columnHeader7, columnHeader1, columnHeader3 });
			lvDokumente.ContextMenuStrip = cmsDokumente;
			resources.ApplyResources(lvDokumente, "lvDokumente");
			lvDokumente.ForeColor = Color.Black;
			lvDokumente.FullRowSelect = true;
			lvDokumente.MultiSelect = false;
			lvDokumente.Name = "lvDokumente";
			lvDokumente.ShowItemToolTips = true;
			lvDokumente.UseCompatibleStateImageBehavior = false;
			lvDokumente.DoubleClick += new EventHandler(lvDokumente_DoubleClick);
			lvDokumente.ItemDrag += new ItemDragEventHandler(lvDokumente_ItemDrag);
			resources.ApplyResources(columnHeader2, "columnHeader2");
			resources.ApplyResources(columnHeader4, "columnHeader4");
			resources.ApplyResources(columnHeader7, "columnHeader7");
			resources.ApplyResources(columnHeader1, "columnHeader1");
			resources.ApplyResources(columnHeader3, "columnHeader3");
			// 
			// cmsDokumente
			// 
			cmsDokumente.Items.AddRange(new ToolStripItem[] { tsmineuesDokumenthinzufuegen, tsmiOeffnen, tsmibearbeiten, tsmiloeschen, tsmispeichernunter, toolStripSeparator1, tsmiSetStandarddokument, tsmiStandarddokumentAufheben });
			cmsDokumente.Name = "cmsDokumente";
			resources.ApplyResources(cmsDokumente, "cmsDokumente");
			tsmineuesDokumenthinzufuegen.Image = Properties.Resources.add;
			tsmineuesDokumenthinzufuegen.Name = "tsmineuesDokumenthinzufuegen";
			resources.ApplyResources(tsmineuesDokumenthinzufuegen, "tsmineuesDokumenthinzufuegen");
			tsmineuesDokumenthinzufuegen.Click += new EventHandler(tsmineuesDokumenthinzufuegen_Click);
			tsmiOeffnen.Image = Properties.Resources.oeffnen;
			tsmiOeffnen.Name = "tsmiOeffnen";
			resources.ApplyResources(tsmiOeffnen, "tsmiOeffnen");
			tsmiOeffnen.Click += new EventHandler(tsmiOeffnen_Click);
			tsmibearbeiten.Image = Properties.Resources.edit;
			tsmibearbeiten.Name = "tsmibearbeiten";
			resources.ApplyResources(tsmibearbeiten, "tsmibearbeiten");
			tsmibearbeiten.Click += new EventHandler(tsmibearbeiten_Click);
			tsmiloeschen.Image = Properties.Resources.delete;
			tsmiloeschen.Name = "tsmiloeschen";
			resources.ApplyResources(tsmiloeschen, "tsmiloeschen");
			tsmiloeschen.Click += new EventHandler(tsmiloeschen_Click);
			tsmispeichernunter.Image = Properties.Resources.GlobalSave;
			tsmispeichernunter.Name = "tsmispeichernunter";
			resources.ApplyResources(tsmispeichernunter, "tsmispeichernunter");
			tsmispeichernunter.Click += new EventHandler(tsmispeichernunter_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
			tsmiSetStandarddokument.Name = "tsmiSetStandarddokument";
			resources.ApplyResources(tsmiSetStandarddokument, "tsmiSetStandarddokument");
			tsmiSetStandarddokument.Click += new EventHandler(tsmiSetStandarddokument_Click);
			tsmiStandarddokumentAufheben.Name = "tsmiStandarddokumentAufheben";
			resources.ApplyResources(tsmiStandarddokumentAufheben, "tsmiStandarddokumentAufheben");
			tsmiStandarddokumentAufheben.Click += new EventHandler(tsmiStandarddokumentAufheben_Click);
			// 
			// toolStrip1
			// 
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButtonNeuesDokument, toolStripSeparator2, toolStripDropDarstellung, tsbtn_einsatzrelevant, toolStripInfoStandardDok });
			resources.ApplyResources(toolStrip1, "toolStrip1");
			toolStrip1.Name = "toolStrip1";
			toolStripButtonNeuesDokument.Image = Properties.Resources.add;
			resources.ApplyResources(toolStripButtonNeuesDokument, "toolStripButtonNeuesDokument");
			toolStripButtonNeuesDokument.Name = "toolStripButtonNeuesDokument";
			toolStripButtonNeuesDokument.Click += new EventHandler(toolStripButtonNeuesDokument_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
			toolStripDropDarstellung.DropDownItems.AddRange(new ToolStripItem[] { toolStripMIDetails, toolStripMISymbole });
			toolStripDropDarstellung.Image = Properties.Resources.ansicht;
			resources.ApplyResources(toolStripDropDarstellung, "toolStripDropDarstellung");
			toolStripDropDarstellung.Name = "toolStripDropDarstellung";
			toolStripMIDetails.Name = "toolStripMIDetails";
			resources.ApplyResources(toolStripMIDetails, "toolStripMIDetails");
			toolStripMIDetails.Click += new EventHandler(toolStripMIDetails_Click);
			toolStripMISymbole.Name = "toolStripMISymbole";
			resources.ApplyResources(toolStripMISymbole, "toolStripMISymbole");
			toolStripMISymbole.Click += new EventHandler(toolStripMISymbole_Click);
			tsbtn_einsatzrelevant.Alignment = ToolStripItemAlignment.Right;
			tsbtn_einsatzrelevant.Image = Properties.Resources.f_bell;
			resources.ApplyResources(tsbtn_einsatzrelevant, "tsbtn_einsatzrelevant");
			tsbtn_einsatzrelevant.Name = "tsbtn_einsatzrelevant";
			tsbtn_einsatzrelevant.Click += new EventHandler(tsbtn_einsatzrelevant_Click);
			resources.ApplyResources(toolStripInfoStandardDok, "toolStripInfoStandardDok");
			toolStripInfoStandardDok.Name = "toolStripInfoStandardDok";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(splitContainer1, "splitContainer1");
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(soTree1);
			splitContainer1.Panel2.Controls.Add(lvDokumente);
			splitContainer1.Panel2.Controls.Add(splitter1);
			splitContainer1.Panel2.Controls.Add(pnlEinsatzrelevanteFelder);
			// 
			// soTree1
			// 
			soTree1.AllowDrop = true;
			resources.ApplyResources(soTree1, "soTree1");
			soTree1.HideSelection = false;
			soTree1.IgnoreRights = false;
			soTree1.MultiSelect = false;
			soTree1.Name = "soTree1";
			soTree1.SelectedNodes = (List<TreeNode>)resources.GetObject("soTree1.SelectedNodes");
			soTree1.SelectedStandort = null;
			soTree1.ShowContainer = true;
			soTree1.ShowNodeToolTips = true;
			soTree1.Sorted = true;
			soTree1.Standorte = null;
			soTree1.UserRights = null;
			soTree1.DragDrop += new DragEventHandler(soTree1_DragDrop);
			soTree1.AfterSelect += new TreeViewEventHandler(soTree1_AfterSelect);
			soTree1.DragEnter += new DragEventHandler(soTree1_DragEnter);
			soTree1.DragLeave += new EventHandler(soTree1_DragLeave);
			soTree1.DragOver += new DragEventHandler(soTree1_DragOver);
			// 
			// splitter1
			// 
			resources.ApplyResources(splitter1, "splitter1");
			splitter1.Name = "splitter1";
			splitter1.TabStop = false;
			// 
			// pnlEinsatzrelevanteFelder
			// 
			resources.ApplyResources(pnlEinsatzrelevanteFelder, "pnlEinsatzrelevanteFelder");
			pnlEinsatzrelevanteFelder.BackColor = Color.White;
			pnlEinsatzrelevanteFelder.BorderStyle = BorderStyle.FixedSingle;
			pnlEinsatzrelevanteFelder.Controls.Add(lvEinsatzrelevanteDoks);
			pnlEinsatzrelevanteFelder.Controls.Add(splitter3);
			pnlEinsatzrelevanteFelder.Controls.Add(panel1);
			pnlEinsatzrelevanteFelder.Controls.Add(splitter4);
			pnlEinsatzrelevanteFelder.Controls.Add(pnl_header);
			pnlEinsatzrelevanteFelder.MinimumSize = new Size(2, 100);
			pnlEinsatzrelevanteFelder.Name = "pnlEinsatzrelevanteFelder";
			// 
			// lvEinsatzrelevanteDoks
			// 
			lvEinsatzrelevanteDoks.AllowDrop = true;
			lvEinsatzrelevanteDoks.BackColor = Color.White;
			resources.ApplyResources(lvEinsatzrelevanteDoks, "lvEinsatzrelevanteDoks");
			lvEinsatzrelevanteDoks.MultiSelect = false;
			lvEinsatzrelevanteDoks.Name = "lvEinsatzrelevanteDoks";
			lvEinsatzrelevanteDoks.UseCompatibleStateImageBehavior = false;
			lvEinsatzrelevanteDoks.DragDrop += new DragEventHandler(lvEinsatzrelevanteDoks_DragDrop);
			lvEinsatzrelevanteDoks.DragEnter += new DragEventHandler(lvEinsatzrelevanteDoks_DragEnter);
			lvEinsatzrelevanteDoks.ItemDrag += new ItemDragEventHandler(lvEinsatzrelevanteDoks_ItemDrag);
			lvEinsatzrelevanteDoks.DragOver += new DragEventHandler(lvEinsatzrelevanteDoks_DragOver);
			// 
			// splitter3
			// 
			resources.ApplyResources(splitter3, "splitter3");
			splitter3.Name = "splitter3";
			splitter3.TabStop = false;
			// 
			// panel1
			// 
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(webBrowserEinsatzFelder);
			panel1.Controls.Add(pnlPapierkorb);
			resources.ApplyResources(panel1, "panel1");
			panel1.MinimumSize = new Size(30, 30);
			panel1.Name = "panel1";
			// 
			// webBrowserEinsatzFelder
			// 
			resources.ApplyResources(webBrowserEinsatzFelder, "webBrowserEinsatzFelder");
			webBrowserEinsatzFelder.MinimumSize = new Size(20, 20);
			webBrowserEinsatzFelder.Name = "webBrowserEinsatzFelder";
			// 
			// pnlPapierkorb
			// 
			pnlPapierkorb.AllowDrop = true;
			pnlPapierkorb.BackColor = Color.LightGray;
			pnlPapierkorb.BackgroundImage = Properties.Resources.GlobalDelete;
			resources.ApplyResources(pnlPapierkorb, "pnlPapierkorb");
			pnlPapierkorb.Name = "pnlPapierkorb";
			pnlPapierkorb.DragOver += new DragEventHandler(pnlPapierkorb_DragOver);
			pnlPapierkorb.DragDrop += new DragEventHandler(pnlPapierkorb_DragDrop);
			pnlPapierkorb.DragEnter += new DragEventHandler(pnlPapierkorb_DragEnter);
			// 
			// splitter4
			// 
			splitter4.BackColor = SystemColors.ControlDark;
			resources.ApplyResources(splitter4, "splitter4");
			splitter4.Name = "splitter4";
			splitter4.TabStop = false;
			// 
			// pnl_header
			// 
			pnl_header.Controls.Add(btnCloseBeziehungen);
			pnl_header.Controls.Add(lblHeaderEinsatzrelevantefelder);
			resources.ApplyResources(pnl_header, "pnl_header");
			pnl_header.Name = "pnl_header";
			// 
			// btnCloseBeziehungen
			// 
			resources.ApplyResources(btnCloseBeziehungen, "btnCloseBeziehungen");
			btnCloseBeziehungen.FlatAppearance.BorderSize = 0;
			btnCloseBeziehungen.Name = "btnCloseBeziehungen";
			btnCloseBeziehungen.UseVisualStyleBackColor = true;
			btnCloseBeziehungen.Click += new EventHandler(tsbtn_einsatzrelevant_Click);
			// 
			// lblHeaderEinsatzrelevantefelder
			// 
			lblHeaderEinsatzrelevantefelder.BackColor = SystemColors.Control;
			resources.ApplyResources(lblHeaderEinsatzrelevantefelder, "lblHeaderEinsatzrelevantefelder");
			lblHeaderEinsatzrelevantefelder.ForeColor = Color.MidnightBlue;
			lblHeaderEinsatzrelevantefelder.Name = "lblHeaderEinsatzrelevantefelder";
			// 
			// ObjektDokumente
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(splitContainer1);
			this.Controls.Add(toolStrip1);
			this.Name = "ObjektDokumente";
			this.Load += new EventHandler(ObjektDokumente_Load);
			this.SizeChanged += new EventHandler(ObjektDokumente_SizeChanged);
			cmsDokumente.ResumeLayout(false);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			pnlEinsatzrelevanteFelder.ResumeLayout(false);
			panel1.ResumeLayout(false);
			pnl_header.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
