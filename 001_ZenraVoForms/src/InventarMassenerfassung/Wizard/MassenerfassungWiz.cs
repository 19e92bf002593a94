using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using HuDIvWizard;

namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
  /// <summary>
  /// Zusammenfassung der Wizard Definition
  /// Es wurde eine freie Verzeichnierung gewählt, sodass man neue Seiten einfach durch Hinzufügen der jeweiligen Seite einbinden kann.
  /// Man muss jeweils die Seite selber definieren, dazu kann prinzipiell ein Usercontrol verwendet werden.
  /// Dies wird jedoch stark eingeschränkt als dieser dann lediglich als Erbung des InternalWizardPage angelegt werden muss.
  /// Jedes mal wenn neue Seiten hinzugefügt werden soll diese Klasse hier angepasst werden.
  /// Dazu wird jede Seite min Index hinzugefügt die man einfügen will.
  /// Beachten Sie, dass so die Seiten geladen werden und damit auch deren Konstrucktoren angesprochen.
  /// Am Anfang ist daher der Datenabgleich zu bewerkstelligen um fertige Inventargegenstände zu erzeugen (ZenraVo.BLL).
  /// 
  /// * Mit Next wird der nächst höhere Index geladen, ist keine höher mehr vorhanden wird das Wizard beendet.
  /// </summary>
  public class MassenerfassungWiz : WizardSheet
  {
    /// <summary>
    /// Constructor muss Wizzard initialisieren
    /// </summary>
    public MassenerfassungWiz()
    {
      InitializeComponent();
      // Sets a fixed size after InitializeComponent, so it overrides any size applied from the
      // resources.
      Size =new System.Drawing.Size(300,150);//feste Größe
      Icon = GlobalData.AppIcon;//Icon das auch von den anderen verwendet wird
      //seiten einfügen
      Pages.Add(new Startseite());
      Pages.Add(new Inventarnummern());
      Pages.Add(new Stammdaten());
      Pages.Add(new ErweiterteFelder());
      Pages.Add(new Zusammenfassung());
      Pages.Add(new Endseite());
    }
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MassenerfassungWiz));
      this.SuspendLayout();
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MassenerfassungWiz";
      this.ResumeLayout(false);

    }
  }
}
