/*
 * Shows a header for one object: name, object number, Standort, Nutzungsart, the Brandschau flag,
 * a picture and the last and next Brandschau dates. A host calls SetObjekt with the object, a data
 * access layer and a read-only flag. SetObjekt stores them, subscribes to the Standort change
 * event and calls drawControl, which RefreshControl also calls after each picture edit.
 * drawControl fills the labels and loads the stored thumbnail or a built-in image. When the plugin
 * check passes, it also calls loadVBDaten, which reads the newest Begehung and uses
 * GetNextBrandschau to turn a minute interval into the next due date. The picture handlers check
 * field rights, then store or delete images through the object data class, or pass the picture to
 * onWishToAddPicture listeners when no object exists yet.
 */
#region using

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Infralution.Controls.VirtualTree;
using System.Drawing;

using ZenraVo.DAL;

using System.IO;
using System.Drawing.Imaging;
#endregion

namespace ZenraVo.Forms.Objekt
{
    public class DetailsHeader : UserControl
    {
        /// <summary>
        /// Object being shown; null until SetObjekt runs, and drawControl clears the labels instead
        /// of reading it when it is null.
        /// </summary>
        private BLL.Objekt objekt;
        /// <summary>
        /// Created in SetObjekt from the passed data access layer; every picture read and write and
        /// the BVS fallback go through it, so SetObjekt must run before any of them.
        /// </summary>
        private BLL.ObjektDB objektDB;

        /// <summary>
        /// When true, drawControl disables all five link labels; the picture handlers check user
        /// rights and ignore this flag.
        /// </summary>
        private bool readOnly;

        public delegate void Wish_toChange_Standort(object sender, EventArgs e);
        public event Wish_toChange_Standort OnWish_ToChange_Standort;

        public DetailsHeader()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the child controls already exist when the control
            // is handed over for language switching.
            CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Stores the three inputs, hooks the Standort change event so the location label follows
        /// later changes, then draws at once. With a null Standort no handler is attached and the
        /// label gets the alternative resource text.
        /// </summary>
        public void SetObjekt(BLL.Objekt pObjekt, DataAccessSQLClient pDAL, bool pReadOnly)
        {
            objekt = pObjekt;
            objektDB = new BLL.ObjektDB(pDAL);
            readOnly = pReadOnly;

            if (objekt.Standort != null)
                objekt.Standort.OnChanged += new BLL.Standort.OnChangedDelegate(Standort_OnChanged);
            
            drawControl();

        }

        private void Standort_OnChanged(object sender, EventArgs e)
        {
            // Rebuilds only the location label; the other labels keep what the last drawControl
            // wrote.
            llblStandortBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen288", GlobalData.CultureInfo) + objekt.Standort.BezeichnungKomplett;
        }

        /// <summary>
        /// Public redraw used by the picture handlers after each change; it rereads the thumbnail
        /// from the database every time.
        /// </summary>
        public void RefreshControl() { drawControl(); }

        #region Bilder

        /// <summary>
        /// Reads the Thumbdaten column of the object's row and decodes it. A missing row, a DBNull
        /// value or bytes that Image.FromStream cannot decode all give null, and a decode failure
        /// is also logged and shown through the GarbeRa handler.
        /// </summary>
        private Image getObjektThumbnail()
        {
            DataRow rowBild = objektDB.getObjekt_DatarowField(objekt.ID, "Thumbdaten");
            Image retImage = null;
            if (rowBild != null)
            {
                byte[] imageByte = new byte[0];

                if ((!(rowBild["Thumbdaten"] == System.DBNull.Value)))
                {
                    imageByte = (byte[])rowBild["Thumbdaten"];
                    // The stream is left open because an Image built by Image.FromStream needs its
                    // stream for as long as the image is used.
                    MemoryStream byteStream = new MemoryStream(imageByte);
                    try
                    {
                        retImage = Image.FromStream(byteStream);
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa elnoNoEx =
                        new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.LogAndDisplay, ex);
                        new GarbeRa.GarbeRaHandler().Handle(elnoNoEx);

                    }
                }
            }
            return retImage;
        }

