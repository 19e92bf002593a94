/*
 * Shows the booking types as a checkbox tree with a filter text box above it, and raises
 * BuchungsartSelected whenever the set of checked types changes. bindBuchungsarten must be called
 * to fill the tree and to subscribe to GlobalData.Buchungsarten.OnChanged, which refills it on
 * every change; Dispose removes that subscription again. Whenever check marks are changed in code
 * (applying a selection, bulk checking via the context menu, clearing), the AfterCheck handler is
 * detached first, so listeners get a single event instead of one per node. The context menu acts
 * on the node that lay under the cursor when the menu opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TalviTec.BLL;
using TalviTec.DAL.Content;
using ZenraVo.BLL;

namespace TalviTec.Controls.FilterPanels
{
  public class FilterBuchungsarten : UserControl
  {    
    #region Ereignisdelegaten nach Eventargumenten
    /// <summary>
    /// delegate für das Ereignis BuchungsartSelected
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">zusätzliche Argumente</param>
    public delegate void BuchungsartSelectedEventHandler(object sender, EventArgs e);
    #endregion

    #region Ereignis
    /// <summary>
    /// das Ereignis, das die Änderung der ausgewählten Buchungsarten anzeigt
    /// </summary>
    public event BuchungsartSelectedEventHandler BuchungsartSelected;    
    #endregion

    private Button btnClearSelection;
    private TextBox txtFilter;
    private BATree treeView1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem alle_Unterknoten_TSMtem;
    private ToolStripMenuItem auswahlAllerUnterknotenZurücknehmenToolStripMenuItem;
    private Panel pnlMain;

    /// <summary>
    /// Node under the mouse when the context menu last opened; null when the cursor was over empty
    /// space.
    /// </summary>
    private TreeNode nodeFocused = null;
    private System.ComponentModel.IContainer components = null;

    public FilterBuchungsarten()
    {
      // Must run before the tool tip is set, because btnClearSelection only exists after
      // InitializeComponent.
      InitializeComponent();
      ToolTip lToolTip = new ToolTip();
      lToolTip.ToolTipTitle = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen1",GlobalData.Host.CultureInfo);
      lToolTip.SetToolTip(this.btnClearSelection, GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen2",GlobalData.Host.CultureInfo));
    }

    private void disposeEventHandler()
    {
      GlobalData.Buchungsarten.OnChanged -= new BuchungsartDictionary.OnChangedDelegate(buchungsarten_Changed);
    }

    public void bindBuchungsarten()
    {
      // Refills the tree whenever the shared dictionary changes; Dispose removes this subscription
      // through disposeEventHandler.
      GlobalData.Buchungsarten.OnChanged += new BuchungsartDictionary.OnChangedDelegate(buchungsarten_Changed);

      fillTreeView(GlobalData.Buchungsarten);
    }

    private void buchungsarten_Changed(object sender, EventArgs e)
    {
      fillTreeView(GlobalData.Buchungsarten);      
    }

    public BuchungsartDictionary SelectedBuchungsarten
    {
      get { return treeView1.SelectedBuchungsarten; }
      set
      {
        // Nodes whose ID is not in the new set keep their current check state, because
        // checkSelectedNodes only ever sets Checked to true.
        treeView1.SelectedBuchungsarten = value;
        // Detached so that applying a selection from code raises no BuchungsartSelected event.
        treeView1.AfterCheck -= new TreeViewEventHandler(treeView1_AfterCheck);
        checkSelectedNodes(treeView1.Nodes);
        treeView1.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);
      }
    }

    private void checkSelectedNodes(TreeNodeCollection pNodes)
    {
      foreach (TreeNode Node in pNodes)
      {
        // Every node's Tag must hold a Buchungsart, otherwise this cast throws.
        Buchungsart BA = (Buchungsart)Node.Tag;
        if (treeView1.SelectedBuchungsarten.Contains(BA.ID))
        {
          Node.Checked = true;
          // Expands each checked node so that checked entries inside it are visible.
          Node.Expand();
        }
        if (Node.Nodes.Count > 0)
        {
          checkSelectedNodes(Node.Nodes);
        }
      }
    }

    private void fillTreeView(BuchungsartDictionary buchungsarten)
    {
      treeView1.Buchungsarten = buchungsarten;
      treeView1.Refresh();
      // After the data is replaced, the text still in the filter box is applied to the tree again.
      if (txtFilter.Text.Length > 0)
        treeView1.Filter(txtFilter.Text);
    }

    public void entferneFilter()
    {
      // With a selection present, both handlers are detached, so the tree is reset without a chain
      // of AfterCheck and TextChanged events, and listeners are notified once at the end.
      if (treeView1.SelectedBuchungsarten.Count > 0)
      {
        treeView1.AfterCheck -= new TreeViewEventHandler(treeView1_AfterCheck);
        txtFilter.TextChanged -= new EventHandler(txtFilter_TextChanged);
        if (txtFilter.Text.Length > 0)
        {
          txtFilter.Text = "";
          txtFilter.BackColor = Color.White;
          treeView1.ClearSelection(false);
          // Because TextChanged is detached, the full dictionary is put back here directly instead
          // of through the filter handler.
          treeView1.Buchungsarten = GlobalData.Buchungsarten;
        }
        else
          treeView1.ClearSelection(true);
        treeView1.SelectedBuchungsarten.Clear();
        treeView1.SelectedNode = null;
        txtFilter.TextChanged += new EventHandler(txtFilter_TextChanged);
        treeView1.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);
        if (BuchungsartSelected != null)
          BuchungsartSelected(this, new EventArgs());
      }
      else if (txtFilter.Text.Length > 0)
      {
        // Without a selection, clearing the text fires txtFilter_TextChanged, which refills the
        // tree with an empty filter; no BuchungsartSelected event is raised.
        txtFilter.Text = "";
        txtFilter.BackColor = Color.White;
      }
    }

    private void btnClearSelection_Click(object sender, EventArgs e)
    {
      // Departments are refreshed first, then the booking-type filter and selection are cleared.
      GlobalData.Host.RefreshAbteilungen(false);
      entferneFilter();
    }

    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Selecting a node toggles its checkbox, and that change raises BuchungsartSelected through
      // treeView1_AfterCheck.
      e.Node.Checked = !e.Node.Checked;       
    }

    private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
    {
      if (BuchungsartSelected != null)
        BuchungsartSelected(this, new EventArgs());
    }

    private void clearNodeChecks(TreeNode pNode)
    {
      if (pNode.Checked)
        pNode.Checked = false;

      if (pNode.Nodes.Count > 0)
      {
        foreach (TreeNode lNode in pNode.Nodes)
        {
          clearNodeChecks(lNode);
        }
      }
    }

    private void txtFilter_TextChanged(object sender, EventArgs e)
    {
      string lAuswahl = txtFilter.Text.Trim();
      if (lAuswahl.Length > 0)
      {
        // A non-empty filter turns the box yellow; an apostrophe overrides this with red below.
        txtFilter.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
      }
      else
      {
        txtFilter.BackColor = System.Drawing.Color.White;
      }

      // Text containing an apostrophe only marks the box red and leaves the tree as it was.
      if (lAuswahl.Contains("'"))
      {
        txtFilter.BackColor = System.Drawing.Color.Red;
      }
      else
      {
        BuchungsartDictionary lBuchungsarten = new BuchungsartDictionary();

        // The shared list is refreshed before the filter is applied, so the search runs on current
        // data.
        GlobalData.refreshBuchungsarten(false);
        lBuchungsarten = GlobalData.Buchungsarten.Filter(lAuswahl);

        fillTreeView(lBuchungsarten);
      }
    }

    private void treeView1_BeforeSelect_1(object sender, TreeViewCancelEventArgs e)
    {
        // verhindern daß Nodes mit 1-Klick angewählt werden (das geht nur mit 2-Klick)
        if (e.Action == TreeViewAction.Unknown)
            e.Cancel = true;
    }

    private void alle_Unterknoten_TSMtem_Click(object sender, EventArgs e)
    {
      if (nodeFocused != null)
      {
        TreeNode tnNode = nodeFocused;
        
        // Checking every descendant one by one would otherwise raise one event per node; the event
        // is raised once after the handler is attached again.
        treeView1.AfterCheck -= new TreeViewEventHandler(treeView1_AfterCheck);
        if (!tnNode.Checked)
          tnNode.Checked = true;
        foreach (TreeNode tn in tnNode.Nodes)
        {
          checkChildNodes(tn, true);
        }
        treeView1.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);
        if (BuchungsartSelected != null)
          BuchungsartSelected(this, new EventArgs());
      }
    }

    private void auswahlAllerUnterknotenZurücknehmenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (nodeFocused != null)
      {
        TreeNode tnNode = nodeFocused;

        treeView1.AfterCheck -= new TreeViewEventHandler(treeView1_AfterCheck);
        if (tnNode.Checked)
          tnNode.Checked = false;
        foreach (TreeNode tn in tnNode.Nodes)
        {
          checkChildNodes(tn, false);
        }
        // Clears the selected node, so that selecting the same node again still fires AfterSelect.
        treeView1.SelectedNode = null;
        treeView1.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);
        if (BuchungsartSelected != null)
          BuchungsartSelected(this, new EventArgs());
      }
    }

    private void checkChildNodes(TreeNode pNode, bool pChecked)
    {
      // Assigns only when the state differs.
      if (pNode.Checked != pChecked)
        pNode.Checked = pChecked;
      foreach (TreeNode tn in pNode.Nodes)
      {
        checkChildNodes(tn, pChecked);
      }
    }

    private void cmStripWarengruppen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Cursor.Position is in screen coordinates and must be converted to tree coordinates before
      // GetNodeAt can look up the node.
      Point lLoc = treeView1.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
      nodeFocused = treeView1.GetNodeAt(lLoc);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Runs before the disposing check, so the subscription to the shared dictionary is removed
      // on both dispose paths.
      disposeEventHandler();
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterBuchungsarten));
      this.txtFilter = new TextBox();
      this.btnClearSelection = new Button();
      this.treeView1 = new BATree();
      this.contextMenuStrip1 = new ContextMenuStrip(this.components);
      this.alle_Unterknoten_TSMtem = new ToolStripMenuItem();
      this.auswahlAllerUnterknotenZurücknehmenToolStripMenuItem = new ToolStripMenuItem();
      this.pnlMain = new Panel();
      this.contextMenuStrip1.SuspendLayout();
      this.pnlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // txtFilter
      // 
      this.txtFilter.BackColor = Color.White;
      this.txtFilter.Dock = DockStyle.Top;
      this.txtFilter.Font = new Font("Microsoft Sans Serif", 10F);
      this.txtFilter.Location = new Point(0, 0);
      this.txtFilter.Name = "txtFilter";
      this.txtFilter.Size = new Size(250, 23);
      this.txtFilter.TabIndex = 10;
      this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
      // 
      // btnClearSelection
      // 
      this.btnClearSelection.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnClearSelection.BackColor = SystemColors.Control;
      this.btnClearSelection.BackgroundImage = TalviTec.Properties.Resources.Filter2HS;
      this.btnClearSelection.BackgroundImageLayout = ImageLayout.Center;
      this.btnClearSelection.Cursor = Cursors.Hand;
      this.btnClearSelection.FlatAppearance.BorderSize = 0;
      this.btnClearSelection.FlatStyle = FlatStyle.Flat;
      this.btnClearSelection.Location = new Point(228, 1);
      this.btnClearSelection.Name = "btnClearSelection";
      this.btnClearSelection.Size = new Size(21, 21);
      this.btnClearSelection.TabIndex = 6;
      this.btnClearSelection.UseVisualStyleBackColor = false;
      this.btnClearSelection.Click += new EventHandler(this.btnClearSelection_Click);
      // 
      // treeView1
      // 
      this.treeView1.AllowDrop = true;
      this.treeView1.BorderStyle = BorderStyle.FixedSingle;
      this.treeView1.Buchungsarten = null;
      this.treeView1.CheckBoxes = true;
      this.treeView1.ColorSelection = Color.FromArgb(255, 255, 128);
      this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
      this.treeView1.Dock = DockStyle.Fill;
      this.treeView1.ImageIndex = 0;
      this.treeView1.Location = new Point(0, 23);
      this.treeView1.MultiSelect = false;
      this.treeView1.Name = "treeView1";
      this.treeView1.SelectedImageIndex = 0;
      this.treeView1.SelectedNodes = (List<TreeNode>)resources.GetObject("treeView1.SelectedNodes");
      this.treeView1.ShowNodeToolTips = true;
      this.treeView1.Size = new Size(250, 244);
      this.treeView1.TabIndex = 11;
      this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
      this.treeView1.BeforeSelect += new TreeViewCancelEventHandler(this.treeView1_BeforeSelect_1);
      this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
        this.alle_Unterknoten_TSMtem,
        this.auswahlAllerUnterknotenZurücknehmenToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new Size(296, 48);
      this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.cmStripWarengruppen_Opening);
      // 
      // alle_Unterknoten_TSMtem
      // 
      this.alle_Unterknoten_TSMtem.Name = "alle_Unterknoten_TSMtem";
      this.alle_Unterknoten_TSMtem.Size = new Size(295, 22);
      this.alle_Unterknoten_TSMtem.Text = "Alle Unterknoten auswählen";
      this.alle_Unterknoten_TSMtem.Click += new EventHandler(this.alle_Unterknoten_TSMtem_Click);
      // 
      // auswahlAllerUnterknotenZurücknehmenToolStripMenuItem
      // 
      this.auswahlAllerUnterknotenZurücknehmenToolStripMenuItem.Name = "auswahlAllerUnterknotenZurücknehmenToolStripMenuItem";
      this.auswahlAllerUnterknotenZurücknehmenToolStripMenuItem.Size = new Size(295, 22);
      this.auswahlAllerUnterknotenZurücknehmenToolStripMenuItem.Text = "Auswahl aller Unterknoten zurücknehmen";
      this.auswahlAllerUnterknotenZurücknehmenToolStripMenuItem.Click += new EventHandler(this.auswahlAllerUnterknotenZurücknehmenToolStripMenuItem_Click);
      // 
      // pnlMain
      // 
      this.pnlMain.Controls.Add(this.btnClearSelection);
      this.pnlMain.Controls.Add(this.treeView1);
      this.pnlMain.Controls.Add(this.txtFilter);
      this.pnlMain.Dock = DockStyle.Fill;
      this.pnlMain.Location = new Point(0, 0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new Size(250, 267);
      this.pnlMain.TabIndex = 12;
      // 
      // FilterBuchungsarten
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.pnlMain);
      this.MinimumSize = new Size(250, 267);
      this.Name = "FilterBuchungsarten";
      this.Size = new Size(250, 267);
      this.contextMenuStrip1.ResumeLayout(false);
      this.pnlMain.ResumeLayout(false);
      this.pnlMain.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
