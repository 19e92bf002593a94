/*
 * Lists cost types (Grund objects) from KostenstellenDB and filters them case-insensitively by the
 * start of their Kennung as the search text changes. New and changed cost types go through the
 * KostenartenHinfuegen dialog, and deletion runs after a Yes/No prompt. After each change
 * fillKostenarten rebuilds the list from the database, using the current search text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Kostenarten
{
    /// <summary>
    /// User control for the aministrations of kostenarten resources.
    /// </summary>
    public partial class KostenartenVerwalten : UserControl
    {
        private KostenstellenDB oKostenstellenDB;
        private Grund oSelectedGrund = null;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="KostenartenVerwalten"/> class.
        /// </summary>
        public KostenartenVerwalten()
        {
            InitializeComponent();

            oKostenstellenDB = new KostenstellenDB(GlobalData.DB.DAL);
            // An empty search text matches every Kennung, so the full list is shown.
            fillKostenarten("");

            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Sets the control.
        /// </summary>
        public void SetControl()
        {
            tsbtnKostenartAendern.Enabled = false;
        }

        private void lvKostenart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabling depends on whether the list has any rows, not on the selection; the click
            // handlers check SelectedItems themselves.
            if (lvKostenart.Items.Count > 0)
            {
                tsbtnKostenartAendern.Enabled = true;
                tsbtnKostenartLoeschen.Enabled = true;
            }
            else
            {
                tsbtnKostenartAendern.Enabled = false;
                tsbtnKostenartLoeschen.Enabled = false;
            }
        }

        /// <summary>
        /// Fetches all cost types again on every call and filters them in memory. A null result
        /// leaves the list empty.
        /// </summary>
        private void fillKostenarten(string psuchtext)
        {
            if (lvKostenart.Items.Count > 0)
                lvKostenart.Items.Clear();

            List<Grund> oKostenarten = oKostenstellenDB.GetKostenarten();

            if (oKostenarten != null)
            {
                foreach (Grund oGrund in oKostenarten)
                {
                    if (!psuchtext.StartsWith("%"))
                    {
                        // Prefix test after upper-casing both sides: "ab" matches "AB10" but not
                        // "XAB".
                        if (oGrund.Kennung.ToUpper().StartsWith(psuchtext.ToUpper()))
                        {
                            ListViewItem oLVI = new ListViewItem(oGrund.Kennung);
                            oLVI.SubItems.Add(oGrund.Bezeichnung);
                            oLVI.Tag = oGrund;
                            lvKostenart.Items.Add(oLVI);

                        }
                    }
                    else
                    {
                        if (oGrund.Kennung.ToUpper().StartsWith(psuchtext.ToUpper()))
                        {
                            ListViewItem oLVI = new ListViewItem(oGrund.Kennung);
                            oLVI.SubItems.Add(oGrund.Bezeichnung);
                            oLVI.Tag = oGrund;
                            lvKostenart.Items.Add(oLVI);
                        }
                    }
                }
            }
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Text containing an apostrophe only changes the background and leaves the list
            // unchanged. Otherwise the raw, untrimmed text filters the list, so a leading space
            // matches only a Kennung that starts with a space.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                string SuchFeld = tstxtSuchen.Text.Substring(0, 1);

                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string sucheTxt = tstxtSuchen.Text;
                    fillKostenarten(sucheTxt);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                // Whitespace-only text trims to an empty filter and shows all cost types again.
                tstxtSuchen.BackColor = Color.White;
                string csuch = tstxtSuchen.Text.Trim();
                fillKostenarten(csuch);
            }
        }

        private void tsbtnNeueKostenart_Click(object sender, EventArgs e)
        {
            // Status.Neu with a null Grund opens the dialog for a new entry.
            KostenartenHinfuegen frmNeuerKostenart = new KostenartenHinfuegen(KostenartenHinfuegen.Status.Neu, null);

            if (frmNeuerKostenart.ShowDialog() == DialogResult.OK)
            {
                fillKostenarten(tstxtSuchen.Text);
            }
        }

        private void tsbtnKostenartLoeschen_Click(object sender, EventArgs e)
        {
            if (lvKostenart.SelectedItems.Count > 0)
            {
                List<Grund> kostenarten = new List<Grund>();
                StringBuilder sbTags = new StringBuilder();
                string tags = "";

                // Build a list of grund objects and one string for the querstion if you are sure to delete this one.
                foreach (ListViewItem item in lvKostenart.SelectedItems)
                {
                    // Get Grund from tag
                    Grund kostenart = item.Tag as Grund;
                    if (kostenart != null)
                    {
                        kostenarten.Add(kostenart);

                        // Set Tags
                        sbTags.Append(kostenart.Kennung);
                        sbTags.Append(", ");
                    }
                }

                tags = sbTags.ToString();
                // Removes the trailing ", ": "K1, K2, " becomes "K1, K2". Rows without a Grund tag
                // add nothing, which leaves an empty string.
                if (tags.Length >= 2)
                {
                    tags = tags.Remove(tags.Length - 2, 2);
                }


                // Check if the sould delete this one
                DialogResult ueberpruefung;
                ueberpruefung = MessageBox.Show(
                    "Soll(en) die Kostenart(en) '" + tags + "' wirklich gelöscht werden?",
                    "Kostenart Löschen",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                if (ueberpruefung == DialogResult.Yes)
                {
                    // Each cost type is deleted by its ID, and the list is rebuilt and both
                    // buttons disabled after every deletion.
                    foreach (Grund kostenart in kostenarten)
                    {
                        oKostenstellenDB.DeleteKostenart(kostenart.ID);

                        fillKostenarten(tstxtSuchen.Text);

                        tsbtnKostenartAendern.Enabled = false;
                        tsbtnKostenartLoeschen.Enabled = false;
                    }
                }
            }
        }

        private void tsbtnKostenartAendern_Click(object sender, EventArgs e)
        {
            if (lvKostenart.SelectedItems.Count > 0)
            {
                // Only the first selected row is edited.
                Grund kostenart = lvKostenart.SelectedItems[0].Tag as Grund;
                if(kostenart != null)
                {
                    KostenartenHinfuegen frmKostenartAendern = new KostenartenHinfuegen(KostenartenHinfuegen.Status.Aktualisieren, kostenart);

                    if (frmKostenartAendern.ShowDialog() == DialogResult.OK)
                    {
                        // Rebuilding the list clears the selection, so both buttons are disabled
                        // to match.
                        fillKostenarten(tstxtSuchen.Text);

                        tsbtnKostenartAendern.Enabled = false;
                        tsbtnKostenartLoeschen.Enabled = false;
                    }
                }
            } 
        }
    }
}
