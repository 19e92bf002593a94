/*
 * Builds the field controls of an object details panel from a field definition table and then
 * fills them with stored values. loadForm clears the panel and its Felder list, creates one
 * control per definition row (contact field, script field, splitter or dynamic field), applies
 * read and write rights, and hooks each field's HasChanged event. bindControl then takes a table
 * of values and walks the panel's control tree recursively, passing each field the value whose row
 * matches it. Every field control's HasChanged is routed through fd_HasChanged to the owning
 * ObjektDetails, so setControl(true) must run before bindControl for the fields to exist.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ZenraVo.BLL;
using ZenraVo.CTR;
using GarbeRa;
using System.Text.RegularExpressions;
namespace ZenraVo.Forms.Objekt.Controls
{
    /// <summary>
    /// Klasse die die einzelnen Felder im Objekt-Tab korrekt mit der Datenbank verbindet
    /// Es existieren 2 Modi in denen dieser Binder funktioniert
    /// - Dynamische View -> Layout wird per XML definiert
    /// - Static View -> Layout ist im ResourceGenerator definiert
    /// 
    /// </summary>
    public class ObjektDetailsBinder
    {
        /// <summary>
        /// Referenz auf ObjektDetails
        /// </summary>
        private ObjektDetails objektdetails = null;
        /// <summary>
        /// Layout XML
        /// </summary>
        private String layoutXML = null;
        /// <summary>
        /// Tabelle, in der die Felder enhalten sind
        /// </summary>
        private DataTable tblFelder = null;
        /// <summary>
        /// Tabelle, in der die Werte enhalten sind
        /// </summary>
        private DataTable tblWerte = null;
        /// <summary>
        /// Konstruktor für Dynamische View -> Layout wird per XML definiert
        /// </summary>
        /// <param name="pObjektDetails">Panel auf der die Daten angezeigt werden (im Normalde das Objekt-Tab)</param>
        /// <param name="pStrXML">XML-Infos wie die einzelnen Felder arrangiert werden sollen</param>
        public ObjektDetailsBinder(ObjektDetails pObjektDetails, String pStrXML)
        {
            // With this constructor tblFelder stays null, so a later loadForm only clears the
            // panel and the Felder list and creates no fields.
            this.objektdetails = pObjektDetails;
            this.layoutXML = pStrXML;
        }

        /// <summary>
        /// Konstruktor für Statische View -> Einfach nur ein fixes Datatable (aus dem ResourceGenerator) lesen
        /// </summary>
        /// <param name="pObjektDetails">Panel auf der die Daten angezeigt werden (im Normalde das Objekt-Tab)</param>
        /// <param name="pTblFelder">Felder-Definitionstabelle aus ResourceGenerator</param>
        public ObjektDetailsBinder(ObjektDetails pObjektDetails, DataTable pTblFelder)
        {
            this.objektdetails = pObjektDetails;
            this.tblFelder = pTblFelder;
        }
        /// <summary>
        /// Zeichnet bzw. Erstellt das Layout für die Objekt-Details
        /// </summary>
        /// <param name="autolayout">Art des Layouts</param>
        public void setControl(Boolean autolayout)
        {
            // Only true triggers a rebuild; false leaves the current controls and the Felder list
            // unchanged.
            if (autolayout == true)
            {
                loadForm();
            }
        }

        /// <summary>
        /// Zeichnet bzw, Erstellt das Layout auf dessen Basis dann die Werte eingelesen werden
        /// </summary>
        private void loadForm()
        {
            // Clearing both the panel and Felder first keeps a repeated call from showing or
            // tracking the fields twice; Felder receives only the field controls, not splitters.
            objektdetails.Panel.Controls.Clear();
            objektdetails.Felder.Clear();
            if (tblFelder != null)
            {
                // One KontaktDB instance is shared by every contact field created in this pass.
                KontaktDB kontaktDB = new KontaktDB(GlobalData.DB.DAL);
                foreach (DataRow dr in tblFelder.Rows)
                {
                    // Exact, case-sensitive match, unlike the SPLITTER and VARCHAR checks below,
                    // which compare the upper-cased code; any code that matches none of the
                    // branches becomes a dynamic field.
                    if (dr["DatenTypCode"].ToString().Equals("Kontakt"))
                    {
                        HuDatenfeldKontakt fd;
                        fd = new HuDatenfeldKontakt(GlobalData.DB.DAL);
                        fd.ModulName = "HuDIvObjekte";
                        try
                        {
                            fd.Stammdaten = kontaktDB.GetKontakte(fd.ModulName);
                        }
                        catch (Exception ex)
                        {
                            // A failure while loading the contact master data is rethrown wrapped
                            // at level ERR, which ends the whole build with only the rows before
                            // this one already on the panel.
                            throw new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen258", GlobalData.CultureInfo), GarbeRa.GarbeRaLevel.ERR, ex);
                        }

                        fd.Bezeichnung = dr["Name"].ToString();
                        fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                        fd.ColorPflichtfeld1 = Color.IndianRed;
                        fd.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
                        fd.Sichtbar = true;
                        fd.Berechtigt = true;
                        // Throws if the ID column does not hold an integer; FeldDefinitionID is
                        // later the key that bindControls uses to find this field's value row.
                        fd.FeldDefinitionID = Convert.ToInt32(dr["ID"].ToString());
                        fd.HasChanged += new HuDatenfeldKontakt.HasChangedEventHandler(fd_HasChanged);
                        // Each field is bound to null first, so it starts empty until bindControl
                        // supplies the stored value.
                        fd.bindControl(null);
                        // Berechtigt was set to true above and is only withdrawn here, so a field
                        // the user may read but not write is still shown.
                        if (GlobalData.UserRights.hasObjectRight("Feld", "write", dr["RelationID"].ToString()) == false)
                        {
                            fd.Berechtigt = false;
                        }
                        // Without the read right the control is created and hooked but never
                        // added, so it appears neither on the panel nor in Felder and bindControls
                        // never reaches it.
                        if (GlobalData.UserRights.hasObjectRight("Feld", "read", dr["RelationID"].ToString()) == true)
                        {
                            objektdetails.Panel.Controls.Add(fd);
                            objektdetails.Felder.Add(fd);
                        }
                    }
                    else
                        if (dr["DatenTypCode"].ToString().Equals("Script"))
                        {
                            HuDatenfeldScript fd;
                            fd = new HuDatenfeldScript(GlobalData.DB.DAL);
                            fd.Skript = dr["Script"].ToString();
                            fd.Bezeichnung = dr["Name"].ToString();
                            fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                            fd.Sichtbar = true;
                            fd.FeldDefinitionID = Convert.ToInt32(dr["ID"].ToString());
                            fd.HasChanged += new HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);
                            fd.bindControl(null);
                            // Unlike the contact and dynamic branches, this one never sets
                            // Berechtigt to true, so with the write right the field keeps whatever
                            // value the control starts with.
                            if (GlobalData.UserRights.hasObjectRight("Feld", "write", dr["RelationID"].ToString()) == false)
                            {
                                fd.Berechtigt = false;
                            }
                            if (GlobalData.UserRights.hasObjectRight("Feld", "read", dr["RelationID"].ToString()) == true)
                            {
                                objektdetails.Panel.Controls.Add(fd);
                                objektdetails.Felder.Add(fd);
                            }
                        }
                        else if (dr["DatenTypCode"].ToString().ToUpper().Equals("SPLITTER"))
                        {
                            // Splitters only take a title, are added without any rights check and
                            // are not put into Felder, so they carry no value.
                            ZenraVo.CTR.Splitter splitter = new CTR.Splitter(dr["Name"].ToString());
                            objektdetails.Panel.Controls.Add(splitter);
                        }
                        else
                        {

                            HuDatenfeldDyn fd;
                            fd = new HuDatenfeldDyn(GlobalData.DB.DAL);
                            fd.Bezeichnung = dr["Name"].ToString();
                            fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                            fd.ColorPflichtfeld1 = Color.IndianRed;
                            fd.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);                                      
                            // The Regex is built from the row text as given; Regex throws for an
                            // invalid pattern, and an empty pattern matches any input.
                            fd.Regel = new Regex(dr["Regex"].ToString());
                            fd.RegelToolTip = dr["Hint"].ToString();
                            fd.Pflichtfeld = Convert.ToBoolean(dr["Pflichtfeld"]);
                            // The column name is the same text as the label, and bindControls
                            // matches value rows against it by their Name column.
                            fd.Spaltenname = dr["Name"].ToString();
                            fd.Editierbar = Convert.ToBoolean(dr["Editierbar"]);
                            // The raw type code is passed on, so any code not handled above, such
                            // as VARCHAR, reaches the control unchanged.
                            fd.DatenTyp = dr["DatenTypCode"].ToString();

                            fd.Sichtbar = true;
                            fd.FeldDefinitionID = Convert.ToInt32(dr["ID"].ToString());

                            if (Convert.ToBoolean(dr["SelectionBox"]))
                            {
                                fd.AuswahlBoxTyp = CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLComboBox;

                                // A linked selection supplies the SQL and column names; without a
                                // link a default list of earlier values is built in the else
                                // branch below.
                                if (dr["SelektionenID"] != DBNull.Value)
                                {
                                    // Selektion
                                    DataTable tblSelektion = GlobalData.DB.OBJEKTE_getSelektion(Convert.ToInt32(dr["SelektionenID"]));
                                    if (tblSelektion != null)
                                    {
                                        // Only the first selection row is used; a missing or empty
                                        // result leaves the combo box SQL properties unset while
                                        // the box type stays SQLComboBox.
                                        if (tblSelektion.Rows.Count > 0)
                                        {
                                            fd.AuswahlBoxSQL = tblSelektion.Rows[0]["SQLStatement"].ToString();
                                            fd.AuswahlBoxSQLSpalteID = tblSelektion.Rows[0]["ColumnNameID"].ToString();
                                            fd.AuswahlBoxSQLSpalteVALUE = tblSelektion.Rows[0]["ColumnNameValue"].ToString();
                                            // The comma list is split as given, so "A,B" yields
                                            // the two visible columns A and B, with no trimming of
                                            // spaces.
                                            fd.AuswahlBoxSQLSpaltenVisible = tblSelektion.Rows[0]["VisibleColumnNames"].ToString().Split(',');
                                        }
                                    }
                                }
                                else
                                {
                                    // defaultselektion erzeugen ( Distinct auf bisher eingegebene Werte)
                                    fd.AuswahlBoxSQL = "select Distinct Wert from TBL_OBJEKTE_DATEN where FeldDefinitionenID = " + fd.FeldDefinitionID + " order by Wert";
                                    // The default SQL uses Wert as both key and display column;
                                    // for FeldDefinitionID 12 it reads the distinct Wert values
                                    // stored for definition 12, sorted.
                                    fd.AuswahlBoxSQLSpalteID = "Wert";
                                    fd.AuswahlBoxSQLSpalteVALUE = "Wert";
                                    // Splitting "Wert" gives a one-element array, matching the
                                    // array form the linked selection produces.
                                    fd.AuswahlBoxSQLSpaltenVisible = "Wert".Split(',');
                                }
                            }
                            else
                            {
                                fd.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
                            }

                            if (dr["DatenTypCode"].ToString().ToUpper().Equals("VARCHAR"))
                            {
                                // Line count and maximum width are read only for VARCHAR fields,
                                // so other types ignore those columns; Convert throws if
                                // AnzahlZeilen is not an integer.
                                fd.MaxLength = 5000;
                                fd.Anzahl_Zeilen = Convert.ToInt32(dr["AnzahlZeilen"].ToString());
                            fd.MaximaleBreite = Convert.ToBoolean(dr["maximalebreite"].ToString());
                            }
                            fd.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);

                            fd.bindControl(null);
                            // This branch sets Berechtigt both ways, so the dynamic field's right
                            // depends only on the write check.
                            if (GlobalData.UserRights.hasObjectRight("Feld", "write", dr["RelationID"].ToString()) == false)
                            {
                                fd.Berechtigt = false;
                            }
                            else
                                fd.Berechtigt = true;
                            if (GlobalData.UserRights.hasObjectRight("Feld", "read", dr["RelationID"].ToString()) == true)
                            {
                                objektdetails.Panel.Controls.Add(fd);
                                objektdetails.Felder.Add(fd);
                            }
                        }

                }
            }
        }

        /// <summary>
        /// Evenhandler um die bisherigen Werte mit den gerade neu geschriebenen Werten zu überschreiben
        /// </summary>
        void fd_HasChanged(object sender, EventArgs e)
        {
            // Every field type is hooked to this one handler, so the owning ObjektDetails receives
            // the changed control as sender whatever its type.
            objektdetails.DetailsChanged(sender, e);
        }

        /// <summary>
        /// Methode die indirekt die Werte mit den vordefinierte Felder verbindet 
        /// </summary>
        /// <param name="pTblWerte">Werte, die mittels Binding in der DB gespeichert werden sollen</param>
        public void bindControl(DataTable pTblWerte)
        {
            // The table is kept in a field because the recursive walk reads it for every control;
            // its Rows are iterated whenever the tree holds a field control, so it must not be
            // null then.
            tblWerte = pTblWerte;
            // The walk starts at the ObjektDetails control itself and reaches the fields through
            // its child controls, including the panel.
            this.bindControls(objektdetails);
        }

        /// <summary>
        /// Methode die direkt die Werte mit den vordefinierte Felder verbindet 
        /// Hierfür haben wir eine Rekursion benutzt
        /// </summary>
        /// <param name="c">Container, der die benötigten Werte enthält</param>
        private void bindControls(Control c)
        {
            // Children are visited before the control itself, so nested containers at any depth
            // are covered.
            foreach (Control cic in c.Controls)
                this.bindControls(cic);

            // The exact type check means a subclass of these field types is not bound.
            if (c.GetType() == typeof(HuDatenfeldDyn))
            {
                HuDatenfeldDyn fd = (HuDatenfeldDyn)c;
                // The handler is detached while values are loaded, so any HasChanged raised by the
                // bind does not reach DetailsChanged as an edit. Removing a freshly created
                // delegate works because delegates compare equal by target and method.
                fd.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);
                // Dynamic fields match value rows by Name against Spaltenname; if several rows
                // match, each is bound in turn and the last one wins, and with no match the field
                // keeps its earlier value.
                foreach (DataRow dr in tblWerte.Rows)
                {
                    if (dr["Name"].ToString().Equals(fd.Spaltenname))
                    {
                        try
                        {
                            fd.bindControl(dr["Wert"].ToString());
                        }
                        catch (Exception Ex)
                        {
                            // A failing value is reported to the user and passed to the error
                            // handler at level DEBUG, and the loop carries on with the remaining
                            // rows and controls.
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) + dr["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen257", GlobalData.CultureInfo) + Ex.Message);
                            GarbeRa.GarbeRa nEx = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) + dr["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen259", GlobalData.CultureInfo) + Ex.Message, GarbeRa.GarbeRaLevel.DEBUG, Ex);
                            GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                            exHandler.Handle(nEx);
                        }
                    }
                }
                // Reattaching after the loop leaves exactly one subscription even when the field
                // was not subscribed before, because the earlier removal is a no-op.
                fd.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);
            }
            else
                if (c.GetType() == typeof(HuDatenfeldKontakt))
                {
                    HuDatenfeldKontakt fd = (HuDatenfeldKontakt)c;
                    fd.HasChanged -= new HuDatenfeldKontakt.HasChangedEventHandler(fd_HasChanged);
                    // A new KontaktDB is created for every contact control met during the walk.
                    KontaktDB kontaktDB = new KontaktDB(GlobalData.DB.DAL);
                    foreach (DataRow dr in tblWerte.Rows)
                    {
                        // Contact and script fields match by the row's ID compared as text with
                        // FeldDefinitionID, not by name, so "12" matches 12 but "012" does not.
                        if (dr["ID"].ToString().Equals(fd.FeldDefinitionID.ToString()))
                        {
                            try
                            {
                                // The stored value is taken as a contact key; a non-numeric value
                                // throws and is caught below like any failed lookup.
                                Kontakt kontakt = kontaktDB.GetKontakt(Convert.ToInt32(dr["Wert"]));
                                fd.bindControl(kontakt);
                            }
                            catch (Exception Ex)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) + dr["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen257", GlobalData.CultureInfo) + Ex.Message);
                                GarbeRa.GarbeRa nEx = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) + dr["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen259", GlobalData.CultureInfo) + Ex.Message, GarbeRa.GarbeRaLevel.DEBUG, Ex);
                                GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                                exHandler.Handle(nEx);
                            }
                        }
                    }
                    // The handler is restored here, as for dynamic fields, so later user edits
                    // again reach ObjektDetails.
                    fd.HasChanged += new HuDatenfeldKontakt.HasChangedEventHandler(fd_HasChanged);
                }
                else if (c.GetType() == typeof(HuDatenfeldScript))
                {
                    HuDatenfeldScript fd = (HuDatenfeldScript)c;
                    fd.HasChanged -= new HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);
                    foreach (DataRow dr in tblWerte.Rows)
                    {
                        if (dr["ID"].ToString().Equals(fd.FeldDefinitionID.ToString()))
                        {
                            try
                            {
                                // Script fields receive the raw stored text, and the handler stays
                                // detached for the duration of the bind, as for the other types.
                                fd.bindControl(dr["Wert"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) + dr["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen257", GlobalData.CultureInfo) + Ex.Message);
                                GarbeRa.GarbeRa nEx = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) + dr["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen259", GlobalData.CultureInfo) + Ex.Message, GarbeRa.GarbeRaLevel.DEBUG, Ex);
                                GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                                exHandler.Handle(nEx);
                            }
                        }
                    }
                    // As for the other field types, reattaching after the loop leaves a single
                    // subscription, so the script field's later changes reach DetailsChanged
                    // again.
                    fd.HasChanged += new HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);
                }
        }
    }
}
