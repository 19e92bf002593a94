/*
 * Shows the check definitions in one list and, for the selected one, its steps grouped by check
 * procedure in a second list. setDAL must run before the control loads, because it loads the
 * dictionary that ReloadDefinitionen refreshes and adds the Optional column that each step row
 * fills. Load, typing in the search box, filterPruefDefinitionen and closing the wizard all end in
 * ReloadDefinitionen. That method reads the shared global definitions, applies the stored filter
 * and the search text, and empties the step list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ZenraVo.DAL;
using LanvaFen.Controls.Verwaltung.Wizard;
using ZenraVo.CTR;
using LanvaFen.BLL;

using System.Drawing;

namespace LanvaFen.Controls.Verwaltung
{
  public partial class Pruefdefinitionen : UserControl
  {
    private DataAccessSQLClient m_DAL = null;
    private PruefDefinition aktPruefDef;
    private PruefDefinitionDictionary PruefDefinitionen = null;
    /// <summary>
    /// Null means no filter. Once set, every later reload, including those from typing or closing
    /// the wizard, applies it again.
    /// </summary>
    private string m_Filter = null;

    private ElnoNoBoolColumnHeader boolcol = null;
    
    public Pruefdefinitionen()
    {
      InitializeComponent();
      // Image order matters: index 0 marks active definitions and index 1 inactive ones, as chosen
      // in ReloadDefinitionen.
      ImageList scrollimages = new ImageList();
      scrollimages.ImageSize = new Size(16, 16);
      scrollimages.ColorDepth = ColorDepth.Depth32Bit;
      scrollimages.Images.Add(LanvaFen.Properties.Resources.pruefdef_aktiv);
      scrollimages.Images.Add(LanvaFen.Properties.Resources.pruefdef_inaktiv);
      lvPruefDef.SmallImageList = scrollimages;
    }
    
    /// <summary>
    /// Setzen der DataAccessSQLClient
    /// </summary>
    public void setDAL(DataAccessSQLClient pDal)
    {
      m_DAL = pDal;

      PruefDefinitionen = new PruefDefinitionDB(pDal).GetAlleDefinitionen();

      // boolean Spalte erzeugen
      boolcol = new ZenraVo.CTR.ElnoNoBoolColumnHeader("Optional", 160);
      boolcol.Editable = false;
      boolcol.TrueImage = LanvaFen.Properties.Resources.Haken;
      boolcol.FalseImage = LanvaFen.Properties.Resources.Kasten;
      // Added after the three designer columns, so it is the fourth column and shows the fourth
      // sub-item that listPruefSchritte adds to each step.
      lvPruefSchritte.Columns.Add(boolcol);

      GlobalDataPruefungen.SetFeldFormat(this);

    }
    
    private void Pruefdefinitionen_Load(object sender, EventArgs e)
    {
      ReloadDefinitionen();
    }
    
    /// <summary>
    /// Aktualisiert die Übersichtsliste
    /// </summary>
    private void ReloadDefinitionen() {
      PruefDefinitionen.Refresh(false);
      // The refreshed list is replaced by the shared global one, which, narrowed by the last filter, is what gets listed.
      PruefDefinitionen = GlobalDataPruefungen.PruefDefinitionen;
      PruefDefinitionDictionary anzeige = m_Filter != null ? PruefDefinitionen.Filter(m_Filter) : PruefDefinitionen;

      lvPruefDef.Items.Clear();
      foreach (PruefDefinition pDef in anzeige.ValuesSorted)
      {
        ElnoNoListViewItem lvitem = new ElnoNoListViewItem(pDef.Beschreibung);
        lvitem.Tag = pDef;

        string gueltigVon = "";
        string gueltigBis = "";
        if (pDef.GueltigVon.HasValue)
        {
          gueltigVon = pDef.GueltigVon.Value.ToShortDateString();
        }
        if (pDef.GueltigBis.HasValue)
        {
          gueltigBis = pDef.GueltigBis.Value.ToShortDateString();
        }

        if (pDef.Aktiv)
        {
          lvitem.ImageIndex = 0;
        }
        else
        {
          lvitem.ImageIndex = 1;
        }

        string tooltip = "Beschreibung: " + pDef.Beschreibung
          + "\nNorm: " + pDef.Norm
          + "\nGültig von: " + gueltigVon
          + "\nGültig bis: " + gueltigBis
          + "\nIntervall: " + pDef.Intervall;
        lvitem.ToolTipText = tooltip;
        
        // A leading "%" switches from prefix to substring matching, both case-insensitive and
        // trimmed. For example, "Hoch" matches "Hochdruckprüfung" by prefix, and "%druck" matches
        // it by substring. Empty text matches every definition because every string starts with
        // "".
        if (!txt_Suche.Text.StartsWith("%"))
        {
          if (pDef.Beschreibung.ToUpper().Trim().StartsWith(txt_Suche.Text.ToUpper().Trim())) lvPruefDef.Items.Add(lvitem);
        }
        else
        {
          if (pDef.Beschreibung.ToUpper().Trim().Contains(txt_Suche.Text.Remove(0, 1).ToUpper().Trim())) lvPruefDef.Items.Add(lvitem);
        }
      }

      // Steps of the previously selected definition are dropped, since that item may no longer be
      // listed.
      lvPruefSchritte.Items.Clear();

      // The single column spans the list minus 25 pixels of room, so no horizontal scrollbar
      // appears.
      lvPruefDef.Columns[0].Width = lvPruefDef.Width - 25;
    }
    
    private void hudLvPruefDef_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Clearing the selection leaves aktPruefDef and the step list unchanged.
      if (lvPruefDef.SelectedItems.Count > 0)
      {
        aktPruefDef = (PruefDefinition)lvPruefDef.SelectedItems[0].Tag;

        listPruefSchritte();
      }
    }
    
    private void listPruefSchritte() {

      lvPruefSchritte.Items.Clear();

      // Gruppierung der Prüfschritte
      // Gruppen anlegen
      ArrayList pdf = new ArrayList(aktPruefDef.PruefSchritte.PruefVerfahren);
      pdf.Sort();
      foreach (string pf in pdf)
      {
        lvPruefSchritte.Groups.Add(pf, pf);
      }
      // PruefDefSchritte in Listview eintragen
      foreach (PruefDefinitionSchritt PdSch in aktPruefDef.PruefSchritte.ValuesSorted)
      { 
        // The first column shows the step's position in its sequence, then its name, instruction
        // and Optional flag.
        ElnoNoListViewItem li = new ElnoNoListViewItem(PdSch.Reihenfolge.ToString());
        li.SubItems.Add(PdSch.Bezeichnung);
        li.SubItems.Add(PdSch.Anweisung);
        if (PdSch.Optional)
        {
          li.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(true));
            }
        else
        {
          li.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(false));
            }
        li.Tag = PdSch;
        li.Group = lvPruefSchritte.Groups[PdSch.Pruefverfahren];
        lvPruefSchritte.Items.Add(li);
      }
    }

    /// <summary>
    /// Aktualisiert die Übersichtsliste
    /// </summary>
    public void filterPruefDefinitionen(string filter) {
      PruefDefinitionen.Refresh(false);
      PruefDefinitionen = PruefDefinitionen.Filter(filter);
      // Kept so that ReloadDefinitionen, which starts again from the global definitions, narrows
      // them by this filter.
      m_Filter = filter;
      
      ReloadDefinitionen();
    }
    
    private void tsbShowWizard_Click(object sender, EventArgs e)
    {
      PruefDefinition pDef = null;
      // With no selection the wizard gets null.
      if (lvPruefDef.SelectedItems.Count > 0)
      {
        pDef = (PruefDefinition)lvPruefDef.SelectedItems[0].Tag;
      }
      
      
      PruefungenWiz pWiz = new PruefungenWiz(pDef);
      pWiz.WizardClosed += new HuDIvWizard.WizardSheet.WizardClosedEventHandler(pWiz_WizardClosedEventHandler);
      // Modal, so WizardClosed triggers a reload before ShowDialog returns.
      pWiz.ShowDialog();

    }
    
    
    private void pWiz_WizardClosedEventHandler(object sender, EventArgs e)
    {
      ReloadDefinitionen();
    }
    

    private void lvPruefDef_DoubleClick(object sender, EventArgs e)
    { 
    }

    private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
    {
      ReloadDefinitionen();
    }
  }
}
