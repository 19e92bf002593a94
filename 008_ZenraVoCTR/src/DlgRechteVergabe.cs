/*
 * Shows the active user groups of the database in a check list and lets the user decide which of
 * them hold the rights of one rights type on one object. The constructor does all the work: it
 * builds the layout, reads once which groups already hold a permission of that type on the object
 * (the snapshot `inhaber`), and wires the OK click. The OK click compares each item's check with
 * that snapshot and writes only the differences. Cancel writes nothing. ctrRaisedError is a
 * separate read-only list of database messages.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Die Rechte eines Objektes: angehakt sind die aktiven Benutzergruppen, die Rechte des Rechtetyps
    /// auf das Objekt haben; OK gibt den angehakten Gruppen ohne sie alle Rechte des Rechtetyps und
    /// nimmt sie den nicht angehakten Gruppen.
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
            // The items are the DataRowViews of the group query, so DisplayMember shows their Name
            // column and the ID column stays reachable for the OK handler.
            clbGruppen = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Name" };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnAbbrechen });
            // The Fill list comes first in the collection so the bottom-docked button panel keeps
            // its own height instead of being covered.
            Controls.AddRange(new Control[] { clbGruppen, pnlButtons });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;

            // die Berechtigungen des Rechtetyps auf das Objekt
            const string strBerechtigungen = "SELECT TBL_BERECHTIGUNGEN.ID FROM TBL_BERECHTIGUNGEN INNER JOIN TBL_RECHTETYPEN ON TBL_BERECHTIGUNGEN.RechteTypID = TBL_RECHTETYPEN.ID WHERE TBL_RECHTETYPEN.CodeKey = @RECHTETYP AND TBL_BERECHTIGUNGEN.ObjektID = @OBJEKTID";
            // Builds a fresh collection on each call, so the delete can add @GRUPPENID to its own
            // copy without touching the parameters of the load query.
            Func<DataAccessParameterCollection> parameter = delegate
            {
                DataAccessParameterCollection param = new DataAccessParameterCollection();
                param.Add("@RECHTETYP", pRechteTypCodeKey, SqlDbType.VarChar);
                param.Add("@OBJEKTID", pObjektID, SqlDbType.VarChar);
                return param;
            };
            // The permission query is nested as an IN subquery, and DISTINCT gives one row per
            // group however many permissions of the type it holds.
            DataTable inhaber = pDAL.getDataTable("SELECT DISTINCT GruppenID FROM TBL_GRUPPEN_BERECHTIGUNGEN WHERE BerechtigungsID IN (" + strBerechtigungen + ")", parameter());

            // Only groups with Aktiv = 1 are listed, so rights of inactive groups are neither
            // shown nor changed here.
            DataTable gruppen = pDAL.getDataTable("SELECT ID, Name FROM TBL_GRUPPEN WHERE Aktiv = 1 ORDER BY Name", new DataAccessParameterCollection());
            foreach (DataRowView gruppe in gruppen.DefaultView)
                clbGruppen.Items.Add(gruppe, inhaber.Select("GruppenID = " + gruppe["ID"]).Length > 0);

            btnOK.Click += delegate
            {
                for (int i = 0; i < clbGruppen.Items.Count; i++)
                {
                    int iGruppenID = Convert.ToInt32(((DataRowView)clbGruppen.Items[i])["ID"]);
                    // Compares against the snapshot from opening the dialog, not against the
                    // current database state.
                    bool bHatRechte = inhaber.Select("GruppenID = " + iGruppenID).Length > 0;
                    // A group that held only some permissions of the type counts as a holder, so
                    // keeping it checked changes nothing for it.
                    if (clbGruppen.GetItemChecked(i) && !bHatRechte)
                        pUserRights.setObjectRight(pRechteTypCodeKey, "", pObjektID, iGruppenID);
                    else if (!clbGruppen.GetItemChecked(i) && bHatRechte)
                    {
                        DataAccessParameterCollection param = parameter();
                        param.Add("@GRUPPENID", iGruppenID, SqlDbType.Int);
                        // Removes every permission of this rights type on this object from the
                        // group, reusing the same subquery and its two parameters.
                        pDAL.sendStatement("DELETE FROM TBL_GRUPPEN_BERECHTIGUNGEN WHERE GruppenID = @GRUPPENID AND BerechtigungsID IN (" + strBerechtigungen + ")", param);
                    }
                }
                // Runs once after the loop, even when no item changed.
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
