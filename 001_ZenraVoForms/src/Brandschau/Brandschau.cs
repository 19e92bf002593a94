/*
 * Runs or shows one fire inspection as a column of step controls, one per text of its definition,
 * each filled from the saved step with the same text ID. Any edit enables Speichern, which
 * rewrites all answered steps and raises OnBrandSchauChanged. Abschließen saves first, counts the
 * steps answered with false, asks the closing dialog for a date, writes the result, creates the
 * next inspection and closes the window. In ReadOnly mode the toolbar is hidden, so neither action
 * can run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Forms.Brandschau.Controls;
using ZenraVo.Forms.Objekt.Controls;

namespace ZenraVo.Forms.Brandschau
{
    /// <summary>
    /// Durchführen (Modus Neu) oder Ansehen (ReadOnly) einer Brandschau: je Text der
    /// Brandschaudefinition ein Schritt (BrandschauText2) mit Bewertung und Bemerkung, gespeichert
    /// in TBL_BRANDSCHAU_SCHRITTE. Abschließen trägt Ergebnis (1 ohne, 2 mit unerfüllten Auflagen),
    /// Datum und Benutzer ein und legt zum gewählten Termin die nächste Brandschau an, bei
    /// unerfüllten Auflagen als Nachschau.
    /// </summary>
    public class Brandschau : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public enum Modus { Neu, ReadOnly }
        public delegate void BrandschauChanged(object sender, EventArgs e);
        public event BrandschauChanged OnBrandSchauChanged;

        private BLL.Objekt objekt;
        private BLL.Brandschau brandschau;
        private FlowLayoutPanel pnlSchritte = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private ToolStripButton tsbtnSpeichern = new ToolStripButton("Speichern") { Enabled = false };
        private ToolStripButton tsbtnAbschliessen = new ToolStripButton("Abschließen");

        public Brandschau(BLL.Objekt pObjekt, BLL.Brandschau pBrandschau, Modus pModus)
        {
            objekt = pObjekt;
            brandschau = pBrandschau;
            // The window name carries the inspection ID, so each inspection window gets its own
            // name.
            Name = "B#" + brandschau.ID;
            Text = objekt.Bezeichnung;
            foreach (BrandschauText text in brandschau.BrandschauDefinition.Texte)
            {
                BrandschauText2 schritt = new BrandschauText2(text.ID, text.Header, text.Text);
                foreach (BrandschauSchritt s in brandschau.Schritte)
                    if (s.TextID == text.ID) schritt.Bind(s);
                schritt.ReadOnly = pModus == Modus.ReadOnly;
                // Any change turns saving on, and speichern turns it off again, so the button is
                // enabled only while there are unsaved edits.
                schritt.Changed += delegate { tsbtnSpeichern.Enabled = true; };
                pnlSchritte.Controls.Add(schritt);
            }
            ToolStrip toolStrip = new ToolStrip { Visible = pModus == Modus.Neu };
            toolStrip.Items.AddRange(new ToolStripItem[] { tsbtnSpeichern, tsbtnAbschliessen });
            tsbtnSpeichern.Click += delegate { speichern(); };
            tsbtnAbschliessen.Click += delegate { abschliessen(); };
            // The toolbar is added after the fill panel, so WinForms docks it first at the top and
            // the panel fills what is left.
            Controls.Add(pnlSchritte);
            Controls.Add(toolStrip);
            GlobalData.Feldformat.Format(this);
        }

        private void speichern()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@BrandschauID", brandschau.ID, SqlDbType.Int);
            // All saved steps are deleted before being written again from the controls, so the
            // table mirrors the panel; a step whose answer went back to null disappears from it.
            GlobalData.DB.DAL.ExecuteNonQuery("DELETE FROM TBL_BRANDSCHAU_SCHRITTE WHERE BrandschauID = @BrandschauID", param);
            // The cast holds because the constructor puts only BrandschauText2 controls into this
            // panel.
            foreach (BrandschauText2 schritt in pnlSchritte.Controls)
            {
                if (schritt.Wert == null) continue;
                param = new DataAccessParameterCollection();
                param.Add("@BrandschauID", brandschau.ID, SqlDbType.Int);
                param.Add("@TextID", schritt.TextID, SqlDbType.Int);
                param.Add("@Ergebnis", schritt.Wert, SqlDbType.Bit);
                param.Add("@Bemerkung", schritt.Bemerkungen, SqlDbType.NVarChar);
                param.Add("@Baulich", schritt.Baulich, SqlDbType.Bit);
                param.Add("@Organisatorisch", schritt.Organisatorisch, SqlDbType.Bit);
                param.Add("@Einsatzrelevant", schritt.Einsatzrelevant, SqlDbType.Bit);
                GlobalData.DB.DAL.ExecuteNonQuery("INSERT INTO TBL_BRANDSCHAU_SCHRITTE (BrandschauID, BrandschauTextID, Ergebnis, Bemerkung, Baulich, Organisatorisch, Einsatzrelevant) " +
                    "VALUES (@BrandschauID, @TextID, @Ergebnis, @Bemerkung, @Baulich, @Organisatorisch, @Einsatzrelevant)", param);
            }
            tsbtnSpeichern.Enabled = false;
            // Listeners hear about every save, including the one made inside abschliessen.
            if (OnBrandSchauChanged != null) OnBrandSchauChanged(this, EventArgs.Empty);
        }

        private void abschliessen()
        {
            // Saving first makes the stored steps match what is counted below.
            speichern();
            int offen = 0;
            foreach (BrandschauText2 schritt in pnlSchritte.Controls)
                if (false.Equals(schritt.Wert)) offen++;

            frmBrandschauAbschliessen dlg = new frmBrandschauAbschliessen(objekt, offen);
            DialogResult result = dlg.ShowDialog();
            // Only OK and Yes continue; Yes also produces the report further down, and any other
            // result leaves the inspection open.
            if (result != DialogResult.OK && result != DialogResult.Yes) return;

            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", brandschau.ID, SqlDbType.Int);
            // Result 2 when at least one requirement is open, otherwise 1; with offen = 2 from the
            // example the stored result is 2.
            param.Add("@Ergebnis", offen > 0 ? 2 : 1, SqlDbType.Int);
            param.Add("@Am", DateTime.Now, SqlDbType.DateTime);
            param.Add("@Von", GlobalData.CurrentUser.ToString(), SqlDbType.NVarChar);
            GlobalData.DB.DAL.ExecuteNonQuery("UPDATE TBL_BRANDSCHAU SET Ergebnis = @Ergebnis, DurchgefuehrtAm = @Am, DurchgefuehrtVon = @Von WHERE ID = @ID", param);

            Brandschaunummer_Generator bsng = new Brandschaunummer_Generator(objekt.ID);
            // With open items the number is derived from this inspection's ID as a follow-up;
            // otherwise a fresh number is made for the chosen date.
            string nummer = offen > 0 ? bsng.generate_Nummer_Nachschau(brandschau.ID) : bsng.generate_Nummer_NewBrandschau(dlg.Termin);
            string anlass = new BrandschauDB(GlobalData.DB.DAL).GetBrandschau_dataRow(brandschau.ID)["Anlass"].ToString();
            // The next inspection is always created for the same object and definition, on the
            // dialog's date and with the Anlass of the one just closed.
            GlobalData.DB.insertBrandschau(objekt.ID, brandschau.BrandschauDefinition.ID, dlg.Termin, anlass, nummer);

            if (result == DialogResult.Yes)
                new Bericht_generator().generate_report_Brandschau(new BrandschauDB(GlobalData.DB.DAL).GetBrandschau(brandschau.ID), objekt);
            if (OnBrandSchauChanged != null) OnBrandSchauChanged(this, EventArgs.Empty);
            Close();
        }
    }
}
