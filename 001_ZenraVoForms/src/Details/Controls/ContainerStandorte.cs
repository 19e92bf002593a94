/*
 * Shows the locations of a set of containers as a tree and lets the user add, rename and delete
 * them and print their barcodes. bindData fills a local StandortDictionary from
 * GlobalData.Standorte and hands it to the SOTree. The toolbar and context menu handlers act on
 * the tree's selection and write changes through StandortBuilder and GlobalData.Standorte. The
 * constructor subscribes to the global Removed and Changed events, and Dispose calls
 * DisposeEventHandler to unsubscribe, so the global dictionary keeps no reference to a disposed
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.Forms.Verwaltung2.Wizards.Standorte;

namespace ZenraVo.Forms.Details.Controls
{
  public partial class ContainerStandorte : UserControl
  {
    public event InventarDetailClosedEventHandler InventarDetailsClosed;
    public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Holds only the locations reached from the bound containers, kept apart from
    /// GlobalData.Standorte; StandorteCount reports its size.
    /// </summary>
    private StandortDictionary standorte;
    TreeNode pParentNode = null;

    public ContainerStandorte()
    {
      // Must run first, because the lines below use soTree1, which it creates.
      InitializeComponent();

      standorte = new StandortDictionary();
      GlobalData.Feldformat.Format(this);

      soTree1.UserRights = GlobalData.UserRights;
      soTree1.DAL = GlobalData.DB.DAL;

      GlobalData.Standorte.Removed += new StandortDictionary.RemovedDelegate(Standorte_Removed);
      GlobalData.Standorte.Changed += new StandortDictionary.ChangedDelegate(Standorte_Changed);

      CTR.Sprache.clsSprache.changeLanguage(this);
    }

    /// <summary>
    /// A fresh delegate removes the earlier subscription because delegates compare equal by target
    /// and method.
    /// </summary>
    private void DisposeEventHandler()
    {
      GlobalData.Standorte.Removed -= new StandortDictionary.RemovedDelegate(Standorte_Removed);
      GlobalData.Standorte.Changed -= new StandortDictionary.ChangedDelegate(Standorte_Changed);
    }

    void Standorte_Changed(object sender, StandortDictionary.StandortEventArgs e)
    {
    }

    void Standorte_Removed(object sender, StandortDictionary.StandortEventArgs e)
    {
    }

    public Int32 StandorteCount
    {
      get
      {
        return this.standorte.Count;
      }
    }


    /// <summary>
    /// Containers that are null, or whose location is not in GlobalData.Standorte, are skipped. A
    /// null list throws at the foreach.
    /// </summary>
    public void bindData(List<Container> pContainer)
    {
      this.standorte.Clear();
      foreach (Container itCont in pContainer)
      {
        if (itCont != null)
        {
          Standort cStandort = GlobalData.Standorte[itCont.Standort];
          if (cStandort != null)
          {
            this.standorte.AddStandortRek(cStandort.ID, cStandort);
          }
        }
      }
      soTree1.IgnoreRights = true;
      soTree1.UserRights = GlobalData.UserRights;
      soTree1.Standorte = this.standorte;
      soTree1.ExpandAll();
      // Set on every bind, since the tree is rebuilt. The context menu uses it to
      // recognise the top node of the tree.
      pParentNode = soTree1.Nodes.Count > 0 ? soTree1.Nodes[0] : null;
    }

    private void tsbtnNeuerStandort_Click(object sender, EventArgs e)
    {
      // Takes the tree's SelectedStandort first and falls back to the selected node's Tag. Because
      // of the else-if, when the bound dictionary has exactly one entry, the top node's location
      // replaces any earlier pick.
      Standort s = soTree1.SelectedStandort;
      if (s == null && soTree1.SelectedNode != null)
      {
        s = (Standort)soTree1.SelectedNode.Tag;
      }
      else if (soTree1.Standorte.Count == 1)
      {
        s = (Standort)soTree1.Nodes[0].Tag;
      }
      
      if (s == null)
      {
        MessageBox.Show("Bitte wählen Sie einen Standort aus.", "Standort hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        // A child may only be added while the location's field is not the last in its definition.
        // With 3 fields, index 1 passes (1 < 2), but index 2 is refused.
        int count = s.Definition.StandortDefinitionenFelder.Count;
        int index = s.Definition.StandortDefinitionenFelder.GetIndex(s.Feld);
        if (index < (count - 1))
        {
          StandorteWiz f = new StandorteWiz(s);
          if (f.ShowDialog() == DialogResult.OK)
          {
            // Added to both dictionaries, so StandorteCount includes the new location.
            GlobalData.Standorte.Add(f.Standort.ID, f.Standort);
            this.standorte.Add(f.Standort.ID, f.Standort);
          }
        }
        else
        {
          MessageBox.Show("Die Standortdefinition sieht eine weitere Erweiterung des Standortes nicht vor.", "Standort hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }

    private void standortbarcodeDruckenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (soTree1.SelectedNode != null)
      {
        // Each tree node carries its Standort in Tag.
        Standort s = (Standort)soTree1.SelectedNode.Tag;
        ZenraVo.CTR.frmBarcodePreview f = new ZenraVo.CTR.frmBarcodePreview(GlobalData.PrinterName, s);
        f.ShowDialog();
      }
    }

    private void standortVerändernToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        if ((soTree1.SelectedNode != null) && (soTree1.SelectedStandort != null))
        {
          Standort s = soTree1.SelectedStandort;
          if (s == null)
          {
            MessageBox.Show("Standort ist null.");
          }

          CTR.frmChangeText f = new CTR.frmChangeText("Standort", s.Bezeichnung);
          f.StartPosition = FormStartPosition.Manual;
          f.Location = Cursor.Position;
          if (f.ShowDialog() == DialogResult.OK)
          {
              // The update is written only when the text actually changed. Code and active flag
              // are passed on unchanged, and the global instance for the ID is updated.
              if (s.Bezeichnung != f.Wert)
              {
                  StandortBuilder builder = new StandortBuilder(GlobalData.DB.DAL);
                  builder.updateStandort(GlobalData.Standorte[s.ID], f.Wert, s.Code, s.Aktiv, GlobalData.CreateStandortToUpper);
              }
          }
        }
        else
        {
          MessageBox.Show("Standort konnte nicht gefunden werden.");
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Fehler: " + ex.Message);
      }
    }

    private void standortLöschenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (soTree1.SelectedNode != null)
      {
        Standort s = (Standort)soTree1.SelectedNode.Tag;
        StandortBuilder builder = new StandortBuilder(GlobalData.DB.DAL);
        // Deletion is refused while inventory is assigned to the location or its children.
        if (builder.Deletable(s))
        {
          builder.removeStandort(GlobalData.Standorte, s);
          standorte.Remove(s);
          // The selection is cleared and Standorte is reassigned so the tree redraws without the
          // removed node. pParentNode is then recomputed, because the old top node may be gone.
          soTree1.SelectedNode = null;
          soTree1.SelectedStandort = null;
          soTree1.Standorte = standorte;
          pParentNode = soTree1.Nodes.Count > 0 ? soTree1.Nodes[0] : null;
        }
        else
        {
          MessageBox.Show("Dem Containerstandort oder einem seiner untergeordneten Standorte ist Inventar zugewiesen und kann daher nicht gelöscht werden.", "Containerstandort löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
    }

    private void tsbtnClose_Click(object sender, EventArgs e)
    {
      // Raised only when there are subscribers, with empty event args.
      if (InventarDetailsClosed != null)
        InventarDetailsClosed(this, EventArgs.Empty);
    }

    private void cmStandorte_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Disables delete only for the top node. With no selection it stays enabled, and the delete
      // handler then does nothing.
      if ((soTree1.SelectedNode != null) && (soTree1.SelectedNode == pParentNode))
        standortLöschenToolStripMenuItem.Enabled = false;
      else
        standortLöschenToolStripMenuItem.Enabled = true;
    }
  }
}
