/*
 * Shows the emergency-relevant data of one object in a docked tab: header labels, field values,
 * hazardous substances, documents and fire-inspection requirements, each in its own pane of two
 * nested split containers. The constructor stores the object and prepares four DataTables;
 * Einsatz_Load then fills the header and calls the four fill methods, which add controls to the
 * panes and also append rows to those tables. tsBtnReport_Click later copies the tables into a
 * DataSet for the report, so the report holds whatever the fill methods collected. The maximize
 * handlers share one toggle routine and per-pane flags that decide which split panels are
 * collapsed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.DAL;

using GarbeRa;

using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;
using ZenraVo.ICO;
using ZenraVo.Forms.Objekt.Controls;

namespace ZenraVo.Forms.Objekt
{
    public partial class Einsatz : DockContent
    {
        /// <summary>
        /// Created in Einsatz_Load only when the object requires a fire inspection; stays null
        /// otherwise.
        /// </summary>
        private ZenraVo.BLL.BrandschauDB brandschauDB;

        /// <summary>
        /// The object shown by this tab; set once in the constructor and read by every fill method
        /// and the hazardous-substance double-click handler.
        /// </summary>
        private ZenraVo.BLL.Objekt objekt = null;
        /// <summary>
        /// Maximize flags for object details, hazardous substances and documents; all start false,
        /// meaning every pane is visible, and maximiereFenster inverts the one for the section it
        /// handles.
        /// </summary>
        private bool odmax;
        private bool gmax;
        private bool dmax;

        /// <summary>
        /// One-row table with the object's base data; it goes into the report DataSet under this
        /// table name.
        /// </summary>
        private DataTable TBL_OBJEKTE;
        /// <summary>
        /// Report rows for hazardous substances: the encoded image bytes, the location text and the
        /// substance name, appended by fillObjektGefahrstoffe.
        /// </summary>
        private DataTable Gefahrstoffe_Report;

        /// <summary>
        /// Report rows for field values: field definition ID, field name and the displayed value,
        /// appended by fillObjektInfo.
        /// </summary>
        private DataTable Felder_report;
        /// <summary>
        /// Report rows for fire-inspection requirements, appended by fillObjektBrandschau.
        /// </summary>
        private DataTable Auflagen_Report;

        /// <summary>
        /// Priority groups for lvGefahrstoffe; they are added to the list in Einsatz_Load before
        /// fillObjektGefahrstoffe assigns items to them, so every item lands in one of these three
        /// groups.
        /// </summary>
        private ListViewGroup lvGroupPrio1 = new ListViewGroup("Prio 1", HorizontalAlignment.Left);
        private ListViewGroup lvGroupPrio2 = new ListViewGroup("Prio 2", HorizontalAlignment.Left);
        private ListViewGroup lvGroupPrio3 = new ListViewGroup("Prio 3", HorizontalAlignment.Left);

        /// <summary>
        /// Latest fire inspection of the object, or null when none was loaded; fillObjektBrandschau
        /// adds nothing while it is null.
        /// </summary>
        private ZenraVo.BLL.Brandschau objektBrandschau = null;
        /// <summary>
        /// Maximize flag for the fire-inspection pane, toggled by maximiereFenster like the other
        /// three flags.
        /// </summary>
        bool bmax = false;

        /// <summary>
        /// Takes the object to display; the constructor reads its properties for TBL_OBJEKTE, so
        /// pObjekt must not be null here.
        /// </summary>
        public Einsatz(ZenraVo.BLL.Objekt pObjekt)
        {
            InitializeComponent();

            objekt = pObjekt;

            //icon setzen
            IntPtr iconHandle = ZenraVo.Properties.Resources.f_bell.GetHicon();
            // The icon is built from the bitmap resource's GDI icon handle and becomes the tab's
            // window icon.
            Icon icon = Icon.FromHandle(iconHandle);
            this.Icon = icon;

            //Hudvin-Format
            GlobalData.Feldformat.Format(this);

            // The three report tables are created empty here and only filled later during
            // Einsatz_Load, so a report requested before loading would contain just the object
            // row.
            Gefahrstoffe_Report = new DataTable();
            Gefahrstoffe_Report.TableName = "dt_Gefahrstoffe";
            Gefahrstoffe_Report.Columns.Add("Image", typeof(byte[]));
            Gefahrstoffe_Report.Columns.Add("Standort");
            Gefahrstoffe_Report.Columns.Add("Stoffbezeichnung");

            Felder_report = new DataTable();
            Felder_report.TableName = "dt_ERFelder";
            Felder_report.Columns.Add("ID");
            Felder_report.Columns.Add("Name");
            Felder_report.Columns.Add("Wert");

            Auflagen_Report = new DataTable();
            Auflagen_Report.TableName = "dt_Auflagen";
            Auflagen_Report.Columns.Add("Text");



            //Tabelle mit Infos zum Objekt
            TBL_OBJEKTE = new DataTable();
            // Columns default to string type, so the ID and the boolean flag are stored as text.
            TBL_OBJEKTE.TableName = "TBL_OBJEKTE";
            TBL_OBJEKTE.Columns.Add("ID");
            TBL_OBJEKTE.Columns.Add("BEZEICHNUNG");
            TBL_OBJEKTE.Columns.Add("BRANDSCHAUPFLICHTIG");
            TBL_OBJEKTE.Columns.Add("NUTZUNGSART");
            // Adds the single object row; a missing usage type is written as null, which the
            // DataRow stores as DBNull.
            TBL_OBJEKTE.Rows.Add(new object[] { objekt.ID, objekt.Bezeichnung, objekt.BrandschauPflichtig, objekt.NutzungsArt != null ? objekt.NutzungsArt.BezeichnungKomplett : null });
            
            //Sprache ändern
            CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Fills the header and all panes; with no object it only clears the four header labels,
        /// leaving the designer texts nowhere and the panes empty.
        /// </summary>
        private void Einsatz_Load(object sender, EventArgs e)
        {
            if (this.objekt != null)
            {
                // The tab caption is a localized prefix followed by the object's name.
                TabText = GlobalData.ResourceManager.GetString("Autogen295", GlobalData.CultureInfo) + objekt.Bezeichnung;

                // Ampersands are doubled because a LinkLabel treats a single & as a mnemonic
                // prefix; for example "Lager & Werkstatt" would otherwise lose the ampersand and
                // underline the following space.
                if (objekt.Bezeichnung != null)
                    llblBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen296", GlobalData.CultureInfo) + objekt.Bezeichnung.Replace("&", "&&");
                else
                    llblBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen297", GlobalData.CultureInfo);

                // Uses the full location designation; without a location a localized fallback text
                // is shown instead.
                if (objekt.Standort != null)
                    llblStandortBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen298", GlobalData.CultureInfo) + objekt.Standort.BezeichnungKomplett.Replace("&", "&&");
                else
                    llblStandortBezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen299", GlobalData.CultureInfo);
                        
                // Here the short usage-type name is used, while TBL_OBJEKTE stores the full one.
                if (objekt.NutzungsArt != null)
                    llblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen300", GlobalData.CultureInfo) + objekt.NutzungsArt.Bezeichnung.Replace("&", "&&");
                else
                    llblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen301", GlobalData.CultureInfo);

                // The fire-inspection label gets a localized text only for objects that require it
                // and is empty otherwise.
                if (objekt.BrandschauPflichtig)
                    llblBrandschaupflichtig.Text = GlobalData.ResourceManager.GetString("Autogen302", GlobalData.CultureInfo);
                else
                    llblBrandschaupflichtig.Text = "";

                // A stored start-document thumbnail replaces the default picture; the Tag records
                // which case applies ("C" for the thumbnail, "D" for the default image) together
                // with a border only around the thumbnail.
                Image img = getObjektThumbnail();
                if (img != null)
                {
                    this.pbTyp.Image = img;
                    pbTyp.Tag = "C";
                    pbTyp.BorderStyle = BorderStyle.FixedSingle;

                }
                else
                {
                    pbTyp.Image = ZenraVo.Properties.Resources.objekte_03;
                    pbTyp.Tag = "D";
                    pbTyp.BorderStyle = BorderStyle.None;

                }

                // Groups must be part of the ListView before items reference them, so these three
                // calls come before fillObjektGefahrstoffe.
                lvGefahrstoffe.Groups.Add(lvGroupPrio1);
                lvGefahrstoffe.Groups.Add(lvGroupPrio2);
                lvGefahrstoffe.Groups.Add(lvGroupPrio3);

                // The inspection is fetched only for objects that require one;
                // fillObjektBrandschau checks the same flag and the null result.
                if (objekt.BrandschauPflichtig)
                {
                    //angelegte Brandschau holen
                    brandschauDB = new BrandschauDB(GlobalData.DB.DAL);
                    objektBrandschau = brandschauDB.getLatestBrandschau(objekt);
                }

                // Each fill method both builds its pane and appends the matching report rows, so
                // this call order fixes the order of rows only within each table, not across
                // panes.
                fillObjektInfo();
                fillObjektGefahrstoffe();
                fillObjektDokumente();
                fillObjektBrandschau();

            }else
            {
                llblBezeichnung.Text = "";
                llblStandortBezeichnung.Text = "";
                llblNutzungsart.Text = "";
                llblBrandschaupflichtig.Text = "";
            }

            
        }

        /// <summary>
        /// Adds one info control per emergency-relevant field of the object and mirrors each into
        /// Felder_report.
        /// </summary>
        private void fillObjektInfo()
        {
            DataTable tblInfos = GlobalData.DB.getEinsatzrelevanteFeldDaten(objekt.ID);

            foreach (DataRow dr in tblInfos.Rows)
            {
                // Report row in the order ID, Name, Wert matching the Felder_report columns.
                object[] dr1 = new object[3];                

                int feldDefID = Convert.ToInt32(dr["FeldDefinitionenID"].ToString());

                dr1[0] = feldDefID;

                // The field definition decides how the stored value is displayed.
                DataRow feldRow = GlobalData.DB.getFeldByFeldID(feldDefID);

                ctrEinsatz_ObjektInfo td;

                // For fields of data type "Kontakt" the stored value is a contact ID, which is
                // resolved to the contact and shown via its ToString; every other type shows the
                // raw value text.
                if (feldRow["DatenTypCode"].ToString() != "Kontakt")
                {
                    td = new ctrEinsatz_ObjektInfo(dr["Name"].ToString(), dr["Wert"].ToString());
                    td.Text2 = dr["Wert"].ToString();
                }
                else
                {
                    ZenraVo.BLL.KontaktDB kontaktDB = new KontaktDB(GlobalData.DB.DAL);
                    // The value is parsed as an integer, so a non-numeric value in a contact field
                    // throws here.
                    ZenraVo.BLL.Kontakt kontakt = kontaktDB.GetKontakt(Convert.ToInt32(dr["Wert"].ToString()));
                    td = new ctrEinsatz_ObjektInfo(dr["Name"].ToString(), kontakt.ToString());
                    td.Text2 = kontakt.ToString();
                }

                dr1[1] = dr["Name"].ToString();
                // The report gets exactly the text shown in the control, so contact fields appear
                // resolved in the report too.
                dr1[2] = td.Text2;

                // The source row is kept on the control for later access.
                td.Tag = dr;
                // Controls start at the panel width; Einsatz_SizeChanged keeps them in step when
                // the form is resized.
                td.Width = flow_pnl_OInfo.Width;

                flow_pnl_OInfo.Controls.Add(td);

                Felder_report.Rows.Add(dr1);
            }
        }

        /// <summary>
        /// Loads the emergency-relevant NFPA, ADR and custom hazardous substances, shows them as
        /// tiles grouped by priority and appends a report row for each, in that order of kinds.
        /// </summary>
        private void fillObjektGefahrstoffe()
        {
            DataTable tblNFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt_Einsatzrelevant(objekt.ID,true);
            DataTable tblADR = GlobalData.DB.getGefahrstoffeADRByObjekt_Einsatzrelevant(objekt.ID,true);
            DataTable tblCustom = GlobalData.DB.getGefahrstoffeCustomByObjekt_Einsatzrelevant(objekt.ID,true);

            // One value array is reused for all rows; Rows.Add copies the values into a new
            // DataRow, so later changes to the array do not alter rows already added.
            Object[] dr=new object[3];

             lvGefahrstoffe.View = View.Tile;
            // In the designer lvGefahrstoffe uses imageList1 for both the small and the large
            // list, so both lines size the same image list to 50 by 50.
            lvGefahrstoffe.SmallImageList.ImageSize = new Size(50,50);
            lvGefahrstoffe.LargeImageList.ImageSize = new Size(50, 50);
            lvGefahrstoffe.Items.Clear();

            if (tblNFPA != null)
            {
                foreach (DataRow nfpaDR in tblNFPA.Rows)
                {
                    // Priority 1 and 2 pick their groups; any other value, such as 0 or 4, falls
                    // into the Prio 3 group.
                    double prioID = Convert.ToInt32(nfpaDR["Prio"]);

                    Standort standort = objekt.Standort;
                    // A substance without its own location falls back to the object's location.
                    if (nfpaDR["StandortID"] != System.DBNull.Value)
                        standort = GlobalData.Standorte.Get(Convert.ToInt32(nfpaDR["StandortID"]));

                    // The tile image is generated from the NFPA health, fire and reactivity
                    // ratings, the special-instruction enum and the priority.
                    Image imgNFPA = NFPAImageCreator.getImage(Convert.ToInt32(nfpaDR["Gesundheitsgefahr"]),
                        Convert.ToInt32(nfpaDR["Brandgefahr"]),
                        Convert.ToInt32(nfpaDR["Reaktionsgefahr"]),
                        (NFPAImageCreator.BesondereAnweisungenEnum)Enum.ToObject
                            (typeof(NFPAImageCreator.BesondereAnweisungenEnum),
                                Convert.ToInt32(nfpaDR["BesondereAnweisungen"])), Convert.ToInt32(nfpaDR["Prio"]));

                    // The new image is appended, so its index is the list's count minus one, which
                    // the item uses below.
                    imageList1.Images.Add(imgNFPA);

                    ListViewItem itm = new ListViewItem();
                    itm.Text = GlobalData.ResourceManager.GetString("Autogen303", GlobalData.CultureInfo) + (standort != null ? standort.BezeichnungKomplett : "");
                    itm.SubItems.Add("Stoff: " + nfpaDR["Bezeichnung"].ToString());
                    itm.ImageIndex = imageList1.Images.Count - 1;
                    itm.ToolTipText = nfpaDR["Hinweise"].ToString();
                    // The Tag holds a kind prefix plus the row ID, for example "NFPA17";
                    // lvGefahrstoffe_DoubleClick splits it again to find the record.
                    itm.Tag = "NFPA" + nfpaDR["ID"];

                    if (prioID == 1)
                        itm.Group = lvGroupPrio1;
                    else if (prioID == 2)
                        itm.Group = lvGroupPrio2;
                    else
                        itm.Group = lvGroupPrio3;

                    lvGefahrstoffe.Items.Add(itm);

                    Bitmap img = (Bitmap)imgNFPA;

                    if (img != null)
                    {
                        byte[] imgBin = new byte[0];
                        // The image is stored as BMP bytes in the report's Image column;
                        // ConvertImageToByteArray returns null if encoding fails.
                        imgBin = ConvertImageToByteArray(img, System.Drawing.Imaging.ImageFormat.Bmp);
                        try
                        {
                            dr[0] = imgBin;
                        }
                        catch (Exception ex)
                        {
                            dr[0] = new byte[0];
                            GarbeRa.GarbeRa excp = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                            (new GarbeRaHandler()).Handle(excp);
                        }
                    }


                    dr[1] = standort != null ? standort.BezeichnungKomplett : "";
                    dr[2] = nfpaDR["Bezeichnung"].ToString();

                    // The report location text uses the same fallback as the list item, or an
                    // empty string when no location is known.
                    Gefahrstoffe_Report.Rows.Add(dr);
                }
            }

            if (tblADR != null)
            {
                foreach (DataRow adrDR in tblADR.Rows)
                {
                    double prioID = Convert.ToInt32(adrDR["Prio"]);

                    Standort standort = objekt.Standort;
                    if (adrDR["StandortID"] != System.DBNull.Value)
                        standort = GlobalData.Standorte.Get(Convert.ToInt32(adrDR["StandortID"]));

                    // ADR tiles are generated from the dangerous-goods class enum and the
                    // priority, then appended like the NFPA images.
                    Image imgADR = ADRImageCreator.getImage((ADRImageCreator.GefahrgutklassenEnum)Enum.ToObject(typeof(ADRImageCreator.GefahrgutklassenEnum), Convert.ToInt32(adrDR["Gefahrgutklasse"])), Convert.ToInt32(adrDR["Prio"]));
                    imageList1.Images.Add(imgADR);

                    ListViewItem itm = new ListViewItem();
                    itm.Text = GlobalData.ResourceManager.GetString("Autogen303", GlobalData.CultureInfo) + (standort != null ? standort.BezeichnungKomplett : "");
                    itm.SubItems.Add("Stoff: " + adrDR["Bezeichnung"].ToString());
                    itm.ImageIndex = imageList1.Images.Count - 1;
                    itm.ToolTipText = adrDR["Hinweise"].ToString();
                    // The "ADR" prefix is three characters, which the double-click handler strips
                    // with Substring(3).
                    itm.Tag = "ADR" + adrDR["ID"];

                    if (prioID == 1)
                        itm.Group = lvGroupPrio1;
                    else if (prioID == 2)
                        itm.Group = lvGroupPrio2;
                    else
                        itm.Group = lvGroupPrio3;

                    lvGefahrstoffe.Items.Add(itm);

                    Bitmap img = (Bitmap)imgADR;

                    if (img != null)
                    {
                        byte[] imgBin = new byte[0];
                        imgBin = ConvertImageToByteArray(img, System.Drawing.Imaging.ImageFormat.Bmp);
                        try
                        {
                            dr[0] = imgBin;
                        }
                        catch (Exception ex)
                        {
                            dr[0] = new byte[0];
                            GarbeRa.GarbeRa excp = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                            (new GarbeRaHandler()).Handle(excp);
                        }
                    }
                    dr[1] = standort != null ? standort.BezeichnungKomplett : "";
                    dr[2] = adrDR["Bezeichnung"].ToString();

                    Gefahrstoffe_Report.Rows.Add(dr);
                }
            }

            if (tblCustom != null)
            {
                foreach (DataRow customDR in tblCustom.Rows)
                {
                    double prioID = Convert.ToInt32(customDR["Prio"]);

                    Standort standort = objekt.Standort;
                    if (customDR["StandortID"] != System.DBNull.Value)
                        standort = GlobalData.Standorte.Get(Convert.ToInt32(customDR["StandortID"]));

                    ListViewItem itm = new ListViewItem();
                    itm.Text = GlobalData.ResourceManager.GetString("Autogen303", GlobalData.CultureInfo) + (standort != null ? standort.BezeichnungKomplett : "");
                    itm.SubItems.Add(customDR["Bezeichnung"].ToString());
                    // Custom entries get no generated image; index 0 is the first image of
                    // imageList1 as loaded from the designer's image stream.
                    itm.ImageIndex = 0;
                    itm.ToolTipText = customDR["Hinweise"].ToString();
                    // The "CUSTOM" prefix is six characters, stripped later with Substring(6).
                    itm.Tag = "CUSTOM" + customDR["ID"];

                    if (prioID == 1)
                        itm.Group = lvGroupPrio1;
                    else if (prioID == 2)
                        itm.Group = lvGroupPrio2;
                    else
                        itm.Group = lvGroupPrio3;

                    lvGefahrstoffe.Items.Add(itm);



                    // The report always uses the same bundled resource image for custom entries.
                    Bitmap img = ZenraVo.Properties.Resources.Gefahrendiamant;

                    if (img != null)
                    {
                        byte[] imgBin = new byte[0];
                        imgBin = ConvertImageToByteArray(img, System.Drawing.Imaging.ImageFormat.Bmp);
                        try
                        {
                            dr[0] = imgBin;
                        }
                        catch (Exception ex)
                        {
                            dr[0] = new byte[0];
                            GarbeRa.GarbeRa excp = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                            (new GarbeRaHandler()).Handle(excp);
                        }
                    }

                    dr[1] = standort != null ? standort.BezeichnungKomplett : "";
                    dr[2] = customDR["Bezeichnung"].ToString();
                    
                    Gefahrstoffe_Report.Rows.Add(dr);
                }
            }
        }
       
        /// <summary>
        /// Encodes an image into a byte array in the given format via a memory stream; on any
        /// failure the error is passed to GarbeRaHandler at Error level and null is returned
        /// instead of throwing.
        /// </summary>
        private byte[] ConvertImageToByteArray(Image imageToConvert, System.Drawing.Imaging.ImageFormat formatOfImage)
        {
            byte[] Ret;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    imageToConvert.Save(ms, formatOfImage);
                    Ret = ms.ToArray();
                }
            }
            catch (Exception ex)
            {

                GarbeRa.GarbeRa excp = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                (new GarbeRaHandler()).Handle(excp);
                return null;
            } return Ret;
        }
        
        /// <summary>
        /// Fills lvDokumente with the emergency-relevant documents, grouped by document kind, using
        /// the stored thumbnail as icon when it can be decoded and otherwise a generic icon for the
        /// file extension.
        /// </summary>
        private void fillObjektDokumente()
        {
            DataTable tblDokumente = GlobalData.DB.getObjektDokumente_Einsatzrelevant(objekt.ID,true);
            clsHuDGraphic ico = new clsHuDGraphic();

            lvDokumente.Items.Clear();

            // New 32-bit image lists replace the designer's imageList1 for this view, so document
            // icons do not mix with the hazardous-substance images.
            ImageList largeimageList = new ImageList();
            largeimageList.ImageSize = new Size(32, 32);
            largeimageList.ColorDepth = ColorDepth.Depth32Bit;
            lvDokumente.LargeImageList = largeimageList;

            ImageList smallimageList = new ImageList();
            smallimageList.ImageSize = new Size(16, 16);
            smallimageList.ColorDepth = ColorDepth.Depth32Bit;
            lvDokumente.SmallImageList = smallimageList;
            
            lvDokumente.Groups.Clear();

            // Groups are created in a first pass so that the second pass can look each one up by
            // its kind; a kind occurring in several rows is added once per row, and the key lookup
            // returns the first group with that key.
            foreach (DataRow dr in tblDokumente.Rows)
            {
                string GruppeStr = dr["Dokumentenart"].ToString();
                lvDokumente.Groups.Add(GruppeStr, GruppeStr);
            }

            foreach (DataRow dr in tblDokumente.Rows)
            {
                // Each row is expected to carry a location ID, since it is converted without a
                // DBNull check.
                int standortID = Convert.ToInt32(dr["StandortID"]);
                ZenraVo.BLL.Standort standort = GlobalData.Standorte.Get(standortID);
                string ID = dr["ID"].ToString();
                string objName = dr["Name"].ToString();
                string beschreibung = dr["Beschreibung"].ToString();
                string groesse = dr["Groesse"].ToString();
                string dokumentenart = dr["Dokumentenart"].ToString();

                Image img = null;
                byte[] imgData = new byte[0];              
                
                //Thumbdatei
                if (dr["Thumbdaten"] != DBNull.Value)
                {
                    imgData = (byte[])dr["Thumbdaten"];

                    // The stream is not disposed because an Image created with FromStream needs
                    // its stream for as long as the image is used.
                    System.IO.MemoryStream imgStream = new System.IO.MemoryStream(imgData);
                    try
                    {
                        // A thumbnail that cannot be decoded is reported at Info level and leaves
                        // img null, so the extension icon is used instead.
                        img = Image.FromStream(imgStream);
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa excp = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                        (new GarbeRaHandler()).Handle(excp);
                    }
                }
                
                // Extension including the dot, e.g. "bericht.docx" gives punktIndex 7,
                // endungLaenge 5 and ".docx"; without a dot the extension stays empty and is then
                // used as an image key as is.
                int punktIndex = objName.LastIndexOf('.');
                int endungLaenge = objName.Length - punktIndex;
                string endung = "";
                if (punktIndex >= 0)
                {
                    endung = objName.Substring(punktIndex, endungLaenge);
                }

                //wenn keine Thumbdatei vorhanden ist, hole das Standard Icon zur Dateiendung
                if (img == null)
                {
                    // Icons are keyed by extension, so all documents of one type share a single
                    // image in each list.
                    Bitmap objIcon = ico.getFileIconByFileExtension(endung);

                    if (largeimageList.Images.ContainsKey(endung) == false)
                    {
                        largeimageList.Images.Add(endung, objIcon);
                    }
                    if (smallimageList.Images.ContainsKey(endung) == false)
                    {
                        smallimageList.Images.Add(endung, objIcon);
                    }

                    // The second argument is the image key, which selects the extension icon added
                    // just above.
                    ListViewItem itm = lvDokumente.Items.Add(objName, endung);
                    itm.ForeColor = Color.Black;
                    itm.UseItemStyleForSubItems = false;
                    itm.SubItems.Add(standort.BezeichnungKomplett);
                    itm.SubItems.Add(beschreibung);
                    itm.ToolTipText = beschreibung;
                    itm.SubItems.Add(groesse);
                    itm.SubItems.Add(dokumentenart);
                    // The DataRow is kept in the Tag; lvDokumente_MouseDoubleClick reads its ID to
                    // load the full document.
                    itm.Tag = dr;
                    lvDokumente.Groups[dokumentenart].Items.Add(itm);
                }
                //Thumb im Imagelist anlegen und als Key den Namen verwenden...dann Item hinzufügen
                else
                {
                    // Thumbnails are keyed by document name; when two documents share a name, the
                    // first thumbnail is kept and both items show it.
                    if (largeimageList.Images.ContainsKey(objName) == false)
                    {
                        largeimageList.Images.Add(objName, img);
                    }
                    if (smallimageList.Images.ContainsKey(objName) == false)
                    {
                        smallimageList.Images.Add(objName, img);
                    }

                    ListViewItem itm = lvDokumente.Items.Add(objName, objName);
                    itm.ForeColor = Color.Black;
                    itm.UseItemStyleForSubItems = false;
                    itm.SubItems.Add(standort.BezeichnungKomplett);
                    itm.SubItems.Add(beschreibung);
                    itm.ToolTipText = beschreibung;
                    itm.SubItems.Add(groesse);
                    itm.SubItems.Add(dokumentenart);
                    itm.Tag = dr;
                    lvDokumente.Groups[dokumentenart].Items.Add(itm);
                }

            }
        }
        
        /// <summary>
        /// Adds a read-only text control and a report row for every emergency-relevant step of the
        /// latest inspection whose text is found in the inspection definition.
        /// </summary>
        private void fillObjektBrandschau()
        {
            if (objekt.BrandschauPflichtig && objektBrandschau != null)
                {
                if (objektBrandschau != null)
                 {
                        foreach (ZenraVo.BLL.BrandschauSchritt bs in objektBrandschau.Schritte)
                        {

                            if (bs.Einsatzrelevant == true)
                            {
                                ZenraVo.BLL.BrandschauText brandschauText = null;

                                // Linear search for the definition text whose ID matches the
                                // step's TextID; a step without a match is skipped entirely.
                                foreach (ZenraVo.BLL.BrandschauText bt in objektBrandschau.BrandschauDefinition.Texte)
                                {
                                    if (bt.ID == bs.TextID)
                                    {
                                        brandschauText = bt;
                                        break;
                                    }
                                }

                                if (brandschauText != null)
                                {
                                    ZenraVo.Forms.Brandschau.Controls.BrandschauText2 bText =
                                       new ZenraVo.Forms.Brandschau.Controls.BrandschauText2(brandschauText.ID, brandschauText.Header, brandschauText.Text);
                                    // The control is bound to the step and set read-only, so this
                                    // tab only displays the requirement.
                                    bText.Bind(bs);
                                    bText.ReadOnly = true;
                                    flow_pnl_Auflagen.Controls.Add(bText);

                                    // The text object itself is placed in the single Text column
                                    // of Auflagen_Report.
                                    Auflagen_Report.Rows.Add(new object[] { brandschauText });
                                }
                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Returns the thumbnail of the object's start document, or null when there is none; with
        /// several rows the last one that decodes wins, and a failed decode keeps the earlier
        /// result.
        /// </summary>
        private Image getObjektThumbnail()
        {
            DataTable tblDokumente = GlobalData.DB.getObjektStartDokument(objekt.ID);

            Image img = null;

            foreach (DataRow dr in tblDokumente.Rows)
            {
                Byte[] imgData = new Byte[0];
                //Thumbdatei
                if (dr["Thumbdaten"] != DBNull.Value)
                {
                    imgData = (Byte[])dr["Thumbdaten"];

                    System.IO.MemoryStream imgStream = new System.IO.MemoryStream(imgData);
                    try
                    {
                        img = Image.FromStream(imgStream);
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa excp = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                        (new GarbeRaHandler()).Handle(excp);
                    }
                }
            }
            return img;
        }

        /// <summary>
        /// Double-clicking the splitter area divides it evenly: subtracts 5 from the height and
        /// halves with integer division, e.g. height 405 gives a splitter distance of 200.
        /// </summary>
        private void splitContainer3_DoubleClick(object sender, EventArgs e)
        {
            splitContainer3.SplitterDistance = (splitContainer3.Height - 5) / 2;
        }

        /// <summary>
        /// Keeps every info control exactly as wide as the info panel after a resize.
        /// </summary>
        private void Einsatz_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control c in flow_pnl_OInfo.Controls)
            {
                c.Width = flow_pnl_OInfo.Width;
            }
        }

        /// <summary>
        /// Opens a read-only dialog for the double-clicked substance; the Tag prefix selects the
        /// kind, the rest is the record ID, and the record is looked up in the object's full table
        /// of that kind.
        /// </summary>
        private void lvGefahrstoffe_DoubleClick(object sender, EventArgs e)
        {
            if (lvGefahrstoffe.SelectedItems.Count > 0)
            {
                ListViewItem itm = lvGefahrstoffe.SelectedItems[0];

                // The prefixes "NFPA", "ADR" and "CUSTOM" do not start with one another, so the
                // order of these checks does not matter.
                if (itm.Tag.ToString().StartsWith("NFPA"))
                {
                   DataTable tblNFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt(objekt.ID);

                    // Strips the four-character prefix, e.g. "NFPA17" gives 17.
                    int id = Convert.ToInt32(itm.Tag.ToString().Substring(4));

                    DataRow dr = null;
                    foreach (DataRow nfpaDR in tblNFPA.Rows)
                    {
                        if (Convert.ToInt32(nfpaDR["ID"].ToString()) == id)
                        {
                            dr = nfpaDR;
                            break;
                        }
                    }

                    // If the record is no longer in the table, nothing is shown.
                    if (dr != null)
                    {
                        AddGefahrstoffNFPA dlg = new AddGefahrstoffNFPA(objekt, AddGefahrstoffNFPA.Status.justread);
                        dlg.StoffBezeichnung = dr["Bezeichnung"].ToString();
                        dlg.Hinweise = dr["Hinweise"].ToString();

                        Standort standort = objekt.Standort;
                        // DataRow column names are looked up without regard to case, so
                        // "STANDORTID" finds the StandortID column used elsewhere.
                        if (dr["STANDORTID"] != DBNull.Value)
                            standort = GlobalData.Standorte.Get(Convert.ToInt32(dr["STANDORTID"]));
                        dlg.Standort = standort;

                        dlg.Gesundheitsgefahr = Convert.ToInt32(dr["Gesundheitsgefahr"].ToString());
                        dlg.Brandgefahr = Convert.ToInt32(dr["Brandgefahr"].ToString());
                        dlg.Reaktionsgefahr = Convert.ToInt32(dr["Reaktionsgefahr"].ToString());
                        dlg.BesondereAnweisungen = (NFPAImageCreator.BesondereAnweisungenEnum)Enum.ToObject(typeof(NFPAImageCreator.BesondereAnweisungenEnum), Convert.ToInt32(dr["BesondereAnweisungen"].ToString()));
                        dlg.Prio = Convert.ToInt32(dr["Prio"].ToString());

                        // Status.justread is passed so the dialog shows the values without
                        // editing.
                        dlg.ShowDialog();
                    }
                }
                else if (itm.Tag.ToString().StartsWith("ADR"))
                {
                    DataTable tblNFPA = GlobalData.DB.getGefahrstoffeADRByObjekt(objekt.ID);

                    int id = Convert.ToInt32(itm.Tag.ToString().Substring(3));

                    DataRow dr = null;
                    foreach (DataRow adrDR in tblNFPA.Rows)
                    {
                        if (Convert.ToInt32(adrDR["ID"].ToString()) == id)
                        {
                            dr = adrDR;
                            break;
                        }
                    }

                    if (dr != null)
                    {
                        AddGefahrstoffADR dlg = new AddGefahrstoffADR(objekt, AddGefahrstoffADR.Status.justread);
                        dlg.StoffBezeichnung = dr["Bezeichnung"].ToString();
                        dlg.Hinweise = dr["Hinweise"].ToString();

                        Standort standort = objekt.Standort;
                        if (dr["STANDORTID"] != DBNull.Value)
                            standort = GlobalData.Standorte.Get(Convert.ToInt32(dr["STANDORTID"]));
                        dlg.Standort = standort;

                        dlg.Gefahrgutklasse = (ADRImageCreator.GefahrgutklassenEnum)Enum.ToObject(typeof(ADRImageCreator.GefahrgutklassenEnum), Convert.ToInt32(dr["Gefahrgutklasse"].ToString()));
                        dlg.UNNummer = dr["UNnummer"].ToString();
                        dlg.Prio = Convert.ToInt32(dr["Prio"].ToString());

                        dlg.ShowDialog();
                    }
                }
                else if (itm.Tag.ToString().StartsWith("CUSTOM"))
                {
                    DataTable tblNFPA = GlobalData.DB.getGefahrstoffeCustomByObjekt(objekt.ID);

                    int id = Convert.ToInt32(itm.Tag.ToString().Substring(6));

                    DataRow dr = null;
                    foreach (DataRow customDR in tblNFPA.Rows)
                    {
                        if (Convert.ToInt32(customDR["ID"].ToString()) == id)
                        {
                            dr = customDR;
                            break;
                        }
                    }

                    if (dr != null)
                    {
                        AddCustomInfos dlg = new AddCustomInfos(objekt, AddCustomInfos.Status.justread);
                        dlg.KurzBezeichnung = dr["Bezeichnung"].ToString();

                        Standort standort = objekt.Standort;
                        if (dr["STANDORTID"] != DBNull.Value)
                            standort = GlobalData.Standorte.Get(Convert.ToInt32(dr["STANDORTID"]));
                        dlg.Standort = standort;

                        dlg.Hinweise = dr["Hinweise"].ToString();
                        dlg.Prio = Convert.ToInt32(dr["Prio"].ToString());

                        dlg.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the maximized state of one pane by collapsing the panels around it; the caller
        /// passes the section's current flag, which is inverted and stored, so two calls with the
        /// stored flag maximize and then restore. Unknown section names do nothing.
        /// </summary>
        private void maximiereFenster(string abschnitt, bool maximieren)
        {
            switch (abschnitt)
            {
                case "Objektdetails":
                    // Object details alone: collapsing the right side of splitContainer1 leaves
                    // only the field panel.
                    odmax = !maximieren;
                    if (odmax)
                    {
                        splitContainer1.Panel2Collapsed = true;
                    }
                    else
                    {
                        splitContainer1.Panel2Collapsed = false;
                    }
                    break;
                case "Brandschauauflagen":
                    // Documents and fire-inspection requirements share splitContainer3's second
                    // panel, so maximizing either shows both and collapses the same two panels;
                    // their flags are kept separately.
                    bmax = !maximieren;
                    if (bmax)
                    {
                        splitContainer1.Panel1Collapsed = true;
                        splitContainer3.Panel1Collapsed = true;
                    }
                    else
                    {
                        splitContainer1.Panel1Collapsed = false;
                        splitContainer3.Panel1Collapsed = false;
                    }
                    break;
                case "Dokumente":
                    dmax = !maximieren;
                    if (dmax)
                    {
                        splitContainer1.Panel1Collapsed = true;
                        splitContainer3.Panel1Collapsed = true;
                    }
                    else
                    {
                        splitContainer1.Panel1Collapsed = false;
                        splitContainer3.Panel1Collapsed = false;
                    }
                    break;
                case "Gefahrstoffe":
                    // Hazardous substances alone: collapses the details side and the
                    // documents/requirements half, leaving the substance list.
                    gmax = !maximieren;
                    if (gmax)
                    {
                        splitContainer1.Panel1Collapsed = true;
                        splitContainer3.Panel2Collapsed = true;
                    }
                    else
                    {
                        splitContainer1.Panel1Collapsed = false;
                        splitContainer3.Panel2Collapsed = false;
                    }
                    break;
                default:
                    break;
            }
        }

        #region Dokumente
        /// <summary>
        /// Opens the double-clicked document with the program associated with its extension: stored
        /// data is first written to a temp file, otherwise the stored reference is opened directly.
        /// </summary>
        private void lvDokumente_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvDokumente.SelectedItems.Count > 0)
            {
                string objID = ((DataRow)(lvDokumente.SelectedItems[0].Tag))["ID"].ToString();

                // The row from the list does not necessarily hold the file content, so the full
                // document is loaded by ID.
                DataTable tblDokument = GlobalData.DB.getObjektDokument(int.Parse(objID));

                if (tblDokument.Rows.Count > 0)
                {
                    DataRow dr = tblDokument.Rows[0];

                    string oName=dr["Name"].ToString();

                    // Extension including the dot: "plan.pdf" gives punktIndex = 4, endungLaenge = 4 and
                    // ".pdf"; a name without a dot gives an empty extension.
                    int punktIndex=oName.LastIndexOf('.');
                    int endungLaenge=oName.Length-punktIndex;

                    string referenz = "";
                    string endung = punktIndex >= 0 ? oName.Substring(punktIndex, endungLaenge) : "";

                    //Referenz vorhanden
                    if (dr["Referenz"] != DBNull.Value)
                    {
                        referenz = dr["Referenz"].ToString();
                    }

                    //Wenn Länge von Daten > 0, Datei auf Festplatte schreiben
                    if (dr["Daten"] !=DBNull.Value)
                    {
                        byte[] dr2 = new byte[0];
                        
                        dr2 = (byte[])dr["Daten"];
                        
                        Int32 dr3 =dr2.Length;

                        // GetTempFileName creates a unique .tmp file; the ".tmp" part is cut off
                        // and the document's extension appended, so for example "tmp1A2B.tmp"
                        // becomes "tmp1A2B.pdf" and the right application is chosen.
                        referenz = Path.GetTempFileName();
                        referenz = referenz.Substring(0, referenz.LastIndexOf("."));
                        referenz += endung;
                        // Closing the FileStream flushes the bytes written by the BinaryWriter
                        // before the file is opened below.
                        FileStream fs = new FileStream(referenz, FileMode.OpenOrCreate, FileAccess.Write);
                        BinaryWriter w = new BinaryWriter(fs);
                        w.Write(dr2, 0, dr3 );
                        fs.Close();
                    }
                    try
                    {
                        // With neither data nor reference, referenz is empty and Process.Start
                        // throws, which ends in the error message below.
                        System.Diagnostics.Process.Start(referenz);
                    }
                    catch (Exception ex)
                    {
                        // The failure is shown to the user and also logged at Info level.
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen304", GlobalData.CultureInfo) + ex.Message,
                            GlobalData.ResourceManager.GetString("Autogen305", GlobalData.CultureInfo),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        GarbeRa.GarbeRa dex = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen308", GlobalData.CultureInfo) + ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                        (new GarbeRaHandler()).Handle(dex);
                    }
                }
            }
        }

        #endregion

        #region Maximieren

        /// <summary>
        /// Each maximize handler toggles its pane and then switches the menu text: any text other
        /// than "Minimieren" is replaced by one localized string, otherwise by the other one.
        /// </summary>
        private void maximierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            maximiereFenster("Objektdetails", odmax);
            if(cm_ObjektDetails.Items[0].Text!="Minimieren")
            cm_ObjektDetails.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen306", GlobalData.CultureInfo);
            else
                cm_ObjektDetails.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen307", GlobalData.CultureInfo);
        }

        private void maximierenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            maximiereFenster("Gefahrstoffe", gmax);
            if (cm_Gefahrstoffe.Items[0].Text != "Minimieren")
                cm_Gefahrstoffe.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen306", GlobalData.CultureInfo);
            else
                cm_Gefahrstoffe.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen307", GlobalData.CultureInfo);
        }

        private void maximierenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            maximiereFenster("Dokumente", dmax);
            if (cm_Dokumente.Items[0].Text != "Minimieren")
                cm_Dokumente.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen306", GlobalData.CultureInfo);
            else
                cm_Dokumente.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen307", GlobalData.CultureInfo);
        }

        private void maximierenToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            maximiereFenster("Brandschauauflagen", bmax);
            if (cm_Brandschau.Items[0].Text != "Minimieren")
                cm_Brandschau.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen306", GlobalData.CultureInfo);
            else
                cm_Brandschau.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen307", GlobalData.CultureInfo);
        }

        /// <summary>
        /// Double-clicking the info panel does the same as the object-details menu entry, including
        /// the menu text switch.
        /// </summary>
        private void flow_pnl_OInfo_DoubleClick(object sender, EventArgs e)
        {
            maximiereFenster("Objektdetails", odmax);
            if (cm_ObjektDetails.Items[0].Text != "Minimieren")
                cm_ObjektDetails.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen306", GlobalData.CultureInfo);
            else
                cm_ObjektDetails.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen307", GlobalData.CultureInfo);
        }

        /// <summary>
        /// Double-clicking the requirements panel mirrors the fire-inspection menu entry.
        /// </summary>
        private void flow_pnl_Auflagen_DoubleClick(object sender, EventArgs e)
        {
            maximiereFenster("Brandschauauflagen", bmax);
            if (cm_Brandschau.Items[0].Text != "Minimieren")
                cm_Brandschau.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen306", GlobalData.CultureInfo);
            else
                cm_Brandschau.Items[0].Text = GlobalData.ResourceManager.GetString("Autogen307", GlobalData.CultureInfo);
        }
        #endregion

        private void lvDokumente_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The tab's context menu closes the tab the same way as the toolbar button below.
        /// </summary>
        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the four collected tables into a new DataSet and passes it to the report; copies
        /// are needed because a DataTable belongs to at most one DataSet, so adding the originals
        /// again on a second click would throw.
        /// </summary>
        private void tsBtnReport_Click(object sender, EventArgs e)
        {
            DataSet ObjektInfo = new DataSet();
            ObjektInfo.Tables.Add(TBL_OBJEKTE.Copy());
            ObjektInfo.Tables.Add(Gefahrstoffe_Report.Copy());
            ObjektInfo.Tables.Add(Felder_report.Copy());
            ObjektInfo.Tables.Add(Auflagen_Report.Copy());

            GlobalData.createContent_Report("Objekt.Objekt.EinsatzrelevanteInformationen", null, ObjektInfo, true);

        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
