using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Nach dem Anlegen eines Objektes: Auswahl der Benutzergruppen, die alle Rechte des Rechtetyps
    /// auf das Objekt erhalten.
    /// </summary>
    public class DlgRechteVergabe : Form
    {
        private CheckedListBox clbGruppen;

        public DlgRechteVergabe(string pObjektID, string pRechteTypCodeKey, Rights pUserRights, DataAccessSQLClient pDAL)
        {
            Text = "Rechtevergabe";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(300, 350);
            clbGruppen = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Name" };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnAbbrechen });
            Controls.AddRange(new Control[] { clbGruppen, pnlButtons });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;

            DataTable gruppen = pDAL.getDataTable("SELECT ID, Name FROM TBL_GRUPPEN WHERE Aktiv = 1 ORDER BY Name", new DataAccessParameterCollection());
            foreach (DataRowView gruppe in gruppen.DefaultView)
                clbGruppen.Items.Add(gruppe);

            btnOK.Click += delegate
            {
                foreach (DataRowView gruppe in clbGruppen.CheckedItems)
                    pUserRights.setObjectRight(pRechteTypCodeKey, "", pObjektID, Convert.ToInt32(gruppe["ID"]));
                pUserRights.refreshRights();
            };
        }
    }

    /// <summary>
    /// Zeigt die Meldungen der Datenbank (RAISERROR), die bei einem Vorgang aufgetreten sind.
    /// </summary>
    public class ctrRaisedError : Form
    {
        public ctrRaisedError(System.Collections.Generic.List<GarbeRa.CustomSqlErrorEventArgs> pErrors)
        {
            Text = "Hinweise";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new Size(450, 300);
            ListBox lbMeldungen = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
            foreach (GarbeRa.CustomSqlErrorEventArgs e in pErrors)
                lbMeldungen.Items.Add(e.Meldung);
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { lbMeldungen, btnOK });
            AcceptButton = btnOK;
        }
    }
}
