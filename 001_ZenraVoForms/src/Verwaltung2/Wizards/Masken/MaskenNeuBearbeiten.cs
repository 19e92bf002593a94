/*
 * A wizard page for creating a new mask, or renaming and re-describing an existing one, working on
 * a MaskenObjekt it shares with the other pages. When the page becomes active, it chooses the
 * banner text from the object's status and then either loads the current Name and Bezeichnung or
 * clears both fields. On Next, it validates the input and checks in the database that the name is
 * unique. It then inserts or updates the mask, jumps to page 1 and resets the status. On Back, for
 * the three known statuses, it clears the shared selection and jumps to page 0 or page 1 itself.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using ZenraVo;
using ZenraVo.CTR;
using ZenraVo.CTR.Templates;
using ZenraVo.LIC;
using ZenraVo.DAL;
using ZenraVo.ITF;
using HuDIvWizard;
using System.Globalization;
using System.ComponentModel;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    public class MaskenNeuBearbeiten : InternalWizardPage
    {
         
        private HuDatenfeldDyn feldMaskenName;
        private HuDatenfeldDyn feldMaskenBezeichnung;

        /// <summary>
        /// Shared with the wizard's other pages. Its aktuellerMaskenStatus chooses the create or
        /// edit path, and its MaskenID carries the affected record's id. Every handler reads it
        /// without a null check.
        /// </summary>
        private MaskenObjekt oMaskenObject = null;

        private System.ComponentModel.IContainer components = null;

        public MaskenNeuBearbeiten(MaskenObjekt oMaskenObject)
        {
            InitializeComponent();
            // Called after InitializeComponent, so both data fields already exist when the global
            // field format is applied.
            GlobalData.Feldformat.Format(this);
            
            
            this.oMaskenObject = oMaskenObject;
        }


        private void MaskenNeuBearbeiten_SetActive(object sender, CancelEventArgs e)
        {
            // No Finish button is offered, so the page is left only through the Next or Back
            // handlers.
            SetWizardButtons(WizardButtons.Next |WizardButtons.Back);
            if (oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.Neu || 
                oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.NeuVonStartseite)
            {
                this.Banner.Title = "Masken";
                this.Banner.Subtitle = "Maske erstellen";
            }
            else
            {
                this.Banner.Title = "Masken";
                this.Banner.Subtitle = "Maske bearbeiten";
            }

            DataRow rowMaskenContent = oMaskenObject.Maske;

            // Only Aendern loads stored values. Every other status clears both fields, so an
            // earlier entry does not reappear when the page is shown again.
            if (oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.Aendern)
            {
                feldMaskenName.bindControl(rowMaskenContent["Name"].ToString());
                feldMaskenBezeichnung.bindControl(rowMaskenContent["Bezeichnung"].ToString());
            }
            else
            {
                feldMaskenName.Wert = "";
                feldMaskenBezeichnung.Wert = "";
            }
        }

        private void MaskenNeuBearbeiten_WizardBack(object sender, WizardPageEventArgs e)
        {
            // The first branch sets the status to KeinStatus, so the second if cannot also run.
            // For any status other than these three, e.Cancel stays false and the wizard's normal
            // Back step happens.
            if (oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.NeuVonStartseite)
            {
                this.GetWizard().SetActivePage(0);
                // The selected row, its id and the status are cleared, so the shared object
                // carries no selection back to the earlier page.
                oMaskenObject.Maske = null;

                oMaskenObject.MaskenID = 0;

                oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.KeinStatus;
                e.Cancel = true;
            }

            if (oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.Aendern ||
                oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.Neu)
            {
                this.GetWizard().SetActivePage(1);
                oMaskenObject.Maske = null;

                oMaskenObject.MaskenID = 0;

                oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.KeinStatus;
                e.Cancel = true;
            }
        }

        private void MaskenNeuBearbeiten_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.Neu ||
                oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.NeuVonStartseite)
            {
                // The create path checks in order: the name is not empty, the name is not taken,
                // the description is not empty. Each failure shows its own message, sets e.Cancel
                // and keeps the page open before anything is inserted.
                if (feldMaskenName.Wert != null && feldMaskenName.Wert.ToString().Length>0)
                {
                    String eingabeMaskenName = feldMaskenName.Wert.ToString();
                    
                    if (!GlobalData.DB.existsMaske(eingabeMaskenName))
                    {
                        if (feldMaskenBezeichnung.Wert != null &&
                            feldMaskenBezeichnung.Wert.ToString().Length > 0)
                        {
                            String eingabeMaskenBezeichnung = feldMaskenBezeichnung.Wert.ToString();                            
                            // The id returned for the new row is kept in MaskenID for the pages
                            // that follow.
                            int maskenID = GlobalData.DB.addMaske(eingabeMaskenName, "",eingabeMaskenBezeichnung);
                            oMaskenObject.MaskenID = maskenID;

                           
                        }
                        else
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen553", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen554", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen555", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                //Wenn der Name geändert wird, soll jetzt auch überprüft werden, ob dieser Name schon für eine andere Maske vergeben ist. 
                //Wenn eine andere Maske mit diesem Namen existiert, wird die Abfrage abgebrochen.

                DataAccessParameterCollection dacParams = new DataAccessParameterCollection();

                //Der neue Maskenname
                String newName = feldMaskenName.Wert.ToString();

                String sql;

                String oldName = "";

                // The stored name is read by id so that keeping the unchanged name does not count
                // as a clash with itself.
                int id = oMaskenObject.MaskenID;
                sql = "SELECT Name FROM TBL_MASKEN WHERE ID = @ID";


                dacParams.Add("@ID", id, SqlDbType.Int);

                oldName = GlobalData.DB.DAL.getScalar(sql, dacParams);                


                // Example: mask 7 is called "Kunden". Leaving "Kunden" passes, because the names
                // are equal even though existsMaske is true. Renaming it to the name of another
                // mask fails. The comparison is exact and case-sensitive.
                if (!GlobalData.DB.existsMaske(newName) || //neuer Maskenname ist in der Datenbank noch nicht vorhanden
                     newName == oldName) //neuer Maskenname ist gleich dem Alten
                {

                    // If either field fails its own check, nothing is saved and the page stays
                    // open so the entry can be corrected.
                    if (this.feldMaskenBezeichnung.IstKorrekt && this.feldMaskenName.IstKorrekt)
                        GlobalData.DB.updateMaske(oMaskenObject.MaskenID, newName, "", feldMaskenBezeichnung.Wert.ToString());
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Same duplicate-name message as on the create path. Nothing is updated.
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen554", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                    return;
                }
            }

            // Both successful paths return to page 1. The status reset lets the next activation
            // start fresh. e.Cancel is set after the explicit jump, as in the Back handler.
            this.GetWizard().SetActivePage(1);


            oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.KeinStatus;
            e.Cancel = true;
            
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base class releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Forms.Verwaltung2.Wizards.Masken.MaskenNeuBearbeiten));
            this.feldMaskenName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldMaskenBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            // 
            // feldMaskenName
            // 
            this.feldMaskenName.Anzahl_Zeilen = 1;
            this.feldMaskenName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMaskenName.AuswahlBoxSQL = null;
            this.feldMaskenName.AuswahlBoxSQLSpalteID = null;
            this.feldMaskenName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldMaskenName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldMaskenName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldMaskenName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMaskenName.Berechtigt = true;
            resources.ApplyResources(this.feldMaskenName, "feldMaskenName");
            this.feldMaskenName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMaskenName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMaskenName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMaskenName.DatenTyp = "VARCHAR";
            this.feldMaskenName.Default = null;
            this.feldMaskenName.Editierbar = true;
            this.feldMaskenName.FeldDefinitionID = 0;
            this.feldMaskenName.Maskiert = false;
            this.feldMaskenName.MaximaleBreite = false;
            this.feldMaskenName.MaxLength = 50;
            this.feldMaskenName.Name = "feldMaskenName";
            this.feldMaskenName.Pflichtfeld = true;
            this.feldMaskenName.Regel = null;
            this.feldMaskenName.RegelToolTip = null;
            this.feldMaskenName.Sichtbar = true;
            this.feldMaskenName.Spaltenname = "";
            this.feldMaskenName.Wert = null;
            this.feldMaskenName.WertID = null;
            // 
            // feldMaskenBezeichnung
            // 
            this.feldMaskenBezeichnung.Anzahl_Zeilen = 1;
            this.feldMaskenBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMaskenBezeichnung.AuswahlBoxSQL = null;
            this.feldMaskenBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldMaskenBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldMaskenBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldMaskenBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldMaskenBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMaskenBezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldMaskenBezeichnung, "feldMaskenBezeichnung");
            this.feldMaskenBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMaskenBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMaskenBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMaskenBezeichnung.DatenTyp = "VARCHAR";
            this.feldMaskenBezeichnung.Default = null;
            this.feldMaskenBezeichnung.Editierbar = true;
            this.feldMaskenBezeichnung.FeldDefinitionID = 0;
            this.feldMaskenBezeichnung.Maskiert = false;
            this.feldMaskenBezeichnung.MaximaleBreite = false;
            this.feldMaskenBezeichnung.MaxLength = 100;
            this.feldMaskenBezeichnung.Name = "feldMaskenBezeichnung";
            this.feldMaskenBezeichnung.Pflichtfeld = true;
            this.feldMaskenBezeichnung.Regel = null;
            this.feldMaskenBezeichnung.RegelToolTip = null;
            this.feldMaskenBezeichnung.Sichtbar = true;
            this.feldMaskenBezeichnung.Spaltenname = "";
            this.feldMaskenBezeichnung.Wert = null;
            this.feldMaskenBezeichnung.WertID = null;
            // 
            // MaskenNeuBearbeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feldMaskenBezeichnung);
            this.Controls.Add(this.feldMaskenName);
            this.Name = "MaskenNeuBearbeiten";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.MaskenNeuBearbeiten_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.MaskenNeuBearbeiten_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.MaskenNeuBearbeiten_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.feldMaskenName, 0);
            this.Controls.SetChildIndex(this.feldMaskenBezeichnung, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
