/*
 * Shows a wizard page that summarises a bulk inventory entry and then creates the inventory items.
 * Its public fields hold the chosen master data, the inventory numbers and the extra field
 * controls. When the page becomes active, these are turned into a text summary. On Next, save()
 * writes one record per entry in Inventarnummern through GlobalData.DB, taking numbers either from
 * a running counter stored under LetzteInventarnummer or by counting up from the first entered
 * number past existing ones. The created numbers are then handed to the Endseite page, which is
 * shown next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using HuDIvWizard;

namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
  public class Zusammenfassung : InternalWizardPage
  {
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Label lblInventare;
    /// <summary>
    /// These fields are set from outside before the page is shown. Warengruppe, Status and Standort
    /// are dereferenced without checks in both the summary and save(), whereas Abteilung and
    /// Kostenstelle may stay null.
    /// </summary>
    public string Bezeichnung = null;
    public string MengeneinheitID = null;
    public InventarStatus Status = null;
    public Warengruppe Warengruppe = null;
    public Abteilung Abteilung = null;
    public Kostenstelle Kostenstelle = null;
    public Standort Standort = null;
    /// <summary>
    /// Only its count and its first and last entries are read; save() derives the numbers it
    /// actually stores itself.
    /// </summary>
    public List<string> Inventarnummern = new List<string>();
    /// <summary>
    /// Extra field controls of the product group; only controls whose exact type is HuDatenfeldDyn,
    /// HuDatenfeldKontakt or HuDatenfeldScript are summarised or saved.
    /// </summary>
    public List<Control> WGFelder = new List<Control>();
    /// <summary>
    /// Holds the numbers that were really stored, in creation order; nothing here clears it, so
    /// every save() call appends to it.
    /// </summary>
    private List<string> lstInventarnummernCreated = new List<string>();

    private System.ComponentModel.IContainer components = null;

    public Zusammenfassung()
    {
      // Format(this) runs after InitializeComponent so the panel and label it may style already
      // exist.
      InitializeComponent();

      //Setze die Schriftart für die Zusammenfassung
      GlobalData.Feldformat.Format(this);
    }

    #region Component Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zusammenfassung));
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.lblInventare = new System.Windows.Forms.Label();
      this.flowLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // Banner
      // 
      resources.ApplyResources(this.Banner, "Banner");
      this.Banner.Subtitle = "Die folgenden Inventarnummern werden erzeugt:";
      this.Banner.Title = "Inventarnummern";
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.lblInventare);
      resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      // 
      // lblInventare
      // 
      resources.ApplyResources(this.lblInventare, "lblInventare");
      this.lblInventare.Name = "lblInventare";
      // 
      // Zusammenfassung
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this.flowLayoutPanel1);
      this.Name = "Zusammenfassung";
      this.SetActive += new System.ComponentModel.CancelEventHandler(this.Zusammenfassung_SetActive);
      this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Zusammenfassung_WizardNext);
      this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.Zusammenfassung_WizardBack);
      this.Controls.SetChildIndex(this.Banner, 0);
      this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    private void Zusammenfassung_SetActive(object sender, CancelEventArgs e)
    {
      // Back and Next stay enabled, so inputs can still be changed before anything is written on
      // Next.
      SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

      string text = "";

      // Precondition: Inventarnummern holds at least one entry, because both branches below read
      // index 0.
      if (Inventarnummern.Count > 1)
        text += "Es werden " + Inventarnummern.Count + " Inventare angelegt\n\n";
      else
        text += "Es wird " + Inventarnummern.Count + " Inventar angelegt\n\n";

      text += "Als Stammdaten werden die folgenden Felder gefüllt: \n";
      // Several numbers are shown only as a range from first to last, e.g. "A001 bis A005".
      if (Inventarnummern.Count > 1)
        text += "Inventarnummern: " + Inventarnummern[0] + " bis " + Inventarnummern[Inventarnummern.Count - 1] + "\n";
      else
        text += "Inventarnummer: " + Inventarnummern[0] + "\n";

      text += "Bezeichnung: " + Bezeichnung + "\n";

      if (Abteilung != null)
        text += "Abteilung: " + Abteilung.Bezeichnung + "\n";

      if (Kostenstelle != null)
        text += "Kostenstelle: " + Kostenstelle.Bezeichnung + "\n";

      text += "Warengruppe: " + Warengruppe.Bezeichnung + "\n";
      text += "Status: " + Status.Bezeichnung + "\n";
      text += "Standort: " + Standort.BezeichnungKomplett + "\n\n";

      text += "Als erweiterte Daten werden die folgenden Felder gefüllt: \n";

      foreach (Control c in WGFelder)
      {
        // GetType equality excludes subclasses; only fields with WurdeGeaendert set are listed,
        // the same ones saveWGFelder stores.
        if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
        {
          ZenraVo.CTR.HuDatenfeldDyn hd = (ZenraVo.CTR.HuDatenfeldDyn)c;
          if (hd.WurdeGeaendert)
          {
            text += hd.Bezeichnung + " : " + hd.Wert + "\n";
          }
        }
      }

      lblInventare.Text = text;
    }

    private void Zusammenfassung_WizardBack(object sender, WizardPageEventArgs e)
    {
      // Steps back by index, so it relies on the page order set in the MassenerfassungWiz
      // constructor.
      GetWizard().SetActivePage(GetWizard().GetActiveIndex() - 1); //Gehe 1 Seite zurück
    }

    private void Zusammenfassung_WizardNext(object sender, WizardPageEventArgs e)
    {
      // Saving runs before navigation so the end page receives the final list of created numbers.
      save();
      MassenerfassungWiz wrz = (MassenerfassungWiz)GetWizard();
      // Index 5 is the sixth page added in the MassenerfassungWiz constructor, Endseite;
      // reordering those Pages.Add calls breaks this cast.
      Endseite es = (Endseite)wrz.Pages[5];
      es.setInventarnummern(lstInventarnummernCreated);
      GetWizard().SetActivePage(es);
    }

    private void save()
    {
      int count = Inventarnummern.Count;

      // InventarDB is used only to test whether a number already exists; the records themselves go
      // through GlobalData.DB.
      ZenraVo.BLL.InventarDB iDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);

      if (GlobalData.AutomatischeInventarnummernvergabe)
      {
        for (int i = 0; i < count; i++)
        {
          //erzeuge Inventarnummer
          string inventarnummer = "";
          string folgeInventarnummer = GlobalData.initField("LetzteInventarnummer");
          if (string.IsNullOrEmpty(folgeInventarnummer))
          {
            inventarnummer = GlobalData.initField("StartInventarnummer");
          }
          else
          { //Workaround für übertrag innerhalb der Wizard erzeuger
            Int64 longInventarnummer = 0;
            Int64.TryParse(folgeInventarnummer, out longInventarnummer);
            // Counting up keeps the stored width with leading zeros, e.g. "000123" parses to 123,
            // becomes 124 and is padded to "000124".
            inventarnummer = (longInventarnummer + 1).ToString().PadLeft(folgeInventarnummer.Length, '0');
          }

          // Skips numbers already taken, counting up the same way, e.g. if "000124" is taken,
          // "000125" is tried next.
          while (iDB.existsInventarnummer(inventarnummer))
          {
            Int64 longInventarnummer = 0;
            Int64.TryParse(inventarnummer, out longInventarnummer);
            inventarnummer = (longInventarnummer + 1).ToString().PadLeft(folgeInventarnummer.Length, '0');
          }

          //füge Inventar hinzu
          int mengenID = 0;
          // A missing or non-numeric MengeneinheitID leaves the unit ID at 0.
          Int32.TryParse(MengeneinheitID, out mengenID);

          // Kostenstelle is optional: if it is null, or its ID cannot be converted, the exception
          // is swallowed and the ID stays null.
          int? iKostenstelleID = null;
          try
          { iKostenstelleID = Convert.ToInt32(Kostenstelle.ID.ToString()); }
          catch { }
          int? inventarID = GlobalData.DB.addInventar(inventarnummer, null, Bezeichnung, Warengruppe.ID, (Abteilung != null ? (int?)Abteilung.ID : null), iKostenstelleID, null, mengenID, GlobalData.CurrentUser.ID);
          // Only when addInventar returns an ID is the number recorded and the location, status
          // and extra fields written; otherwise this pass adds nothing further.
          if (inventarID.HasValue)
          {
            lstInventarnummernCreated.Add(inventarnummer);
            int iInventarID = Convert.ToInt32(inventarID);
            if (GlobalData.AutomatischeInventarnummernvergabe)
            {
              GlobalData.DB.updateAnwendung("LetzteInventarnummer", inventarnummer);
            }
            //fülle Inventarnummern noch
            bool bInvSt = GlobalData.DB.addInventar_Standort(iInventarID, Standort.ID, Convert.ToDecimal(1), GlobalData.CurrentUser.ID);
            // The location was stored just above with a quantity of 1; status and extra fields
            // follow, keyed by the new ID.
            GlobalData.DB.updateInventar_Status(iInventarID, Status.ID, GlobalData.CurrentUser.ID);

            //Wgfelder
            saveWGFelder(iInventarID);
          }
        }
      }
      else
      {
        for (int i = 0; i < count; i++)
        {
          //erzeuge Inventarnummer
          string inventarnummer = "";
          // This starts empty on every pass, so each pass begins at Inventarnummern[0]. The loop
          // below then climbs past numbers found in the database, which includes numbers added in
          // earlier passes as long as existsInventarnummer sees them.
          string folgeInventarnummer = "";
          if (string.IsNullOrEmpty(folgeInventarnummer))
          {
            inventarnummer = Inventarnummern[0];
          }
          else
          {
            inventarnummer = folgeInventarnummer;
          }

          while (iDB.existsInventarnummer(inventarnummer))
          {
            // Only a leading run of letters is treated as prefix; the rest must be plain digits,
            // or int.Parse throws, e.g. for "AB/12". The Inventarnummern page tries this parse
            // on a number that saving counts up from and refuses one that fails.
            string InvPattern = "^[a-zA-Z]+";//prefix bzw. ^ = vorne und alles was  ist
            string InvPref= System.Text.RegularExpressions.Regex.Match(inventarnummer, InvPattern).Value;
            string InvSuff = System.Text.RegularExpressions.Regex.Replace(inventarnummer, InvPattern, "");//esrsetze prefix mit nix suffix wird dann wieder aufaddiert
            int InvSuffInt = int.Parse(InvSuff);
            int len= InvSuff.Length;
            //dynamic:wenn bei addition LÄnge 1 gewinnt ist suffix-länge+1 nicht größer sonst nicht ändern
            len= ((InvSuffInt + 1) / Math.Pow(10, len) == 1)? len+1:len;
            folgeInventarnummer = InvPref+(InvSuffInt + 1).ToString("D"+len);
            inventarnummer = folgeInventarnummer;
          }

          folgeInventarnummer = inventarnummer;

          //füge Inventar hinzu
          int mengenID = 0;
          Int32.TryParse(MengeneinheitID, out mengenID);

          int? iKostenstelleID = null;
          try
          { iKostenstelleID = Convert.ToInt32(Kostenstelle.ID.ToString()); }
          catch { }
          // This is the same call as in the automatic branch, but here the number is not written
          // back under LetzteInventarnummer.
          int? inventarID = GlobalData.DB.addInventar(inventarnummer, null, Bezeichnung, Warengruppe.ID, (Abteilung != null ? (int?)Abteilung.ID : null), iKostenstelleID, null, mengenID, GlobalData.CurrentUser.ID);
          if (inventarID.HasValue)
          {
            lstInventarnummernCreated.Add(inventarnummer);
            int iInventarID = Convert.ToInt32(inventarID);

            //fülle Inventarnummern noch
            bool bInvSt = GlobalData.DB.addInventar_Standort(iInventarID, Standort.ID, Convert.ToDecimal(1), GlobalData.CurrentUser.ID);
            GlobalData.DB.updateInventar_Status(iInventarID, Status.ID, GlobalData.CurrentUser.ID);

            //Wgfelder
            saveWGFelder(iInventarID);
          }

        }
      }

    }

    public void saveWGFelder(int InventarID)
    {
      // Writes one addInventar_Daten entry per changed extra field of the given item; each failure
      // shows its own message box and the loop goes on with the next field.
      foreach (Control c in WGFelder)
      {
        if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
        {
          ZenraVo.CTR.HuDatenfeldDyn hd = (ZenraVo.CTR.HuDatenfeldDyn)c;
          if (hd.WurdeGeaendert)
          {
            //füge Historie für das Zusatzfeld der Warengruppe hinzu
            bool bHInv = false;
            // DATETIME values are converted to the database's text form through
            // DAL.DatetimeToString; all other types are stored as Wert.ToString().
            if (hd.DatenTyp != "DATETIME")
            {
              bHInv = GlobalData.DB.addInventar_Daten(InventarID, hd.FeldDefinitionID, hd.Wert.ToString(), GlobalData.CurrentUser.ID);
            }
            else
            {//Konvertierung bei DATETIME
              // For a DATETIME field whose value is null nothing is written, bHInv stays false and
              // the message below is shown.
              if (hd.Wert != null)
              {
                DateTime datum = Convert.ToDateTime(hd.Wert);
                string datumText = GlobalData.DB.DAL.DatetimeToString(datum);
                bHInv = GlobalData.DB.addInventar_Daten(InventarID, hd.FeldDefinitionID, datumText, GlobalData.CurrentUser.ID);
              }
            }
            if (!bHInv)
            {
              System.Windows.Forms.MessageBox.Show("Inventar konnte nicht gespeichert werden.");
            }

          }
        }
        else if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldKontakt))
        {
          ZenraVo.CTR.HuDatenfeldKontakt hd = (ZenraVo.CTR.HuDatenfeldKontakt)c;
          // A contact field stores the selected contact's ID as text, or null when no contact is
          // set.
          if (hd.WurdeGeaendert)
          {
            //füge Historie für das Zusatzfeld der Warengruppe hinzu
            bool bHInv = GlobalData.DB.addInventar_Daten(InventarID, hd.FeldDefinitionID, hd.Kontakt != null ? hd.Kontakt.ID.ToString() : null, GlobalData.CurrentUser.ID);
            if (!bHInv)
            {
              System.Windows.Forms.MessageBox.Show("Inventar konnte nicht gespeichert werden.");
            }
          }
        }
        // This is a separate if rather than else if, but a control has only one exact type, so at
        // most one branch runs per control.
        if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldScript))
        {
          ZenraVo.CTR.HuDatenfeldScript hd = (ZenraVo.CTR.HuDatenfeldScript)c;
          if (hd.WurdeGeaendert)
          {
            //füge Historie für das SKript-Feld der Warengruppe hinzu
            bool bsk = GlobalData.DB.addInventar_Daten(InventarID, hd.FeldDefinitionID, hd.Wert != null ? hd.Wert.ToString() : null, GlobalData.CurrentUser.ID);
            if (!bsk)
            {
              System.Windows.Forms.MessageBox.Show("Inventar konnte nicht gespeichert werden.");
            }
          }
        }
      }
    }
    #region Overrides
    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
  }
}
