/*
 * Creates a new order or edits an existing one in a docked window. The user works with header
 * fields tied to lookup tables, a grid of order positions, three free texts, a discount and a
 * block of total labels. The constructor branches on the form type and on whether the current user
 * owns the order, and that decision sets the creator ID, rights and lists used throughout. Every
 * field change runs CheckFieldChanged, which gates the Save button. SaveDaten inserts or updates
 * and then rebinds the fields. LoadPositionen reloads the grid from the database and always ends
 * in LoadSummen, which refreshes the totals and can write the order's total back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing.Text;
using DalveDor.BLL;
using ZenraVo;
using DalveDor.Forms;
using DalveDor.Verwaltung;

namespace DalveDor.Forms
{
    public partial class BestellungNeuBearbeiten : DockContent
    {
        /// <summary>
        /// Two discount kinds, a percentage or a fixed amount. The Rabatttyp field below starts at
        /// Prozent.
        /// </summary>
        private enum RabattTyp
        {
            Prozent = 0,
            Betrag = 1
        }

        /// <summary>
        /// Starts as Neu for a new order. SaveDaten switches it to Bearbeiten after the first
        /// insert, so later saves update instead of inserting again. LoadSummen also checks it
        /// before writing totals.
        /// </summary>
        private Global.Formtyp _Formtyp = Global.Formtyp.Neu;
        /// <summary>
        /// Set only when the order belongs to another user. Otherwise it stays null, and null is
        /// what Artikelauswahl and BestellpositionNeuBearbeiten then receive.
        /// </summary>
        private ZenraVo.BLL.Rights FremdeRechte;
        /// <summary>
        /// Becomes Fremde when the order's creator differs from the logged-in user.
        /// addKostenstellenfeld uses it to choose which rights the Kostenstelle field gets.
        /// </summary>
        private Global.Bestelltyp _Bestelltyp = Global.Bestelltyp.Eigene;

        /// <summary>
        /// The row the form was opened with. It is read only in the constructor, for the ID and the
        /// creator's display name.
        /// </summary>
        private System.Data.DataRow _dr;
        /// <summary>
        /// Null for a new order until the first save stores the ID returned by AddBestellung.
        /// Position loading, history entries and the history dialog all key on it.
        /// </summary>
        private object _BestellungID;
        private RabattTyp Rabatttyp = RabattTyp.Prozent;
        decimal Rabatt = 0;
        /// <summary>
        /// String form of the creator's user ID: the current user for own and new orders, the owner
        /// for foreign ones. It selects the Aktenzeichen list and is handed to the dialogs.
        /// </summary>
        private string ErstellerID;
        /// <summary>
        /// Working copies of the three free texts, changed only through the TexteHinzufuegen
        /// dialogs and stored on the order by SaveDaten.
        /// </summary>
        private string Kopftext = "";
        private string Fusstext = "";
        private string Notiz = "";
        /// <summary>
        /// Last saved text values. SaveHistorie compares the working copies against them and
        /// updates them after logging, so each change is logged once.
        /// </summary>
        private string KopftextOrig = "";
        private string FusstextOrig = "";
        private string NotizOrig = "";
        /// <summary>
        /// Tax rates shown and passed to clsSummen. A new order takes them from the configuration,
        /// an existing one from its stored values. SaveDaten always writes the configuration rates
        /// to the order.
        /// </summary>
        private decimal MwStReduziert = 0;
        private decimal MwStNormal = 0;
        /// <summary>
        /// Built in code by addKostenstellenfeld rather than in InitializeComponent. It must exist
        /// before the constructor binds it and before CheckFieldChanged or setSchreibschutz touch
        /// it.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Kostenstelle> feldKostenstelle;
        /// <summary>
        /// Replaced by every LoadPositionen call and used as the grid's data source. LoadSummen
        /// computes the totals from it.
        /// </summary>
        private DataTable dtPositionen = new DataTable();
        /// <summary>
        /// Set by setSchreibschutz. It is passed to the text, discount and position dialogs so they
        /// open read-only.
        /// </summary>
        private bool bSchreibschutz = false;
        /// <summary>
        /// The order's total as loaded. LoadSummen compares against it and never updates it, so
        /// every later comparison is against the value the form was opened with.
        /// </summary>
        private object oSummeOrig = 0;

        /// <summary>
        /// The order held in memory. An edit replaces it with one built from the passed row.
        /// SaveDaten fills it from the fields, and the discount and status dialogs receive this
        /// same instance.
        /// </summary>
        private clsBestellung actBestellung = new clsBestellung();
        /// <summary>
        /// Declared in this part of the class; InitializeComponent creates, configures and places
        /// both fields.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeldDyn feldFirma;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktenzeichen;

        public BestellungNeuBearbeiten(Global.Formtyp Formtyp, DataRow dr)
        {
            InitializeComponent();
            // Later holds the creator's Aktenzeichen list, reused below to preselect the only
            // entry when there is exactly one.
            DataTable dt = new DataTable();
            this._Formtyp = Formtyp;
            this._dr = dr;

            // The Sachkonto field stays hidden, but it still gets lookup data, a binding and is
            // saved like the other fields.
            feldSachkonto.Visible = false;

            // A new order has no ID yet, so the history menu stays disabled until SaveDaten
            // inserts the order. Passing null to GetAktiveFirmen differs from the edit branch,
            // which passes the order's firm ID.
            if (Formtyp == Global.Formtyp.Neu)
            {
                this.ErstellerID = Global.BenutzerID.ToString();
                this.feldFirma.AuswahlboxDatatable = Global.DB.GetAktiveFirmen(null);
                // This PSP list is replaced further down by the assignment that passes
                // actBestellung._PSPElementID.
                this.feldPSPElement.AuswahlboxDatatable = Global.DB.GetPSPElementeAktiv(null);
                this.HistorieToolStripMenuItem.Enabled = false;
            }
            else
            {
                // Edit path: the ID and the whole order come from the passed row, and the loaded
                // total is kept for LoadSummen's change check.
                this._BestellungID = _dr["ID"];
                this.actBestellung = new clsBestellung(_dr);
                oSummeOrig = actBestellung._Summe;

                this.feldFirma.AuswahlboxDatatable = Global.DB.GetAktiveFirmen(actBestellung._FirmaID);

                // IDs are compared as strings. When the order belongs to someone else, ErstellerID
                // becomes the owner's, and a Rights object is built for a Benutzer carrying only
                // that ID. The Kostenstelle field and the position dialogs then receive the
                // owner's rights instead of the current user's.
                if (actBestellung._BenutzerID.ToString() != Global.BenutzerID.ToString())
                {
                    this._Bestelltyp = Global.Bestelltyp.Fremde;
                    ErstellerID = actBestellung._BenutzerID.ToString();
                    ZenraVo.BLL.Benutzer FremderUser = new ZenraVo.BLL.Benutzer(Convert.ToInt32(actBestellung._BenutzerID.ToString()), "", "", "", "", false, "", 0);
                    this.FremdeRechte = new ZenraVo.BLL.Rights(FremderUser, Global.DB.Dal);
                }
                else
                    this.ErstellerID = Global.BenutzerID.ToString();

                // Appends "Erstellt von: <Benutzer> am <date>" to the toolbar. The name comes from
                // the passed row and the date from the order's _Datum.
                ToolStripSeparator separator;
                separator = new ToolStripSeparator();
                this.toolStrip1.Items.Add(separator);
                ToolStripLabel lblErstelltVon = new ToolStripLabel("Erstellt von: " + dr["Benutzer"].ToString() + " am " + Convert.ToDateTime(actBestellung._Datum.ToString()));
                this.toolStrip1.Items.Add(lblErstelltVon);
            }


            // For a foreign order this is the owner's Aktenzeichen list, because ErstellerID was
            // switched above.
            dt = Global.DB.GetAktenzeichenByBenutzerID(this.ErstellerID);
            this.feldAktenzeichen.AuswahlboxDatatable = dt;
            this.feldZahlungsbedingungen.AuswahlboxDatatable = Global.DB.GetZahlungsbedingungen();
            this.feldCOAuftrag.AuswahlboxDatatable = Global.DB.GetCOAuftraege();
            this.feldSachkonto.AuswahlboxDatatable = Global.DB.GetSachkonten();
            this.feldPSPElement.AuswahlboxDatatable = Global.DB.GetPSPElementeAktiv(actBestellung._PSPElementID); 
            // setDAL and addKostenstellenfeld run before any binding. addKostenstellenfeld relies
            // on _Bestelltyp and FremdeRechte from above, and the edit branch below binds
            // feldKostenstelle.
            setDAL();
            this.addKostenstellenfeld();

            // The edit and delete buttons wait for a grid selection. The CellFormatting handler is
            // attached here in code, not in the designer.
            this.btnDeletePosition.Enabled = false;
            this.btnEditPosition.Enabled = false;
            this.gvPositionen.CellFormatting += new DataGridViewCellFormattingEventHandler(gvPositionen_CellFormatting);

            if (Formtyp == Global.Formtyp.Neu)
            {
                // Neue Bestellung erfassen
                this.Text = "Bestellung anlegen";
                // The offer fields start hidden. feldAngebot_HasChanged shows them when the offer
                // box is ticked.
                this.feldAngebotsdatum.Visible = false;
                this.feldAngebotNummer.Visible = false;
                this.feldFirma.bindControl(null);
                
                // With exactly one Aktenzeichen row, that entry is preselected. With zero or
                // several rows, the field starts empty and the user must choose.
                if(dt.Rows.Count == 1)
                    this.feldAktenzeichen.bindControlByID(dt.Rows[0]["ID"]);
                else
                    this.feldAktenzeichen.bindControl(null);
                
                this.feldZahlungsbedingungen.bindControl(null);
                this.feldAngebotNummer.bindControl(null);
                this.feldAngebotsdatum.bindControl(null);
                this.feldAngebot.bindControl(null);
                this.feldCOAuftrag.bindControl(null);
                this.feldPSPElement.bindControl(null);
                this.feldSachkonto.bindControl(null);
                // These actions need a stored order ID. SaveDaten enables them after the first
                // insert.
                this.btnAddPosition.Enabled = false;
                this.btnRabatt.Enabled = false;
                this.btnStatus.Enabled = false;
                this.btnVorschau.Enabled = false;

                this.MwStNormal = Global.Konfiguration.MwStNormal;
                this.MwStReduziert = Global.Konfiguration.MwStReduziert;
            }
            else
            {
                // Bestellung bearbeiten
                this.Text = "Bestellung bearbeiten";
                // Lookup fields are bound by their stored IDs, while plain values such as the
                // offer number are bound directly.
                this.feldFirma.bindControlByID(actBestellung._FirmaID);
                this.feldAktenzeichen.bindControlByID(actBestellung._AktenzeichenID);
                this.feldZahlungsbedingungen.bindControlByID(actBestellung._ZahlungsbedingungID);
                this.feldAngebotNummer.bindControl(actBestellung._AngebotsNummer);
                this.feldAngebotsdatum.bindControl(actBestellung._AngebotVom);
                this.feldCOAuftrag.bindControlByID(actBestellung._COAuftragID);
                this.feldPSPElement.bindControlByID(actBestellung._PSPElementID);
                this.feldSachkonto.bindControlByID(actBestellung._SachkontoID);
                // An order with a stored offer date shows the offer fields with the box ticked.
                // The date is not marked mandatory in either branch here, unlike in
                // feldAngebot_HasChanged.
                if (actBestellung._AngebotVom != DBNull.Value)
                {
                    this.feldAngebot.bindControl(true);
                    this.feldAngebotNummer.Visible = true;
                    this.feldAngebotsdatum.Visible = true;
                    this.feldAngebotsdatum.Pflichtfeld = false;
                }
                else
                {
                    this.feldAngebot.bindControl(false);
                    this.feldAngebotNummer.Visible = false;
                    this.feldAngebotsdatum.Visible = false;
                    this.feldAngebotsdatum.Pflichtfeld = false;
                }

                this.feldBelegdatum.bindControl(actBestellung._Belegdatum);
                // The cost center is looked up by its integer ID in Global.Kostenstellen and bound
                // as an object.
                ZenraVo.BLL.Kostenstelle kost = Global.Kostenstellen[Convert.ToInt32(actBestellung._KostenstellenID)];
                this.feldKostenstelle.bindControl(kost);
                this.MwStNormal = (decimal) actBestellung._MwStNormal;
                this.MwStReduziert = (decimal)actBestellung._MwStReduziert;


                // Mono's grid builds its columns anew when the form gets docked (new binding
                // context), losing what LoadPositionen hides and renames; there it loads on Load.
                if (Type.GetType("Mono.Runtime") != null) this.Load += delegate { this.LoadPositionen(); };
                else this.LoadPositionen();
                // Working copy and saved copy start equal, so SaveHistorie logs nothing for the
                // texts until the user changes one. ToString turns a DBNull value into an empty
                // string.
                Kopftext = actBestellung._Kopftext.ToString();
                Fusstext = actBestellung._Fusstext.ToString();
                Notiz = actBestellung._Notiz.ToString();
                KopftextOrig = actBestellung._Kopftext.ToString();
                FusstextOrig = actBestellung._Fusstext.ToString();
                NotizOrig = actBestellung._Notiz.ToString();

                // Runs after all bindings, because it disables fields that must already hold their
                // values.
                this.setSchreibschutz();
            }

            // Save starts disabled in both modes. After construction only CheckFieldChanged
            // enables it.
            this.tsbSave.Enabled = false;
        }

        /// <summary>
        /// Fills only the unbound imgRechnung column. The cell looks at the hidden OhneRechnung
        /// column of the same row, so that column must stay in the grid, only invisible.
        /// </summary>
        private void gvPositionen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            DataGridViewCell gvcel = gvPositionen.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (gvPositionen.Columns[e.ColumnIndex].Name == "imgRechnung")
            {
                // True shows the money_delete icon with "Ohne Rechnung". False and DBNull both
                // show the plain money icon with "Mit Rechnung".
                if(gvPositionen.Rows[e.RowIndex].Cells["OhneRechnung"].Value != DBNull.Value)
                    {
                        if (Convert.ToBoolean( gvPositionen.Rows[e.RowIndex].Cells["OhneRechnung"].Value ))
                        {
                            gvcel.ToolTipText = "Ohne Rechnung";
                            e.Value = (System.Drawing.Image)(global::DalveDor.Properties.Resources.money_delete);
                        }
                        else
                        {
                            gvcel.ToolTipText = "Mit Rechnung";
                            e.Value = (System.Drawing.Image)(global::DalveDor.Properties.Resources.money);
                        }
                    }
                    else
                    {
                        gvcel.ToolTipText = "Mit Rechnung";
                        e.Value = (System.Drawing.Image)(global::DalveDor.Properties.Resources.money);
                    }
                
            }
        }

        /// <summary>
        /// Hands the global data access object to every designer-created data field. The generic
        /// Kostenstelle field is not among them; it gets its entries through Stammdaten.
        /// </summary>
        private void setDAL()
        {
            this.feldZahlungsbedingungen.DAL = Global.DAL;
            this.feldAktenzeichen.DAL = Global.DAL;
            this.feldFirma.DAL = Global.DAL;
            this.feldAngebotNummer.DAL = Global.DAL;
            this.feldAngebotsdatum.DAL = Global.DAL;
            this.feldAngebot.DAL = Global.DAL;
            this.feldBelegdatum.DAL = Global.DAL;
            this.feldCOAuftrag.DAL = Global.DAL;
            this.feldPSPElement.DAL = Global.DAL;
            this.feldSachkonto.DAL = Global.DAL;
        }

        /// <summary>
        /// Creates the cost-center field in code, marked mandatory. It uses the owner's rights for
        /// a foreign order and the current user's rights otherwise. IgnoreRights is set after the
        /// rights are assigned.
        /// </summary>
        private void addKostenstellenfeld()
        {
            this.feldKostenstelle = new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Kostenstelle>();
            this.feldKostenstelle.ColorControl = SystemColors.Control;
            this.feldKostenstelle.Pflichtfeld = true;
            this.feldKostenstelle.ColorPflichtfeld1 = Color.IndianRed;
            this.feldKostenstelle.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            this.feldKostenstelle.Bezeichnung = "Kostenstelle";
            if (this._Bestelltyp == Global.Bestelltyp.Eigene)
                this.feldKostenstelle.UserRights = Global.UserRights;
            else
                this.feldKostenstelle.UserRights = this.FremdeRechte;
            this.feldKostenstelle.SetKostenstellenGrundistPflicht(false);
            this.feldKostenstelle.IgnoreRights = true;
            // The choices are the active filtered cost centers. If the order's own cost center is
            // not among them, it is added from the full Global.Kostenstellen so the field can
            // still show it; for example, an inactive center 42 on an existing order is added. A
            // null or non-numeric ID skips this step.
            ZenraVo.BLL.KostenstelleDictionary kh = Global.KostenstellenGefiltert.Aktive;
            int i = -1;
            if (this.actBestellung._KostenstellenID != null && int.TryParse(this.actBestellung._KostenstellenID.ToString(), out i))
            {
                if (!kh.Contains(i))
                {
                    kh.Add(i, Global.Kostenstellen[i]);
                }
            }
            
            this.feldKostenstelle.Stammdaten = kh;
            this.feldKostenstelle.Location = new Point(660, 75);
            // Changes run through the same feld_HasChanged handler as the designer fields. The
            // field is added to the form itself, not to panel1.
            this.feldKostenstelle.HasChanged += new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Kostenstelle>.HasChangedEventHandler(feld_HasChanged);
            this.Controls.Add(this.feldKostenstelle);
        }

        /// <summary>
        /// Two conditions lock the order. A status above 1 locks it, so status 2 is read-only. An
        /// order of another user locks it unless the current user has EDITALL.
        /// </summary>
        private void setSchreibschutz()
        {
            if (Convert.ToInt32(actBestellung._StatusID) > 1)
                this.bSchreibschutz = true;
            else
                this.bSchreibschutz = false;

            if (!Global.Rechte.EDITALL && actBestellung._BenutzerID.ToString() != Global.BenutzerID.ToString())
                this.bSchreibschutz = true;

            // A locked order disables all header fields, hides add and delete, and relabels the
            // edit button "Anzeigen" so positions can still be opened for viewing.
            if (this.bSchreibschutz)
            {
                this.feldAktenzeichen.Enabled = false;
                this.feldAngebot.Enabled = false;
                this.feldAngebotNummer.Enabled = false;
                this.feldAngebotsdatum.Enabled = false;
                this.feldBelegdatum.Enabled = false;
                this.feldCOAuftrag.Enabled = false;
                this.feldFirma.Enabled = false;
                this.feldKostenstelle.Enabled = false;
                this.feldPSPElement.Enabled = false;
                this.feldZahlungsbedingungen.Enabled = false;
                this.feldSachkonto.Enabled = false;
                this.btnAddPosition.Visible = false;
                this.btnDeletePosition.Visible = false;
                this.btnEditPosition.Text = "Anzeigen";
            }
        }

        private void feldAngebot_HasChanged(object sender, EventArgs e)
        {
            // Wert is cast straight to bool. Ticking the box shows the offer date and number and
            // makes the date mandatory, and unticking hides both again. Save is then re-evaluated.
            if ((bool)this.feldAngebot.Wert == true)
            {
                this.feldAngebotsdatum.Visible = true;
                this.feldAngebotNummer.Visible = true;
                this.feldAngebotsdatum.Pflichtfeld = true;
            }
            else
            {
                this.feldAngebotsdatum.Visible = false;
                this.feldAngebotNummer.Visible = false;
                this.feldAngebotsdatum.Pflichtfeld = false;
            }
            this.CheckFieldChanged();
        }

        private void feld_HasChanged(object sender, EventArgs e)
        {
            this.CheckFieldChanged();
        }

        /// <summary>
        /// Save is enabled only when every data field reports IstKorrekt. The loops match the exact
        /// type HuDatenfeldDyn, so the generic Kostenstelle field is checked separately below.
        /// </summary>
        private void CheckFieldChanged()
        {
            bool isAllCorrect = true;

            foreach (Control cnt in this.Controls)
            {
                if (cnt.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn f = (ZenraVo.CTR.HuDatenfeldDyn)cnt;
                    if (!f.IstKorrekt)
                    {
                        isAllCorrect = false;
                    }
                }
            }

            // Firma and Zahlungsbedingungen live in panel1, not directly on the form, so that
            // container is scanned as well.
            foreach (Control cnt in this.panel1.Controls)
            {
                if (cnt.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn f = (ZenraVo.CTR.HuDatenfeldDyn)cnt;
                    if (!f.IstKorrekt)
                    {
                        isAllCorrect = false;
                    }
                }
            }

            if (!feldKostenstelle.IstKorrekt)
            {
                isAllCorrect = false;
            }

            if (isAllCorrect == true)
            {
                this.tsbSave.Enabled = true;
            }
            else
            {
                this.tsbSave.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the header-text editor with the current text and the lock flag. OK only updates
        /// the working copy and re-evaluates Save; the database sees the text on the next
        /// SaveDaten.
        /// </summary>
        private void btnKopftext_Click(object sender, EventArgs e)
        {
            TexteHinzufuegen th = new TexteHinzufuegen(TexteHinzufuegen.FormTyp.Kopftext, this.Kopftext, this.bSchreibschutz);
            if (th.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Kopftext = th.Wert;
                CheckFieldChanged();
            }
        }

        /// <summary>
        /// Same flow as the header text, for the footer text.
        /// </summary>
        private void btnFusstext_Click(object sender, EventArgs e)
        {
            TexteHinzufuegen th = new TexteHinzufuegen(TexteHinzufuegen.FormTyp.Fusstext, this.Fusstext, this.bSchreibschutz);
            if (th.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Fusstext = th.Wert;
                CheckFieldChanged();
            }
        }

        /// <summary>
        /// Same flow as the header text, for the note.
        /// </summary>
        private void btnNotiz_Click(object sender, EventArgs e)
        {
            TexteHinzufuegen th = new TexteHinzufuegen(TexteHinzufuegen.FormTyp.Notiz, this.Notiz, this.bSchreibschutz);
            if (th.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Notiz = th.Wert;
                CheckFieldChanged();
            }
        }

        private void btnAddPosition_Click(object sender, EventArgs e)
        {
            // Guards on the grid's current row count before opening the article selection.
            if (gvPositionen.RowCount > 99)
            {
                MessageBox.Show("Es sind maximal 99 Positionen zulässig.", "Hinweis");
            }
            else
            {
                // The dialog receives the firm's ID and displayed name, the order ID, the foreign
                // rights, the creator and the current row count. On OK the positions are reloaded
                // from the database, which also refreshes the totals.
                Artikelauswahl Artikelauswahl = new Artikelauswahl(this.feldFirma.WertID, this.feldFirma.Wert.ToString(), this._BestellungID, this.FremdeRechte, this.ErstellerID, this.gvPositionen.RowCount);
                if (Artikelauswahl.ShowDialog() == DialogResult.OK)
                {
                    this.LoadPositionen();
                }
            }
        }

        private void BestellungNeuBearbeiten_Load(object sender, EventArgs e)
        {
            // Without a default goods-receipt location, the user is asked to pick one for the
            // creator. Cancelling closes the form through BeginInvoke, which defers the close
            // until the Load handler has returned.
            if (Global.WareneingansstandortID.Equals(""))
            {
                MessageBox.Show("Es wurde noch kein Wareneingangsstandort als Standard definiert!", "Hinweis");
                Wareneingangsstandorte wws = new Wareneingangsstandorte(this.ErstellerID, Wareneingangsstandorte.Formtyp.Benutzer );
                if (wws.ShowDialog() == DialogResult.Cancel)
                    this.BeginInvoke(new MethodInvoker(CloseMe));
            }
        }

        private void CloseMe()
        {
            this.Close();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveDaten();
        }

        /// <summary>
        /// Copies the field values into actBestellung and then inserts or updates. Afterwards it
        /// rebinds the fields to the saved values and disables Save and the position buttons.
        /// </summary>
        private void SaveDaten()
        {
            // When the offer box is not ticked, offer number and date are cleared to DBNull even
            // if they still hold values.
            if ((bool)this.feldAngebot.Wert == true)
            {
                this.actBestellung._AngebotsNummer = this.feldAngebotNummer.Wert;
                this.actBestellung._AngebotVom = this.feldAngebotsdatum.Wert;
            }
            else
            {
                this.actBestellung._AngebotsNummer = DBNull.Value;
                this.actBestellung._AngebotVom = DBNull.Value;
            }

            if (this._Formtyp == Global.Formtyp.Neu)
            {
                this.actBestellung._AktenzeichenID = this.feldAktenzeichen.WertID;
                this.actBestellung._FirmaID = this.feldFirma.WertID;
                this.actBestellung._ZahlungsbedingungID = this.feldZahlungsbedingungen.WertID;
                // A text that is empty or only whitespace is stored as null, and any other text is
                // stored unchanged.
                if (this.Kopftext.Trim().Length > 0)
                    this.actBestellung._Kopftext = this.Kopftext;
                else
                    this.actBestellung._Kopftext = null;
                if (this.Fusstext.Trim().Length > 0)
                    this.actBestellung._Fusstext = this.Fusstext;
                else
                    this.actBestellung._Fusstext = null;
                if (this.Notiz.Trim().Length > 0)
                    this.actBestellung._Notiz = this.Notiz;
                else
                    this.actBestellung._Notiz = null;
                // Both branches store the current time as _Datum on every save. A new order starts
                // with status 1.
                this.actBestellung._Datum = DateTime.Now;
                this.actBestellung._BenutzerID = Global.BenutzerID;
                // The cost center is taken from the bound Kostenstelle object's ID. The tax rates
                // come from the current configuration, not from the form's rate fields.
                this.actBestellung._KostenstellenID = this.feldKostenstelle.Wert.ID;
                this.actBestellung._MwStNormal = Global.Konfiguration.MwStNormal;
                this.actBestellung._MwStReduziert = Global.Konfiguration.MwStReduziert;
                this.actBestellung._StatusID = 1;
                this.actBestellung._Belegdatum = this.feldBelegdatum.Wert;
                this.actBestellung._COAuftragID = this.feldCOAuftrag.WertID;
                this.actBestellung._PSPElementID = this.feldPSPElement.WertID;
                this.actBestellung._SachkontoID = this.feldSachkonto.WertID;

                // The returned ID becomes the form's order ID. Switching to Bearbeiten makes the
                // next save an update and allows positions, discount, status, preview and history.
                this.actBestellung._ID = Global.DB.AddBestellung(this.actBestellung);
                this._BestellungID = this.actBestellung._ID;

                this._Formtyp = Global.Formtyp.Bearbeiten;
                this.btnAddPosition.Enabled = true;
                this.btnRabatt.Enabled = true;
                this.btnStatus.Enabled = true;
                this.btnVorschau.Enabled = true;
                this.HistorieToolStripMenuItem.Enabled = true;
                // Logs the creation under the current user's first and last name.
                Global.DB.AddBestellungHistorie(this.actBestellung._ID, "Bestellung", "", "Bestellung angelegt.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }
            else
            {
                this.actBestellung._AktenzeichenID = this.feldAktenzeichen.WertID;
                this.actBestellung._FirmaID = this.feldFirma.WertID;
                this.actBestellung._ZahlungsbedingungID = this.feldZahlungsbedingungen.WertID;
                if (this.Kopftext.Trim().Length > 0)
                    this.actBestellung._Kopftext = this.Kopftext;
                else
                    this.actBestellung._Kopftext = null;
                if (this.Fusstext.Trim().Length > 0)
                    this.actBestellung._Fusstext = this.Fusstext;
                else
                    this.actBestellung._Fusstext = null;
                if (this.Notiz.Trim().Length > 0)
                    this.actBestellung._Notiz = this.Notiz;
                else
                    this.actBestellung._Notiz = null; 
                this.actBestellung._Datum = DateTime.Now;
                this.actBestellung._KostenstellenID = this.feldKostenstelle.Wert.ID;
                this.actBestellung._MwStNormal = Global.Konfiguration.MwStNormal;
                this.actBestellung._MwStReduziert = Global.Konfiguration.MwStReduziert;
                this.actBestellung._Belegdatum = this.feldBelegdatum.Wert;
                this.actBestellung._COAuftragID = this.feldCOAuftrag.WertID;
                this.actBestellung._PSPElementID = this.feldPSPElement.WertID;
                this.actBestellung._SachkontoID = this.feldSachkonto.WertID;
                // An update logs per-field changes afterwards through SaveHistorie.
                Global.DB.UpdateBestellung(this.actBestellung);
                this.SaveHistorie();
            }

            // Rebinding with the values just stored on actBestellung puts the fields back in step
            // with the database.
            Global.refreshBestellungen();
            this.feldAktenzeichen.bindControlByID(this.actBestellung._AktenzeichenID);
            this.feldBelegdatum.bindControl(actBestellung._Belegdatum);
            this.feldFirma.bindControlByID(this.actBestellung._FirmaID);
            ZenraVo.BLL.Kostenstelle kost = Global.Kostenstellen[Convert.ToInt32(actBestellung._KostenstellenID)];
            this.feldKostenstelle.bindControl(kost);
            this.feldZahlungsbedingungen.bindControlByID(this.actBestellung._ZahlungsbedingungID);
            this.feldCOAuftrag.bindControlByID(actBestellung._COAuftragID);
            this.feldPSPElement.bindControlByID(actBestellung._PSPElementID);
            this.feldSachkonto.bindControlByID(actBestellung._SachkontoID);
            // Unlike the constructor, the offer date is marked mandatory here when the box is
            // ticked.
            if ((bool)this.feldAngebot.Wert == true)
            {
                this.feldAngebot.bindControl(true);
                this.feldAngebotNummer.Visible = true;
                this.feldAngebotsdatum.Visible = true;
                this.feldAngebotsdatum.Pflichtfeld = true;
            }
            else
            {
                this.feldAngebot.bindControl(false);
                this.feldAngebotNummer.Visible = false;
                this.feldAngebotsdatum.Visible = false;
                this.feldAngebotsdatum.Pflichtfeld = false;
            }
            this.feldAngebotNummer.bindControl(actBestellung._AngebotsNummer);
            this.feldAngebotsdatum.bindControl(actBestellung._AngebotVom);
            this.tsbSave.Enabled = false;
            this.btnDeletePosition.Enabled = false;
            this.btnEditPosition.Enabled = false;
        }

        /// <summary>
        /// Loads the order's positions, adds a computed price column, numbers the rows, hides
        /// technical columns and refreshes the totals. When the query returns null, the grid keeps
        /// its previous data and only the button states are updated.
        /// </summary>
        private void LoadPositionen()
        {
            this.dtPositionen = Global.DB.GetBestellpositionenByBestellungID(this._BestellungID);

            if (dtPositionen != null)
            {
                this.dtPositionen.Columns.Add("PreisBerechnet", typeof(decimal));

                int position = 1;
                foreach (DataRow dr in dtPositionen.Rows)
                {
                    // The computed price is Preis divided by PreisProEinheit times Anzahl. For
                    // example, Preis 12.50 per 10 units with Anzahl 4 gives 12.50 / 10 * 4 = 5.00.
                    // A PreisProEinheit of 0 throws DivideByZeroException.
                    decimal dcPreis = Decimal.Parse(dr["Preis"].ToString());
                    decimal dcPreisProEinheit = Decimal.Parse(dr["PreisProEinheit"].ToString());
                    decimal dcAnzahl = Decimal.Parse(dr["Anzahl"].ToString());
                    decimal dcPreisBerechnet = dcPreis / dcPreisProEinheit * dcAnzahl;
                    dr["PreisBerechnet"] = dcPreisBerechnet.ToString("F2");
                    // Positions are renumbered 1, 2, 3 … in the order of the returned rows. This
                    // overwrites the Position value in memory only.
                    dr["Position"] = position.ToString("");
                    position++;
                }

                // The image column has to exist before binding; CellFormatting later supplies its
                // images.
                ExtendImageColumns();
                
                gvPositionen.DataSource = dtPositionen;
                // Each name here must match a column returned by
                // GetBestellpositionenByBestellungID.
                gvPositionen.Columns["ID"].Visible = false;
                gvPositionen.Columns["BestellungID"].Visible = false;
                gvPositionen.Columns["FirmaID"].Visible = false;
                gvPositionen.Columns["AnzahlGeliefert"].Visible = false;
                gvPositionen.Columns["AnzahlStoriert"].Visible = false;
                gvPositionen.Columns["MwStSatz"].Visible = false;
                gvPositionen.Columns["MengeneinheitID"].Visible = false;
                gvPositionen.Columns["MaterialtypID"].Visible = false;
                gvPositionen.Columns["Vereinzeln"].Visible = false;
                gvPositionen.Columns["PreisProEinheit"].Visible = false;
                gvPositionen.Columns["Kurztext"].Visible = false;
                gvPositionen.Columns["KurztextRTF"].Visible = false;
                gvPositionen.Columns["PSPElementID"].Visible = false;
                gvPositionen.Columns["COAuftragID"].Visible = false;
                gvPositionen.Columns["KostenstelleAbweichend"].Visible = false;
                gvPositionen.Columns["KostenstellenID"].Visible = false;
                gvPositionen.Columns["WareneingansstandortID"].Visible = false;
                gvPositionen.Columns["WarengruppenID"].Visible = false;
                gvPositionen.Columns["IstAnlage"].Visible = false;
                gvPositionen.Columns["Liefertermin"].Visible = false;
                gvPositionen.Columns["OhneRechnung"].Visible = false;
                gvPositionen.Columns["WareneingangErfolgt"].Visible = false;
                gvPositionen.Columns["Aktiv"].Visible = false;
                
                gvPositionen.Columns["Bezeichnung"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                gvPositionen.Columns["Preis"].Visible = false;
                // The raw Preis column is hidden, and the computed column is shown under the
                // header "Preis".
                gvPositionen.Columns["PreisBerechnet"].HeaderText = "Preis";
                this.LoadSummen();

            }
            // After rebinding, the button states are set from whatever selection the grid now has.
            if (gvPositionen.SelectedRows.Count > 0)
            {
                this.btnDeletePosition.Enabled = true;
                this.btnEditPosition.Enabled = true;
            }
            else
            {
                this.btnDeletePosition.Enabled = false;
                this.btnEditPosition.Enabled = false;
            }
        }

        private void ExtendImageColumns()
        {

            // Adds the invoice icon column only once, so repeated reloads do not duplicate it. It
            // is unbound, with a blank header and a width of 30.
            if (!gvPositionen.Columns.Contains("imgRechnung"))
            {
                DataGridViewImageColumn imgRechnung = new DataGridViewImageColumn();
                imgRechnung.Name = "imgRechnung";
                imgRechnung.HeaderText = "   ";
                imgRechnung.Width = 30;
                gvPositionen.Columns.Add(imgRechnung);
            }
        }

        /// <summary>
        /// A double-click does the same as the edit button. The row index is passed to the position
        /// dialog as well.
        /// </summary>
        private void gvPositionen_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gvPositionen.SelectedRows.Count > 0)
            {
                // The DataRow is taken from the row's bound item, so it matches in any sort order.
                DataRow dr = ((DataRowView)gvPositionen.SelectedRows[0].DataBoundItem).Row;
                clsBestellposition Position = new clsBestellposition(dr);
                BestellpositionNeuBearbeiten BestellpositionNeuBearbeiten = new BestellpositionNeuBearbeiten(Global.Formtyp.Bearbeiten, Position, this.bSchreibschutz, this.FremdeRechte, this.ErstellerID, gvPositionen.SelectedRows[0].Index);
                if (BestellpositionNeuBearbeiten.ShowDialog() == DialogResult.OK)
                    this.LoadPositionen();
            }
        }

        /// <summary>
        /// Computes the totals with clsSummen from the loaded positions, the order's discount and
        /// the form's tax rates. It shows them in the labels and stores the grand total on the
        /// order.
        /// </summary>
        private void LoadSummen()
        {
            bool absolut = true;
            // absolut stays true when no discount is set or when _RabattProzent reads "true" as
            // text, ignoring case. Any other value makes it false, the fixed-amount case.
            if (!(actBestellung._Rabatt == null || actBestellung._Rabatt.ToString().Equals("")))
            {
                if (!actBestellung._RabattProzent.ToString().ToLower().Equals("true"))
                {
                    absolut = false;
                }
            }

            clsSummen sum = new clsSummen();
            sum.LoadSummen(dtPositionen, actBestellung._RabattProzent, actBestellung._Rabatt, MwStNormal, MwStReduziert);

            this.lblMwStRedText.Text = "MwSt (" + MwStReduziert.ToString("F2") + " %)";
            this.lblSumme.Text = sum.dcSumme.ToString("F2") + " €";
            this.lblMwStRed.Text = sum.dcMwStRedu.ToString("F2") + " €";
            this.lblMwStNorText.Text = "MwSt (" + this.MwStNormal.ToString("F2") + " %)";
            this.lblMwStNormal.Text = sum.dcMwStNormal.ToString("F2") + " €";
            // lblGesamtMitRabatt shows dcGesamtSumme. lblGesamtMitMwSt, next to the caption
            // "Gesamt inkl. Rabatt:", shows dcGesamtSummeMitRabatt.
            this.lblGesamtMitRabatt.Text = sum.dcGesamtSumme.ToString("F2") + " €";

            // In the percentage case the label carries the rate, for example "Rabatt (10,00 %)".
            // In the amount case it carries only "(€)".
            if (absolut)
            {
                this.lblRabattText.Text = "Rabatt (" + sum.dcRabatt.ToString("F2") + " %)";
            }
            else
            {
                this.lblRabattText.Text = "Rabatt (€)";
            }

            this.lblRabatt.Text = sum.dcRabattSumme.ToString("F2") + " €";
            this.lblGesamtMitMwSt.Text = sum.dcGesamtSummeMitRabatt.ToString("F2") + " €";

            // Warns only for a fixed-amount discount that exceeds dcGesamtSumme. The totals are
            // still shown and stored.
            if (!absolut && sum.dcGesamtSumme < sum.dcRabattSumme)
                MessageBox.Show("Achtung, der von Ihnen eingegebene Rabatt ist höher als die Rechnungssumme!", "Hinweis");

            actBestellung._Summe = sum.dcGesamtSummeMitRabatt;

            try
            {
                // The total is written back only for a saved order, and only if the new total
                // differs from the original after formatting to two decimals. For example, 100.004
                // and 100.00 both format to "100.00", so nothing is written. Any failure is
                // swallowed so the display still updates.
                if (this._Formtyp != Global.Formtyp.Neu && sum.dcGesamtSummeMitRabatt.ToString("F2") != Convert.ToDecimal(oSummeOrig).ToString("F2"))
                {
                    Global.DB.UpdateBestellungSumme(actBestellung);
                }
            }
            catch
            {
                // ignore 
            }
        }

        /// <summary>
        /// Computes the totals by hand instead of from clsSummen's results. It fills the sum and
        /// tax labels but not the discount amount or final total, and it does not set _Summe.
        /// </summary>
        private void LoadSummenOld()
        {
            decimal dSumme, dRabatt, dRabattBetrag, dMwStNormalBetrag, dMwStReduziertBetrag;
            dSumme = 0;
            dRabatt = 0;
            dRabattBetrag = 0;
            bool absolut = true;
            dMwStReduziertBetrag = 0;
            dMwStNormalBetrag = 0;
            // A discount that cannot be converted leaves dRabatt at 0 and absolut at true.
            if (!(actBestellung._Rabatt == null || actBestellung._Rabatt.ToString().Equals("")))
            {
                try
                {
                    dRabatt = Convert.ToDecimal(actBestellung._Rabatt);
                    if (!actBestellung._RabattProzent.ToString().ToLower().Equals("true"))
                    {
                        absolut = false;
                    }
                }
                catch
                {
                    //ignore
                }
            }
            foreach (DataRow dr in dtPositionen.Rows)
            {
                // Rows marked OhneRechnung are skipped. The casts need Preis to be stored as
                // decimal and Anzahl and MwStSatz as int, or they throw.
                if (!dr["OhneRechnung"].ToString().ToLower().Equals("true"))
                {
                    decimal preis = (decimal)dr["Preis"];
                    int anzahl = (int)dr["Anzahl"];

                    dSumme = dSumme + (preis * anzahl);
                    int mwstsatz = (int)dr["MwStSatz"];
                    // Rate code 1 uses the reduced rate and code 2 the normal rate; other codes
                    // add no tax. For example, Preis 10 and Anzahl 3 at 19 give 30 / 100 * 19 =
                    // 5.70.
                    if (mwstsatz == 1)
                    {
                        dMwStReduziertBetrag = dMwStReduziertBetrag + (preis * anzahl / 100 * MwStReduziert);
                    }
                    if (mwstsatz == 2)
                    {
                        dMwStNormalBetrag = dMwStNormalBetrag + (preis * anzahl / 100 * MwStNormal);
                    }
                }
            }
            clsSummen sum = new clsSummen();
            sum.LoadSummen(dtPositionen, actBestellung._RabattProzent, actBestellung._Rabatt, MwStNormal, MwStReduziert);

            this.lblMwStRedText.Text = "MwSt (" + MwStReduziert.ToString("F2") + " %)";
            this.lblSumme.Text = dSumme.ToString("F2") + " €";
            this.lblMwStRed.Text = dMwStReduziertBetrag.ToString("F2") + " €";
            this.lblMwStNorText.Text = "MwSt (" + this.MwStNormal.ToString("F2") + " %)";
            this.lblMwStNormal.Text = dMwStNormalBetrag.ToString("F2") + " €";
            // This total is the net sum plus both tax amounts, without any discount.
            this.lblGesamtMitRabatt.Text = (dSumme + dMwStNormalBetrag + dMwStReduziertBetrag).ToString("F2") + " €";

            if (absolut)
            {
                this.lblRabattText.Text = "Rabatt (" + dRabatt.ToString("F2") + " %)";
            }
            else
            {
                this.lblRabattText.Text = "Rabatt (€)";
            }
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HistorieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the change history of the order. The menu item stays disabled until the order
            // has an ID.
            BestellungHistorie BH = new BestellungHistorie(this._BestellungID);
            BH.ShowDialog();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEditPosition_Click(object sender, EventArgs e)
        {
            // Opens the selected position in edit mode, or read-only when the order is locked. On
            // OK the grid and totals are reloaded.
            if (gvPositionen.SelectedRows.Count > 0)
            {
                DataRow dr = ((DataRowView)gvPositionen.SelectedRows[0].DataBoundItem).Row;
                clsBestellposition Position = new clsBestellposition(dr);
                BestellpositionNeuBearbeiten BestellpositionNeuBearbeiten = new BestellpositionNeuBearbeiten(Global.Formtyp.Bearbeiten, Position, this.bSchreibschutz, this.FremdeRechte, this.ErstellerID, gvPositionen.SelectedRows[0].Index);
                if (BestellpositionNeuBearbeiten.ShowDialog() == DialogResult.OK)
                    this.LoadPositionen();
            }
        }

        private void btnDeletePosition_Click(object sender, EventArgs e)
        {
            if (gvPositionen.SelectedRows.Count > 0)
            {
                // After the user confirms, the position is deleted by ID and a history entry is
                // written. The entry uses the grid index plus one as the position number, read
                // before the reload renumbers the rows.
                DataRow dr = ((DataRowView)gvPositionen.SelectedRows[0].DataBoundItem).Row;
                clsBestellposition Position = new clsBestellposition(dr);
                if (MessageBox.Show("Soll die Position '" + Position._Bezeichnung + "' wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Global.DB.DeleteBestellposition(Position._ID);
                    // The history text includes the catalog number only when one is present.
                    if (Position._Katalognummer != null && Position._Katalognummer.ToString().Length > 0)
                        Global.DB.AddBestellungHistorie(this._BestellungID, "Position " + (gvPositionen.SelectedRows[0].Index + 1).ToString() + " gelöscht", "", Position._Anzahl + " x " + Position._Bezeichnung + " (Katalognummer: " + Position._Katalognummer + ") gelöscht.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                    else
                        Global.DB.AddBestellungHistorie(this._BestellungID, "Position " + (gvPositionen.SelectedRows[0].Index + 1).ToString() + " gelöscht", "", Position._Anzahl + " x " + Position._Bezeichnung + " gelöscht.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                    this.LoadPositionen();
                }
            }
        }

        private void gvPositionen_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and delete are available only while a row is selected.
            if (gvPositionen.SelectedRows.Count > 0)
            {
                this.btnDeletePosition.Enabled = true;
                this.btnEditPosition.Enabled = true;
            }
            else
            {
                this.btnDeletePosition.Enabled = false;
                this.btnEditPosition.Enabled = false;
            }
        }

        private void btnRabatt_Click(object sender, EventArgs e)
        {
            // The discount dialog works on this same order object. On OK its two discount fields
            // are copied back, and the totals are recomputed, which may persist the new total. The
            // global order list is refreshed.
            Rabatt rRabatt = new Rabatt(this.actBestellung, bSchreibschutz);
            if (rRabatt.ShowDialog() == DialogResult.OK)
            {
                actBestellung._RabattProzent = rRabatt.Bestellung._RabattProzent;
                actBestellung._Rabatt = rRabatt.Bestellung._Rabatt;
                LoadSummen();
                Global.refreshBestellungen();
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            // After a status change the lock is re-evaluated, so moving the order above status 1
            // locks the fields at once.
            StatusAendern StatusAendern = new StatusAendern(this.actBestellung);
            if (StatusAendern.ShowDialog() == DialogResult.OK)
            {
                actBestellung._StatusID = StatusAendern.Bestellung._StatusID;
                Global.refreshBestellungen();
                setSchreibschutz();
            }
        }

        private void btnVorschau_Click(object sender, EventArgs e)
        {
            // An enabled Save button is taken as the sign of unsaved edits, so the user is offered
            // a save before the report opens. The report always uses the order's current ID.
            if (this.tsbSave.Enabled)
            {
                if (MessageBox.Show("Sollen die Änderungen vorher gespeichert werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SaveDaten();
                }
            }

            Berichte b = new Berichte("Bestellung", actBestellung._ID.ToString());
            b.showReport();

        }

        /// <summary>
        /// As soon as positions exist, the firm can no longer be changed.
        /// </summary>
        private void gvPositionen_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.feldFirma.Enabled = false;
        }

        private void gvPositionen_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // The firm becomes editable again only when the last position is gone. For example,
            // deleting one of two positions leaves it locked.
            if (gvPositionen.RowCount < 1)
            {
                this.feldFirma.Enabled = true;
            }
            else
            {
                this.feldFirma.Enabled = false;
            }
        }

        /// <summary>
        /// Writes one history entry per changed field and per changed text. A field entry records
        /// its label, old value and new value under the current user's name.
        /// </summary>
        private void SaveHistorie()
        {

            // Only controls of the exact type HuDatenfeldDyn are logged. The Kostenstelle field
            // gets no entry here.
            foreach (Control cnt in this.Controls)
            {
                if (cnt.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn f = (ZenraVo.CTR.HuDatenfeldDyn)cnt;
                    if (f.WurdeGeaendert)
                    {
                        Global.DB.AddBestellungHistorie(this._BestellungID, f.Bezeichnung, f.WertAlt, f.Wert, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                    }
                }
            }

            foreach (Control cnt in this.panel1.Controls)
            {
                if (cnt.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn f = (ZenraVo.CTR.HuDatenfeldDyn)cnt;
                    if (f.WurdeGeaendert)
                    {
                        Global.DB.AddBestellungHistorie(this._BestellungID, f.Bezeichnung, f.WertAlt, f.Wert, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                    }
                }
            }

            // For example, a change from "A" to "B" logs A → B. The saved copy then becomes "B",
            // so the next save logs only newer changes.
            if (KopftextOrig != this.Kopftext)
            {
                Global.DB.AddBestellungHistorie(this._BestellungID, "Kopftext", KopftextOrig, this.Kopftext, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                KopftextOrig = this.Kopftext;
            }

            if (FusstextOrig != this.Fusstext)
            {
                Global.DB.AddBestellungHistorie(this._BestellungID, "Fußtext", FusstextOrig, this.Fusstext, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                FusstextOrig = this.Fusstext;
            }

            if (NotizOrig != this.Notiz)
            {
                Global.DB.AddBestellungHistorie(this._BestellungID, "Notiz", NotizOrig, this.Notiz, Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                NotizOrig = this.Notiz;
            }
        }
    }
}