        /// <summary>
        /// Same steps as getObjektThumbnail but on the Bild column, giving the full picture for the
        /// viewer; it returns null in the same three cases.
        /// </summary>
        private Image getObjektImage()
        {
            DataRow rowBild = objektDB.getObjekt_DatarowField(objekt.ID, "Bild");
            Image retImage = null;
            if (rowBild != null)
            {
                byte[] imageByte = new byte[0];

                if ((!(rowBild["Bild"] == System.DBNull.Value)))
                {
                    imageByte = (byte[])rowBild["Bild"];
                    MemoryStream byteStream = new MemoryStream(imageByte);
                    try
                    {
                        retImage = Image.FromStream(byteStream);
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa elnoNoEx =
                        new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.LogAndDisplay, ex);
                        new GarbeRa.GarbeRaHandler().Handle(elnoNoEx);

                    }
                }
            }

            return retImage;
        }
        #endregion
        /// <summary>
        /// Fills every header part from objekt, then sets enablement and the visibility of the
        /// Brandschutz group. That visibility is written up to three times and the last write wins:
        /// with an object, BrandschauPflichtig decides; without one, the plugin check decides.
        /// </summary>
        private void drawControl()
        {
            if (objekt != null)
            {


                // Each & is doubled because LinkLabel treats a single & as a mnemonic prefix and
                // hides it; "A&B" only shows as written when passed as "A&&B".
                if (objekt.Bezeichnung != null) llblBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen289", GlobalData.CultureInfo) + objekt.Bezeichnung.Replace("&","&&"); else llblBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen290", GlobalData.CultureInfo);
                if (objekt.Objektnummer != null) llblObjektnummer.Text = "Objektnummer: " + objekt.Objektnummer.Replace("&", "&&"); else llblObjektnummer.Text = "Objektnummer: ";
                if (objekt.Standort != null) llblStandortBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen288", GlobalData.CultureInfo) + objekt.Standort.BezeichnungKomplett.Replace("&", "&&"); else llblStandortBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen291", GlobalData.CultureInfo);
                if (objekt.NutzungsArt != null) llblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen292", GlobalData.CultureInfo) + objekt.NutzungsArt.Bezeichnung.Replace("&", "&&"); else llblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen293", GlobalData.CultureInfo);
                if (objekt.BrandschauPflichtig) { llblBrandschaupflichtig.Text = GlobalData.ResourceManager.GetString("Autogen294", GlobalData.CultureInfo); gbVorbeugenderBrandschutz.Visible = true; }
                else { llblBrandschaupflichtig.Text = ""; gbVorbeugenderBrandschutz.Visible = false;}

                // Tag "C" marks a stored picture and "D" the built-in default; pbTyp_MouseMove
                // reads this tag to choose the cursor.
                Image objImage = getObjektThumbnail();

                if (objImage != null)
                {
                    pbTyp.Image = objImage;
                    pbTyp.Tag = "C";
                    pbTyp.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    pbTyp.Image = ZenraVo.Properties.Resources.objekte_03;
                    pbTyp.Tag = "D";
                    pbTyp.BorderStyle = BorderStyle.None;
                }
                

            }
            else
            {
                llblBezeichnung.Text = "";
                llblObjektnummer.Text = "";
                llblStandortBezeichnung.Text = "";
                llblNutzungsart.Text = "";
                llblBrandschaupflichtig.Text = "";

                
            }

            // Applied after both branches, so readOnly also holds for an empty header.
            llblBezeichnung.Enabled = !readOnly;
            llblObjektnummer.Enabled = !readOnly;
            llblStandortBezeichnung.Enabled = !readOnly;
            llblNutzungsart.Enabled = !readOnly;
            llblBrandschaupflichtig.Enabled = !readOnly;


            //Daten für Vorbeugenden Brandschutz
            if (GlobalData.Plugins.isPluginLoaded_and_gotRights("ElnoNoIvCTRVorbeugenderBrandschutz"))
            {
                // This branch is the only caller of loadVBDaten, so the Brandschau labels keep
                // their previous text when the plugin check fails.
                gbVorbeugenderBrandschutz.Visible = true;
                loadVBDaten();
            }
            else
            {
                gbVorbeugenderBrandschutz.Visible = false;
            }

            if (objekt != null)
            {
                if (objekt.BrandschauPflichtig){ gbVorbeugenderBrandschutz.Visible = true; }
                else{ gbVorbeugenderBrandschutz.Visible = false;}
            }



        }


        //Daten Vorbeugender Brandschutz

        private void loadVBDaten()
        {
            // Fills the last and next Brandschau labels and the Nachschau marker. The query
            // returns at most the newest MOD_VB_Begehungen row of the object, takes the interval
            // from the object when it is above 0 and otherwise from its Nutzungsart, and turns a
            // null NachschauNoetig into 0. Any exception is caught and ignored, leaving the labels
            // as they were.
            try
            {
                Boolean nachschaunoetig = false;

                DataAccessParameterCollection col = new DataAccessParameterCollection();
                col.Add("@OBJEKTID", objekt.ID, SqlDbType.Int);
                DataTable tbl = GlobalData.DB.DAL.getDataTable("select top 1 Datum, CASE WHEN b.Intervall > 0 THEN b.Intervall ELSE c.Intervall END AS Intervall,\r\n" +
                                            "ISNULL(a.NachschauNoetig, 0) as NachschauNoetig\r\n" +
                                            "from MOD_VB_Begehungen a\r\n" +
                                            "inner join TBL_OBJEKTE b on a.ObjektID = b.ID\r\n" +
                                            "inner join TBL_NUTZUNGSARTEN c on b.NutzungsartID = c.ID\r\n" +
                                            "WHERE a.ObjektID = @OBJEKTID order by a.Datum desc", col);


                if (tbl != null)
                {
                    if (tbl.Rows.Count > 0)
                    {
                        DataRow row = tbl.Rows[0];
                        int iIntervall = 0;

                        string sDatum = row["Datum"].ToString();
                        string sIntervall = row["Intervall"].ToString();
                        string sNachschau = row["NachschauNoetig"].ToString();

                        if(string.IsNullOrEmpty(sDatum))
                        {
                            //Wenn sonst kein Datum vorhanden ist, dann das Datum was im Objekt als BVS gesetzt wird nehmen.
                            sDatum = objektDB.getLastBVSFeld(objekt.ID);
                        }

                        DateTime dtDatum;
                        
                        // An empty or unparsable date shows dashes in both labels and the interval
                        // is not read.
                        if (DateTime.TryParse(sDatum, out dtDatum))
                        {
                            lblVBLetzteBrandschau.Text = DateTime.Parse(sDatum).ToString("dd.MM.yyyy");

                            // A failed parse leaves iIntervall at 0, which takes the dash branch
                            // below.
                            int.TryParse(sIntervall, out iIntervall);
                            // Wenn Intervall größer 0 ist, dann Brandschau errechnen, ansonsten ist keine nötig
                            if (iIntervall > 0)
                            {
                                DateTime dtNext = GetNextBrandschau(iIntervall, dtDatum);
                                // Only month and year are shown, with the month name in the
                                // current culture; a last date in March with interval 518400 shows
                                // March of the next year.
                                lblVBNaechsteBrandschau.Text = dtNext.ToString("MMMM yyyy");
                            }
                            else
                            {
                                lblVBNaechsteBrandschau.Text = "-------";
                            }
                        }
                        else
                        {
                            lblVBLetzteBrandschau.Text = "-------";
                            lblVBNaechsteBrandschau.Text = "-------";
                        }

                        // bool.TryParse accepts only the text "True" or "False" in any case;
                        // anything else, such as "0", leaves nachschaunoetig false.
                        bool.TryParse(sNachschau, out nachschaunoetig);

                        if (nachschaunoetig)
                        {
                            pbVBNachschauHinweis.Image = Properties.Resources.nachschaunoetig;
                            ToolTip tip = new ToolTip();
                            tip.SetToolTip(pbVBNachschauHinweis, "Die letzte Begehung wurde zur Nachschau markiert!");
                        }
                    }
                    else
                    {
                        //Gar nichts in dieser Tabelle vorhanden
                        DateTime dtLastOp;
                        // With no Begehung rows, the object's own interval and BVS field are used;
                        // dates are shown only if the interval is above 0 and the field parses as
                        // a date.
                        int iLastOp = objektDB.getIntervall(objekt.ID);
                        string sLastOp = objektDB.getLastBVSFeld(objekt.ID);
                        if (iLastOp > 0 && DateTime.TryParse(sLastOp,out dtLastOp))
                        {
                            lblVBLetzteBrandschau.Text = dtLastOp.ToString("dd.MM.yyyy");
                            lblVBNaechsteBrandschau.Text = GetNextBrandschau(iLastOp, dtLastOp).ToString("MMMM yyyy");
                        }
                        else
                        {
                            lblVBLetzteBrandschau.Text = "-------";
                            lblVBNaechsteBrandschau.Text = "-------";
                        }
                    }

                

                }
            }
            catch (Exception)
            {

            }
        }




        // Brandschauintervall in Minuten
        private DateTime GetNextBrandschau(int iMinuten, DateTime lastDatum)
        {
            // Turns a minute interval into a calendar step from lastDatum. It checks multiples of
            // 518400 (12 × 43200) first, then multiples of 43200 (30 × 1440), and otherwise uses
            // whole days of 1440. Examples: 1036800 gives AddYears(2); 129600 is not a multiple of
            // 518400 but is 3 × 43200, so AddMonths(3); 10080 gives AddDays(7).
            DateTime datRet = lastDatum;
            int minJahreRechn = 0;
            int minMonateRechn = 0;
            int minTageRechn = 0;
            // irgendjemand hat 12 Montasintervall/Objektzeile erstellt, anstatt 1 Jahr und 43200 Min, deshalb packen wir das hier mit rein
            if (iMinuten >= 518400 && iMinuten % 518400 == 0)
            {//518400
                minJahreRechn = iMinuten / 518400;
                datRet = datRet.AddYears(minJahreRechn);
            }
            else if (iMinuten >= 43200 && iMinuten % 43200 == 0)
            {//43200
                minMonateRechn = iMinuten / 43200;
                datRet = datRet.AddMonths(minMonateRechn);
            }
            else
            {//1440
                // Integer division drops the remainder below a day, so 2000 minutes adds 1 day and
                // anything under 1440 adds none.
                minTageRechn = iMinuten / 1440;
                datRet = datRet.AddDays(minTageRechn);
            }


            return datRet;
        }



        #region Picture Handling

        private void pbTyp_Click(object sender, EventArgs e)
        {
            // Both the write and the read right on field fldObjBild are needed; without them the
            // click does nothing.
            if (GlobalData.UserRights.hasObjectRight("Feld", "write", "fldObjBild")
                && GlobalData.UserRights.hasObjectRight("Feld", "read", "fldObjBild"))
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string sDateiname = ofd.FileName;
                    FileInfo fileInfo = new FileInfo(sDateiname);

                    ICO.clsHuDGraphic gr = new ICO.clsHuDGraphic();
                    // The thumbnail is built before objekt is checked, so it can either be stored
                    // directly or handed on through onWishToAddPicture.
                    Bitmap img = gr.getFileThumbnailByFileName(sDateiname, 1000);

                    if (objekt != null)
                    {
                        GlobalData.frmWait.Show();
                        // DoEvents after Show lets the wait form paint before the blocking insert,
                        // and after Hide lets it vanish before the redraw.
                        Application.DoEvents();
                        objektDB.insertObjektBild(objekt.ID, fileInfo.Name, fileInfo.FullName, img);
                        GlobalData.frmWait.Hide();
                        Application.DoEvents();
                    }
                    else
                    {
                        MessageBox.Show("Das gewählte Bild wird nach dem Anlegen des Objekts den Daten hinzugefügt.", "Neues Objektbild", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Without an object the picture cannot be stored yet, so file name, full
                        // path and thumbnail go to the listeners; with no listener attached they
                        // are dropped.
                        if (onWishToAddPicture != null) onWishToAddPicture(fileInfo.Name,fileInfo.FullName,img);
                    }
                    // The redraw rereads the thumbnail, so a stored picture appears and the tag
                    // switches to "C".
                    this.RefreshControl();

                }
            }

        }

        #region Foto Handling

        private void pbTyp_MouseMove(object sender, MouseEventArgs e)
        {
            // Hand cursor over a stored picture (Tag "C"); default cursor over the built-in image,
            // and also before the first draw when Tag is still null.
            if (pbTyp.Tag != null && pbTyp.Tag.ToString().Equals("C"))
            {
                Cursor.Current = Cursors.Hand;
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #endregion


        private void btn_einsatz_Click(object sender, EventArgs e)
        {
            GlobalData.createContent_EinsatzDetails(objekt.ID, true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Wired to btnEinsatz in InitializeComponent; it reads objekt.ID, so SetObjekt must
            // have run with an object.
            GlobalData.createContent_EinsatzDetails(objekt.ID, true);
            
        }
       
        #region Objekt Header
        private void llblStandortBezeichnung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the location dialog modally for the current Standort; the label is not redrawn
            // here but through Standort_OnChanged if the Standort raises that event.
            ChangeStandortBezeichnung chStBez = new ChangeStandortBezeichnung(objekt.Standort);
            chStBez.ShowDialog();
        }
        #endregion

        private void tsmiNeuesBild_Click(object sender, EventArgs e)
        {
            // Context menu entry with the same rights check, thumbnail step and store-or-forward
            // choice as pbTyp_Click.
            if (GlobalData.UserRights.hasObjectRight("Feld", "write", "fldObjBild")
               && GlobalData.UserRights.hasObjectRight("Feld", "read", "fldObjBild"))
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string sDateiname = ofd.FileName;
                    FileInfo fileInfo = new FileInfo(sDateiname);

                    ICO.clsHuDGraphic gr = new ICO.clsHuDGraphic();
                    Bitmap img = gr.getFileThumbnailByFileName(sDateiname, 1000);

                    if (objekt != null)
                    {
                        GlobalData.frmWait.Show();
                        Application.DoEvents();
                        objektDB.insertObjektBild(objekt.ID, fileInfo.Name, fileInfo.FullName, img);
                        GlobalData.frmWait.Hide();
                        Application.DoEvents();
                    }
                    else
                    {
                        MessageBox.Show("Das gewählte Bild wird nach dem Anlegen des Objekts den Daten hinzugefügt.", "Neues Objektbild", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        if (onWishToAddPicture != null) onWishToAddPicture(fileInfo.Name, fileInfo.FullName, img);
                    }
                    this.RefreshControl();

                }
            }
        }

        /// <summary>
        /// Signature of onWishToAddPicture: file name, full path and the thumbnail made from the
        /// file.
        /// </summary>
        public delegate void delWishToAddPicture(string dateiname,string pfad,Bitmap bmpThumb);
        public event delWishToAddPicture onWishToAddPicture;

        private void tsmiBildEntfernen_Click(object sender, EventArgs e)
        {
            // Needs the same two rights as adding; with an object it deletes the stored picture,
            // and the redraw then shows the built-in image with Tag "D".
            if (GlobalData.UserRights.hasObjectRight("Feld", "write", "fldObjBild")
               && GlobalData.UserRights.hasObjectRight("Feld", "read", "fldObjBild"))
            {
                if (objekt != null)
                {
                    GlobalData.frmWait.Show();
                    Application.DoEvents();
                    objektDB.deleteObjektBild(objekt.ID);
                    GlobalData.frmWait.Hide();
                    Application.DoEvents();
                }
                this.RefreshControl();
            }
        }

        private void tmsiBildOeffnen_Click(object sender, EventArgs e)
        {
            // Needs only the read right; opens the full Bild picture at the mouse position in a
            // modal viewer and passes null when no picture is stored.
            if (GlobalData.UserRights.hasObjectRight("Feld", "read", "fldObjBild"))
            {
                if (objekt != null)
                {
                    CTR.ImageViewer.ImageViewer frmAttach = new CTR.ImageViewer.ImageViewer(getObjektImage());
                    frmAttach.StartPosition = FormStartPosition.Manual;
                    frmAttach.Location = Cursor.Position;
                    frmAttach.ShowDialog();
                }
            }
        }


        

        protected override void Dispose(bool disposing)
        {
            // Removes the Standort handler so the Standort stops referencing this control; a new
            // delegate instance still matches because delegate equality compares target and
            // method.
            if (objekt != null && objekt.Standort != null)
                objekt.Standort.OnChanged -= new BLL.Standort.OnChangedDelegate(Standort_OnChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds components such as cmsPicture; it is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbHeader;
        /// <summary>
        /// Shows the object picture; its Tag carries the "C" or "D" marker set in drawControl.
        /// </summary>
        private System.Windows.Forms.PictureBox pbTyp;
        private System.Windows.Forms.LinkLabel llblBezeichnung;
        private System.Windows.Forms.LinkLabel llblNutzungsart;
        private System.Windows.Forms.LinkLabel llblBrandschaupflichtig;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel llblStandortBezeichnung;
        private System.Windows.Forms.Button btnEinsatz;
        private System.Windows.Forms.ContextMenuStrip cmsPicture;
        private System.Windows.Forms.ToolStripMenuItem tsmiNeuesBild;
        private System.Windows.Forms.ToolStripMenuItem tsmiBildEntfernen;
        private System.Windows.Forms.ToolStripMenuItem tmsiBildOeffnen;
        private System.Windows.Forms.LinkLabel llblObjektnummer;
        private System.Windows.Forms.GroupBox gbVorbeugenderBrandschutz;
        private System.Windows.Forms.PictureBox pbVBNachschauHinweis;
        private System.Windows.Forms.Label lblVBLetzteBrandschau;
        private System.Windows.Forms.Label lblVBNaechsteBrandschau;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Builds the layout: gbHeader fills the control and holds the picture, three flow panels
        /// of link labels, the Einsatz button and the Brandschutz group. The handlers for the
        /// picture, the menu items, the button and the location label are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.gbVorbeugenderBrandschutz = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbVBNachschauHinweis = new System.Windows.Forms.PictureBox();
            this.lblVBLetzteBrandschau = new System.Windows.Forms.Label();
            this.lblVBNaechsteBrandschau = new System.Windows.Forms.Label();
            this.btnEinsatz = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblBrandschaupflichtig = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblObjektnummer = new System.Windows.Forms.LinkLabel();
            this.llblNutzungsart = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblBezeichnung = new System.Windows.Forms.LinkLabel();
            this.llblStandortBezeichnung = new System.Windows.Forms.LinkLabel();
            this.pbTyp = new System.Windows.Forms.PictureBox();
            this.cmsPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNeuesBild = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBildEntfernen = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsiBildOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.gbHeader.SuspendLayout();
            this.gbVorbeugenderBrandschutz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVBNachschauHinweis)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTyp)).BeginInit();
            this.cmsPicture.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbHeader
            // 
            this.gbHeader.Controls.Add(this.gbVorbeugenderBrandschutz);
            this.gbHeader.Controls.Add(this.btnEinsatz);
            this.gbHeader.Controls.Add(this.flowLayoutPanel3);
            this.gbHeader.Controls.Add(this.flowLayoutPanel2);
            this.gbHeader.Controls.Add(this.flowLayoutPanel1);
            this.gbHeader.Controls.Add(this.pbTyp);
            this.gbHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHeader.Location = new System.Drawing.Point(0, 0);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new System.Drawing.Size(956, 108);
            this.gbHeader.TabIndex = 0;
            this.gbHeader.TabStop = false;
            this.gbHeader.Text = "Objekt";
            // 
            // gbVorbeugenderBrandschutz
            // 
            this.gbVorbeugenderBrandschutz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbVorbeugenderBrandschutz.Controls.Add(this.label2);
            this.gbVorbeugenderBrandschutz.Controls.Add(this.label1);
            this.gbVorbeugenderBrandschutz.Controls.Add(this.pbVBNachschauHinweis);
            this.gbVorbeugenderBrandschutz.Controls.Add(this.lblVBLetzteBrandschau);
            this.gbVorbeugenderBrandschutz.Controls.Add(this.lblVBNaechsteBrandschau);
            this.gbVorbeugenderBrandschutz.Location = new System.Drawing.Point(637, 18);
            this.gbVorbeugenderBrandschutz.Name = "gbVorbeugenderBrandschutz";
            this.gbVorbeugenderBrandschutz.Size = new System.Drawing.Size(220, 81);
            this.gbVorbeugenderBrandschutz.TabIndex = 23;
            this.gbVorbeugenderBrandschutz.TabStop = false;
            this.gbVorbeugenderBrandschutz.Text = "vorbeugender Brandschutz";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "nächste Brandschau:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "letzte Brandschau:";
            // 
            // pbVBNachschauHinweis
            // 
            this.pbVBNachschauHinweis.Location = new System.Drawing.Point(195, 15);
            this.pbVBNachschauHinweis.Name = "pbVBNachschauHinweis";
            this.pbVBNachschauHinweis.Size = new System.Drawing.Size(19, 22);
            this.pbVBNachschauHinweis.TabIndex = 2;
            this.pbVBNachschauHinweis.TabStop = false;
            // 
            // lblVBLetzteBrandschau
            // 
            this.lblVBLetzteBrandschau.AutoSize = true;
            this.lblVBLetzteBrandschau.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVBLetzteBrandschau.Location = new System.Drawing.Point(120, 26);
            this.lblVBLetzteBrandschau.Name = "lblVBLetzteBrandschau";
            this.lblVBLetzteBrandschau.Size = new System.Drawing.Size(34, 13);
            this.lblVBLetzteBrandschau.TabIndex = 1;
            this.lblVBLetzteBrandschau.Text = "---------";
            // 
            // lblVBNaechsteBrandschau
            // 
            this.lblVBNaechsteBrandschau.AutoSize = true;
            this.lblVBNaechsteBrandschau.Location = new System.Drawing.Point(120, 47);
            this.lblVBNaechsteBrandschau.Name = "lblVBNaechsteBrandschau";
            this.lblVBNaechsteBrandschau.Size = new System.Drawing.Size(34, 13);
            this.lblVBNaechsteBrandschau.TabIndex = 0;
            this.lblVBNaechsteBrandschau.Text = "---------";
            // 
            // btnEinsatz
            // 
            this.btnEinsatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinsatz.BackColor = System.Drawing.Color.IndianRed;
            this.btnEinsatz.ForeColor = System.Drawing.Color.White;
            this.btnEinsatz.Location = new System.Drawing.Point(868, 19);
            this.btnEinsatz.Name = "btnEinsatz";
            this.btnEinsatz.Size = new System.Drawing.Size(82, 46);
            this.btnEinsatz.TabIndex = 22;
            this.btnEinsatz.Text = "Einsatz";
            this.btnEinsatz.UseVisualStyleBackColor = false;
            this.btnEinsatz.Click += new System.EventHandler(this.button1_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel3.Controls.Add(this.llblBrandschaupflichtig);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(92, 80);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(545, 20);
            this.flowLayoutPanel3.TabIndex = 20;
            // 
            // llblBrandschaupflichtig
            // 
            this.llblBrandschaupflichtig.AutoSize = true;
            this.llblBrandschaupflichtig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.llblBrandschaupflichtig.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblBrandschaupflichtig.LinkColor = System.Drawing.Color.Black;
            this.llblBrandschaupflichtig.Location = new System.Drawing.Point(5, 0);
            this.llblBrandschaupflichtig.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.llblBrandschaupflichtig.Name = "llblBrandschaupflichtig";
            this.llblBrandschaupflichtig.Size = new System.Drawing.Size(131, 15);
            this.llblBrandschaupflichtig.TabIndex = 16;
            this.llblBrandschaupflichtig.TabStop = true;
            this.llblBrandschaupflichtig.Text = "llblBrandschaupflichtig";
            this.llblBrandschaupflichtig.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Controls.Add(this.llblObjektnummer);
            this.flowLayoutPanel2.Controls.Add(this.llblNutzungsart);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(92, 50);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(545, 20);
            this.flowLayoutPanel2.TabIndex = 19;
            // 
            // llblObjektnummer
            // 
            this.llblObjektnummer.AutoSize = true;
            this.llblObjektnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.llblObjektnummer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.llblObjektnummer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblObjektnummer.LinkColor = System.Drawing.Color.Black;
            this.llblObjektnummer.Location = new System.Drawing.Point(5, 0);
            this.llblObjektnummer.Margin = new System.Windows.Forms.Padding(5, 0, 40, 0);
            this.llblObjektnummer.Name = "llblObjektnummer";
            this.llblObjektnummer.Size = new System.Drawing.Size(102, 15);
            this.llblObjektnummer.TabIndex = 14;
            this.llblObjektnummer.TabStop = true;
            this.llblObjektnummer.Text = "lblObjektnummer";
            this.llblObjektnummer.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // llblNutzungsart
            // 
            this.llblNutzungsart.AutoSize = true;
            this.llblNutzungsart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.llblNutzungsart.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblNutzungsart.LinkColor = System.Drawing.Color.Black;
            this.llblNutzungsart.Location = new System.Drawing.Point(152, 0);
            this.llblNutzungsart.Margin = new System.Windows.Forms.Padding(5, 0, 40, 0);
            this.llblNutzungsart.Name = "llblNutzungsart";
            this.llblNutzungsart.Size = new System.Drawing.Size(89, 15);
            this.llblNutzungsart.TabIndex = 12;
            this.llblNutzungsart.TabStop = true;
            this.llblNutzungsart.Text = "llblNutzungsart";
            this.llblNutzungsart.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.llblBezeichnung);
            this.flowLayoutPanel1.Controls.Add(this.llblStandortBezeichnung);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(92, 20);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(545, 20);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // llblBezeichnung
            // 
            this.llblBezeichnung.AutoSize = true;
            this.llblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.llblBezeichnung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblBezeichnung.LinkColor = System.Drawing.Color.Black;
            this.llblBezeichnung.Location = new System.Drawing.Point(5, 0);
            this.llblBezeichnung.Margin = new System.Windows.Forms.Padding(5, 0, 40, 0);
            this.llblBezeichnung.Name = "llblBezeichnung";
            this.llblBezeichnung.Size = new System.Drawing.Size(95, 15);
            this.llblBezeichnung.TabIndex = 13;
            this.llblBezeichnung.TabStop = true;
            this.llblBezeichnung.Text = "llblBezeichnung";
            this.llblBezeichnung.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // llblStandortBezeichnung
            // 
            this.llblStandortBezeichnung.AutoSize = true;
            this.llblStandortBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.llblStandortBezeichnung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblStandortBezeichnung.LinkColor = System.Drawing.Color.Black;
            this.llblStandortBezeichnung.Location = new System.Drawing.Point(145, 0);
            this.llblStandortBezeichnung.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.llblStandortBezeichnung.Name = "llblStandortBezeichnung";
            this.llblStandortBezeichnung.Size = new System.Drawing.Size(141, 15);
            this.llblStandortBezeichnung.TabIndex = 17;
            this.llblStandortBezeichnung.TabStop = true;
            this.llblStandortBezeichnung.Text = "llblStandortBezeichnung";
            this.llblStandortBezeichnung.VisitedLinkColor = System.Drawing.Color.Black;
            this.llblStandortBezeichnung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblStandortBezeichnung_LinkClicked);
            // 
            // pbTyp
            // 
            this.pbTyp.ContextMenuStrip = this.cmsPicture;
            this.pbTyp.Image = global::ZenraVo.Properties.Resources.objekte_03;
            this.pbTyp.Location = new System.Drawing.Point(6, 20);
            this.pbTyp.Name = "pbTyp";
            this.pbTyp.Size = new System.Drawing.Size(80, 80);
            this.pbTyp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTyp.TabIndex = 17;
            this.pbTyp.TabStop = false;
            this.pbTyp.Click += new System.EventHandler(this.pbTyp_Click);
            this.pbTyp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTyp_MouseMove);
            // 
            // cmsPicture
            // 
            this.cmsPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNeuesBild,
            this.tsmiBildEntfernen,
            this.tmsiBildOeffnen});
            this.cmsPicture.Name = "cmsPicture";
            this.cmsPicture.Size = new System.Drawing.Size(179, 70);
            // 
            // tsmiNeuesBild
            // 
            this.tsmiNeuesBild.Image = global::ZenraVo.Properties.Resources.add;
            this.tsmiNeuesBild.Name = "tsmiNeuesBild";
            this.tsmiNeuesBild.Size = new System.Drawing.Size(178, 22);
            this.tsmiNeuesBild.Text = "neues Bild einfügen";
            this.tsmiNeuesBild.Click += new System.EventHandler(this.tsmiNeuesBild_Click);
            // 
            // tsmiBildEntfernen
            // 
            this.tsmiBildEntfernen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsmiBildEntfernen.Name = "tsmiBildEntfernen";
            this.tsmiBildEntfernen.Size = new System.Drawing.Size(178, 22);
            this.tsmiBildEntfernen.Text = "Bild entfernen";
            this.tsmiBildEntfernen.Click += new System.EventHandler(this.tsmiBildEntfernen_Click);
            // 
            // tmsiBildOeffnen
            // 
            this.tmsiBildOeffnen.Image = global::ZenraVo.Properties.Resources.oeffnen;
            this.tmsiBildOeffnen.Name = "tmsiBildOeffnen";
            this.tmsiBildOeffnen.Size = new System.Drawing.Size(178, 22);
            this.tmsiBildOeffnen.Text = "Bild öffnen";
            this.tmsiBildOeffnen.Click += new System.EventHandler(this.tmsiBildOeffnen_Click);
            // 
            // DetailsHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.gbHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "DetailsHeader";
            this.Size = new System.Drawing.Size(956, 108);
            this.gbHeader.ResumeLayout(false);
            this.gbVorbeugenderBrandschutz.ResumeLayout(false);
            this.gbVorbeugenderBrandschutz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVBNachschauHinweis)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTyp)).EndInit();
            this.cmsPicture.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
    }
  
}
