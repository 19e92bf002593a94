/*
 * Builds the data-field controls for a product-group detail panel from a table of field
 * definitions, then fills each one with its stored value. Either constructor calls loadForm.
 * loadForm walks the table rows and creates a script field, a splitter or a dynamic editor field
 * for each row. Each field goes onto the panel and, except splitters, into the field list, and
 * bindControls then loads the row's Wert into it. Change events from the fields pass through
 * fd_HasChanged to the details form. With the second constructor no form is kept, so those events
 * go nowhere.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;

using System.Data;
using ZenraVo.CTR;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen.WarengruppenDetails
{
    /// <summary>
    /// Ein Binderobjekt wird verwendet um die Controls mit der Datenbank zu verbinden.
    /// set-Methode des Properties Data schreibt Werte auf die Datenbank.
    /// get-Methode des Properties Data liest Werte aus der Datenbank.
    /// </summary>
    class WarengruppenDetailsBinder
    {

        #region Member

        /// <summary>
        /// Vorhandenes Detailslayoutform
        /// </summary>
        private WarengruppenDetails wgDet;

        /// <summary>
        /// Tabelle der Feldern
        /// </summary>
        private DataTable tblFelder;

        #endregion

        #region Constructor

        /// <summary>
        /// Erstellt eine Tabelle der Datenfelder
        /// </summary>
        /// <param name="pWgDet">das detailslayoutform</param>
        /// <param name="pTblFelder">tabelleder Feldern</param>
        public WarengruppenDetailsBinder(WarengruppenDetails pWgDet, DataTable pTblFelder)
        {
            // Keeping the form lets loadForm clear its panel and hide the extra-data tab, and lets
            // fd_HasChanged forward field changes.
            wgDet = pWgDet;
            tblFelder = pTblFelder;

            // The form's own Panel and Felder are passed in, so the list that loadForm clears and
            // fills is the same list it later checks for the empty case.
            loadForm(pWgDet.Panel, pWgDet.Felder);
        }

        /// <summary>
        /// Erstellt eine Tabelle der Datenfelder
        /// </summary>
        /// <param name="pPanel">die Vorhandene Panel</param>
        /// <param name="pFelder">die Felder</param>
        /// <param name="pTblFelder">Tabelle der Feldern</param>
        public WarengruppenDetailsBinder(Control pPanel, List<Control> pFelder, DataTable pTblFelder)
        {
            // wgDet stays null here, so loadForm does not clear pPanel, never hides a tab, and
            // fd_HasChanged drops every change event.
            tblFelder = pTblFelder;

            loadForm(pPanel, pFelder);
        } 

        #endregion

        #region Methoden

        /// <summary>
        /// Die Felder von Tabelle im Detailspanel verwalten
        /// </summary>
        /// <param name="c">das Control</param>
        /// <param name="row">datenzeiten</param>
        private void bindControls(Control c, DataRow row)
        {
            //alle Kinder binden
            foreach (Control child in c.Controls)
            {
                // Children are bound first, depth-first, so one call on a container reaches every
                // matching field beneath it.
                bindControls(child, row);
            }

            // The exact type is compared, so subclasses of these field types match no branch and
            // are left unbound.
            if (c.GetType() == typeof(HuDatenfeldDyn))
            {
                HuDatenfeldDyn dfDyn = (HuDatenfeldDyn)c;
                // The handler is detached while the value is loaded and attached again at the end.
                // Because loadForm has already attached it once, the -= then += pair leaves
                // exactly one subscription.
                dfDyn.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);

                // IDs are compared as strings: a row value of 12 matches a field whose
                // FeldDefinitionID is 12. A control with another ID keeps its value, and only its
                // handler is re-attached.
                if (row["FeldDefinitionenID"].ToString().Equals(dfDyn.FeldDefinitionID.ToString()))
                {
                    try
                    {
                        // Wert is passed as text, so a DBNull value arrives as an empty string.
                        dfDyn.bindControl(row["Wert"].ToString());
                        dfDyn.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        // A failed bind shows the field name and the exception text in a message
                        // box. The same text goes to a GarbeRa handler with the default level.
                        // Binding then continues with the next control.
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) +
                            row["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen206", GlobalData.CultureInfo) +
                            ex.Message);
                        GarbeRa.GarbeRa bindingException = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) +
                            row["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen206", GlobalData.CultureInfo) +
                            ex.Message, default(GarbeRa.GarbeRaLevel), ex);
                        GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                        eh.Handle(bindingException);
                    }
                }

                dfDyn.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);
            }
            else if (c.GetType() == typeof(HuDatenfeldKontakt))
            {
                HuDatenfeldKontakt dfKon = (HuDatenfeldKontakt)c;
                dfKon.HasChanged -= new HuDatenfeldKontakt.HasChangedEventHandler(fd_HasChanged);
                // A contact lookup object is created for every contact control, whether or not its
                // ID matches the row.
                BLL.KontaktDB dbKon = new BLL.KontaktDB(GlobalData.DB.DAL);

                if (row["FeldefinitionID"].ToString().Equals(dfKon.FeldDefinitionID.ToString()))
                {
                    try
                    {
                        // Wert is converted to an int contact ID; a non-numeric value or DBNull
                        // throws and lands in the catch block.
                        BLL.Kontakt kon = dbKon.GetKontakt(Convert.ToInt32(row["Wert"]));
                        dfKon.bindControl(kon);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) +
                            row["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen206", GlobalData.CultureInfo) +
                            ex.Message);
                        GarbeRa.GarbeRa bindingException = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) +
                            row["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen206", GlobalData.CultureInfo) +
                            ex.Message, default(GarbeRa.GarbeRaLevel), ex);
                        GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                        eh.Handle(bindingException);
                    }
                }

                dfKon.HasChanged += new HuDatenfeldKontakt.HasChangedEventHandler(fd_HasChanged);
            }
            else if (c.GetType() == typeof(HuDatenfeldScript))
            {
                HuDatenfeldScript dfSk = (HuDatenfeldScript)c;
                dfSk.HasChanged -= new HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);

                // Script fields are matched on FeldDefinitionenID, the same column the dynamic
                // fields use.
                if (row["FeldDefinitionenID"].ToString().Equals(dfSk.FeldDefinitionID.ToString()))
                {
                    try
                    {
                        dfSk.bindControl(row["Wert"].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) +
                            row["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen206", GlobalData.CultureInfo) +
                            ex.Message);
                        GarbeRa.GarbeRa bindingException = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen256", GlobalData.CultureInfo) +
                            row["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen206", GlobalData.CultureInfo) +
                            ex.Message, default(GarbeRa.GarbeRaLevel), ex);
                        GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                        eh.Handle(bindingException);
                    }
                }

                dfSk.HasChanged += new HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);
            }
        }

        /// <summary>
        /// die vorhande Panel wird visible gemacht, dabeie wird die Panelelemente aus Datenbank gelesen
        /// </summary>
        /// <param name="pPanel">Panel</param>
        /// <param name="pFelder">felder</param>
        private void loadForm(Control pPanel, List<Control> pFelder)
        {
            if (wgDet != null)
            {
                // Old controls are removed so that loading a second time does not stack fields on
                // the panel.
                wgDet.Panel.Controls.Clear();
            }
            //alle Felder entfernen
            pFelder.Clear();

            // With a null table the panel and list stay empty, and the tab-hiding check below is
            // also skipped.
            if (tblFelder != null)
            {
                BLL.KontaktDB db = new BLL.KontaktDB(GlobalData.DB.DAL);
                foreach (DataRow row in tblFelder.Rows)
                {
                    // A contact row stops the whole loop with an exception, so any fields added
                    // before it stay on the panel and in the list.
                    if (row["DatenTypCode"].ToString().Equals("Kontakt"))
                    {
                        //für Datenfelder die eine kontakt definieren ===> nicht geeignet für warengruppen (erstmal)
                        throw new Exception(GlobalData.ResourceManager.GetString("Autogen518", GlobalData.CultureInfo));
                    }

                    // "Script" is compared case-sensitively, while SPLITTER and VARCHAR are
                    // compared after upper-casing.
                    if (row["DatenTypCode"].ToString().Equals("Script"))
                    {
                        //für Datenfelder die eine Script definieren
                        HuDatenfeldScript fd = new HuDatenfeldScript(GlobalData.DB.DAL);
                        fd.Skript = row["Script"].ToString();
                        fd.Bezeichnung = row["Name"].ToString();
                        fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                        fd.Sichtbar = true;
                        // Berechtigt is only set to true when the user has write rights; otherwise
                        // it keeps the control's default.
                        if (GlobalData.UserRights.hasObjectRight("Feld", "write", row["RelationID"].ToString()))
                        {
                            fd.Berechtigt = true;
                        }
                        // The script field's ID comes from the row's ID column.
                        fd.FeldDefinitionID = Convert.ToInt32(row["ID"].ToString());
                        fd.HasChanged += new HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);
                        fd.bindControl(null);
                        pPanel.Controls.Add(fd);
                        pFelder.Add(fd);
                        // Binding is done on the new field itself, so its children are visited and
                        // the row's Wert is applied only if the IDs match.
                        bindControls(fd, row);
                    }
                    else if (row["DatenTypCode"].ToString().ToUpper().Equals("SPLITTER"))
                    {
                        //Spalter auf der Resultlistform
                        CTR.Splitter splitter = new CTR.Splitter(row["Name"].ToString());
                        // Splitters go onto the panel only, not into the field list, so a table of
                        // splitters alone still counts as empty below.
                        pPanel.Controls.Add(splitter);
                    }
                    else
                    {
                        //Datenfelder mit normalem Editor
                        HuDatenfeldDyn fd = new HuDatenfeldDyn(GlobalData.DB.DAL);
                        fd.Bezeichnung = row["Name"].ToString();
                        fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                        fd.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
                        fd.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
                        // An empty Regex column yields a pattern that matches every input.
                        fd.Regel = new System.Text.RegularExpressions.Regex(row["Regex"].ToString());
                        fd.RegelToolTip = row["Hint"].ToString();
                        fd.Pflichtfeld = Convert.ToBoolean(row["Pflichtfeld"]);
                        fd.Spaltenname = row["Name"].ToString();
                        fd.Editierbar = Convert.ToBoolean(row["Editierbar"]);
                        fd.DatenTyp = row["DatenTypCode"].ToString();
                        fd.Sichtbar = true;
                        // Unlike the script branch, Berechtigt is assigned here directly, so a
                        // missing write right sets it to false.
                        fd.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write", row["RelationID"].ToString());
                        fd.FeldDefinitionID = Convert.ToInt32(row["FeldDefinitionenID"].ToString());
                        // When SelectionBox is true, the pick list is read from the selection
                        // record. If no record is found, the SQL settings stay unset.
                        if (Convert.ToBoolean(row["SelectionBox"]))
                        {
                            fd.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;//des sollte immer der Fall sein
                            //Selektionen von der Datenbank holen
                            DataTable dtSel = GlobalData.DB.OBJEKTE_getSelektion(Convert.ToInt32(row["SelectionID"]));
                            if(dtSel != null)
                                if (dtSel.Rows.Count > 0)
                                {
                                    fd.AuswahlBoxSQL = dtSel.Rows[0]["SQLStatement"].ToString();
                                    fd.AuswahlBoxSQLSpalteID = dtSel.Rows[0]["ColumnNameID"].ToString();
                                    fd.AuswahlBoxSQLSpalteVALUE = dtSel.Rows[0]["ColumnNameValue"].ToString();
                                    // The visible columns come from a comma list, so "Name,Ort"
                                    // gives two entries; spaces around names are not trimmed.
                                    fd.AuswahlBoxSQLSpaltenVisible = dtSel.Rows[0]["VisibleColumnNames"].ToString().Split(',');
                                }
                        }
                        else
                        {
                            fd.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.OBJEKTE;
                        }

                        fd.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);

                        if (row["DatenTypCode"].ToString().ToUpper().Equals("VARCHAR"))
                        {
                            // Only VARCHAR fields get the 5000-character limit, a line count from
                            // AnzahlZeilen and the full-width flag.
                            fd.MaxLength = 5000;
                            fd.Anzahl_Zeilen = Convert.ToInt32(row["AnzahlZeilen"].ToString());
                            //Multiline
                            fd.MaximaleBreite = Convert.ToBoolean(row["maximalebreite"].ToString());
                        }

                        // The handler is already attached when the empty bind runs. After that the
                        // field is added to the panel and the list, and only then is the stored
                        // value bound.
                        fd.bindControl(null);
                        pPanel.Controls.Add(fd);
                        pFelder.Add(fd);
                        bindControls(fd, row);
                    }
                }
                //wenn keine Felder zum Anzeigen, so Tab verstecken
                if (wgDet != null && wgDet.Felder.Count == 0)
                {
                    // The tab is hidden when no bindable field was created, including when every
                    // row was a splitter.
                    wgDet.setZusatzdatenVisible(false);
                }
            }
        }

        /// <summary>
        /// wenn DF changed sind
        /// </summary>
        /// <param name="sender">objekt</param>
        /// <param name="e">event</param>
        private void fd_HasChanged(object sender, EventArgs e)
        {
            // Changes are forwarded only when a details form was given; with the panel-only
            // constructor they are ignored.
            if(wgDet != null) wgDet.DetailsChanged(sender, e);
        } 

        #endregion

    }
}
