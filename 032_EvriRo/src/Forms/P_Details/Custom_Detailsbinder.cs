/*
 * Builds a panel of custom data field controls from a table of field definitions, then fills those
 * controls with stored values. fill_form has to run first. It clears the panel and the Felder list
 * of the given CustomDetails, then adds one control for each permitted definition row, picking a
 * contact, script, splitter or generic dynamic field by DatenTypCode. bindControl then keeps a
 * value table and walks the control tree, giving each field its matching value. Each field
 * control's HasChanged event goes through fd_HasChanged to CustomDetails.DetailsChanged, and
 * binding detaches that handler while it loads values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvriRo.Forms.P_Details
{
		/// <summary>
		/// Holds the target CustomDetails, the definition table and the last value table between
		/// the two calls; the value table stays null until bindControl runs.
		/// </summary>
		class Custom_Detailsbinder
    {
        private CustomDetails customDetails;
        private DataTable tbl_Felder;
        private DataTable tbl_Werte;
        /// <summary>
        /// When true, every permitted row's field is shown regardless of read rights; write rights
        /// are still checked for editing.
        /// </summary>
        private Boolean ignoreRights;

				public CustomDetails CustomDetails
        {
            get { return customDetails; }
        }
        public DataTable TBL_Felder
        {
            get { return tbl_Felder; }
        }
        public DataTable TBL_Werte
        {
            get { return tbl_Werte; }
        }


				/// <summary>
				/// Only stores references; no controls exist until fill_form is called.
				/// </summary>
				public Custom_Detailsbinder(CustomDetails pCust_Det, DataTable ptbl_Felder, Boolean ignoreRights)
        {
            this.customDetails = pCust_Det;
            this.tbl_Felder = ptbl_Felder;
            this.ignoreRights = ignoreRights;
        }

				public void fill_form()
        {
            // Rights are reloaded before any check so the hasObjectRight calls below see the
            // current state.
            GlobalData.UserRights.refreshRights();
            // Clearing both the panel and Felder keeps the two in step, so calling fill_form again
            // rebuilds the fields instead of adding them a second time.
            customDetails.Panel.Controls.Clear();
            customDetails.Felder.Clear();
            // A null definition table leaves the panel empty.
            if (tbl_Felder != null)
            {
                ZenraVo.BLL.KontaktDB pKontakte = new ZenraVo.BLL.KontaktDB(GlobalData.DAL);
                foreach (DataRow r in tbl_Felder.Rows)
                {
										// A row is shown when the user may read it, when
										// ignoreRights is set, or when its code is exactly
										// SPLITTER; the single | evaluates all three operands, so
										// the rights lookup runs for every row. This SPLITTER test
										// is case-sensitive, while the splitter branch below
										// upper-cases the code.
										if (GlobalData.UserRights.hasObjectRight("Feld", "read", r["RelationID"].ToString()) | ignoreRights |
												r["DatenTypCode"].ToString() == "SPLITTER")
                    {

                        // Kontakt and Script are compared case-sensitively; any other code that is
                        // not a splitter falls through to the generic dynamic field.
                        if (r["DatenTypCode"].ToString().Equals("Kontakt"))
                        {

                            ZenraVo.CTR.HuDatenfeldKontakt fd = new ZenraVo.CTR.HuDatenfeldKontakt(GlobalData.DAL);
                            fd.ModulName = "TorvaTra";
                            fd.Stammdaten = pKontakte.GetKontakte(fd.ModulName); 
                            fd.Bezeichnung = r["Name"].ToString();
                            fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                            fd.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
                            fd.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
                            if(!ignoreRights)
															fd.Sichtbar = GlobalData.UserRights.hasObjectRight("Feld", "read", r["RelationID"].ToString());
														else
                              fd.Sichtbar = true;
                            // Berechtigt is only ever set to true here; without write right it
                            // keeps whatever value the control already has.
                            if (GlobalData.UserRights.hasObjectRight("Feld", "write", r["RelationID"].ToString()))
                            {
                                fd.Berechtigt = true;
                            }
                            fd.FeldDefinitionID = Convert.ToInt32(r["ID"].ToString());
                            fd.HasChanged += new ZenraVo.CTR.HuDatenfeldKontakt.HasChangedEventHandler(fd_HasChanged);
                            // Binding with null gives an empty contact; the stored value arrives
                            // later through bindControl.
                            fd.bindControl((ZenraVo.BLL.Kontakt)null);
                            ZenraVo.BLL.KontaktDB pKon = new ZenraVo.BLL.KontaktDB(GlobalData.DAL);
															( fd).Stammdaten = pKon.GetKontakte(fd.ModulName);
                            customDetails.Panel.Controls.Add(fd);
                            customDetails.Felder.Add(fd);

                        }
                        else if (r["DatenTypCode"].ToString().Equals("Script"))
                        {
                            ZenraVo.CTR.HuDatenfeldScript fd = new ZenraVo.CTR.HuDatenfeldScript(GlobalData.DAL);
                            fd.Skript = r["Script"].ToString();
                            fd.Bezeichnung = r["Name"].ToString();
                            fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                            // Script fields are made visible whenever their row passed the gate
                            // above, without a second read check.
                            fd.Sichtbar = true;
                            if (GlobalData.UserRights.hasObjectRight("Feld", "write", r["RelationID"].ToString()))
                            {
                                fd.Berechtigt = true;
                            }
                            fd.FeldDefinitionID = Convert.ToInt32(r["ID"].ToString());
                            fd.HasChanged += new ZenraVo.CTR.HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);
                            fd.bindControl((object)null);
                            customDetails.Panel.Controls.Add(fd);
                            customDetails.Felder.Add(fd);
                        }
                        else if (r["DatenTypCode"].ToString().ToUpper().Equals("SPLITTER"))
                        {
                            // Splitters get only a caption and no change handler, and bindControls
                            // does not match their type.
                            ZenraVo.CTR.Splitter s = new ZenraVo.CTR.Splitter(r["Name"].ToString());
                            customDetails.Panel.Controls.Add(s);
                            customDetails.Felder.Add(s);
                        }
                                        
                        else
                        {
                            ZenraVo.CTR.HuDatenfeldDyn fd = new ZenraVo.CTR.HuDatenfeldDyn(GlobalData.DAL);
                            fd.Bezeichnung = r["Name"].ToString();
                            fd.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                            fd.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
                            fd.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
                            // The row's Regex text is compiled as given; an invalid pattern throws
                            // ArgumentException here and stops fill_form before the remaining
                            // rows.
                            fd.Regel = new System.Text.RegularExpressions.Regex(r["Regex"].ToString());
                            fd.RegelToolTip = r["Hint"].ToString();
                            fd.Pflichtfeld = Convert.ToBoolean(r["Pflichtfeld"]);
                            // Spaltenname takes the definition's Name, which is the key
                            // bindControls later uses to find this field's value row.
                            fd.Spaltenname = r["Name"].ToString();
                            if (GlobalData.UserRights.hasObjectRight("Feld", "write", r["RelationID"].ToString()))
                            {
                                // Editierbar is taken from the definition only with write right;
                                // otherwise it is not set here.
                                fd.Editierbar = Convert.ToBoolean(r["Editierbar"]);
                            }
                            fd.DatenTyp = r["DatenTypCode"].ToString();
                            if (!ignoreRights)
															fd.Sichtbar = GlobalData.UserRights.hasObjectRight("Feld", "read", r["RelationID"].ToString());
														else
                              fd.Sichtbar = true;
                            if (GlobalData.UserRights.hasObjectRight("Feld", "write", r["RelationID"].ToString()))
                            {
                                fd.Berechtigt = true;
                            }
                            fd.FeldDefinitionID = Convert.ToInt32(r["ID"].ToString());

                            if (Convert.ToBoolean(r["SelectionBox"]))
                            {
                                fd.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SelectionBoxDropDownList;
                                // A stored selection supplies the SQL and column names; if the
                                // lookup returns null or no rows, the box is left without SQL.
                                if (r["SelektionenID"] != DBNull.Value)
                                {
                                    DataTable tbl = GlobalData.personalDB.getSelektion(Convert.ToInt32(r["SelektionenID"]));

                                    if (tbl != null)
                                    {
                                        if (tbl.Rows.Count > 0)
                                        {
                                            fd.AuswahlBoxSQL = tbl.Rows[0]["SQLStatement"].ToString();
                                            fd.AuswahlBoxSQLSpalteID = tbl.Rows[0]["ColumnNameID"].ToString();
                                            fd.AuswahlBoxSQLSpalteVALUE = tbl.Rows[0]["ColumnNameValue"].ToString();
                                            // VisibleColumnNames is comma-separated, so "Name,Ort"
                                            // becomes two columns; spaces around the commas are
                                            // kept.
                                            fd.AuswahlBoxSQLSpaltenVisible = tbl.Rows[0]["VisibleColumnNames"].ToString().Split(',');
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a stored selection, the list offers the distinct
                                    // values already saved for this field. For example,
                                    // FeldDefinitionID 42 yields "... where FeldDefinitionenID =
                                    // 42 order by Wert".
                                    fd.AuswahlBoxSQL = "select Distinct Wert from pTBL_PERSONAL_DATEN where FeldDefinitionenID = " + fd.FeldDefinitionID + " order by Wert";
                                    fd.AuswahlBoxSQLSpalteID = "Wert";
                                    fd.AuswahlBoxSQLSpalteVALUE = "Wert";
                                    fd.AuswahlBoxSQLSpaltenVisible = "Wert".Split(',');
                                }
                            }
                            else
                            {
                                fd.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SelectionBoxNone;
                            }
                            fd.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);
                            // Only VARCHAR fields get the 5000 length cap and the line count and
                            // width settings taken from the row.
                            if (r["DatenTypCode"].ToString().ToUpper().Equals("VARCHAR"))
                            {
																fd.MaxLength = 5000;
                                fd.Anzahl_Zeilen = Convert.ToInt32(r["AnzahlZeilen"].ToString());
                                fd.MaximaleBreite = Convert.ToBoolean(r["maximalebreite"].ToString());
                            }
                            fd.bindControl((object)null);
                            // Controls are added in the row order of tbl_Felder, which sets their
                            // order on the panel.
                            customDetails.Panel.Controls.Add(fd);
                            customDetails.Felder.Add(fd);
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Must follow fill_form. The table is kept for TBL_Werte and must not be null once any
        /// field control exists, because each branch below iterates its rows; it is read by the
        /// Name, ID and Wert columns.
        /// </summary>
        public void bindControl(DataTable pTblWerte)
        {
            tbl_Werte = pTblWerte;
            bindControls(customDetails);
        }
        private void bindControls(Control c)
        {
            // Children are visited before the control itself, so fields nested in any container
            // below customDetails are reached.
            foreach (Control co in c.Controls)
            {
                bindControls(co);
            }
            // GetType equality matches only these exact types, not subclasses.
            if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
            {
                ZenraVo.CTR.HuDatenfeldDyn fd = (ZenraVo.CTR.HuDatenfeldDyn)c;
                // The handler is detached while values load, so filling a field does not raise
                // DetailsChanged; it is reattached after the loop even if a bind threw.
                fd.HasChanged -= fd_HasChanged;
                foreach (DataRow r in tbl_Werte.Rows)
                {                    
                    // Dynamic fields match value rows by Name against Spaltenname. Every matching
                    // row is bound in turn, so the last match wins.
                    if (r["Name"].ToString().Equals(fd.Spaltenname))
                    {
                        try
                        {
                            fd.bindControl((object)r["Wert"].ToString());
                        }
                        catch (Exception ex)
                        {
                            // A failed bind is shown to the user and passed to the GarbeRa
                            // handler, then the loop goes on with the next row.
                            System.Windows.Forms.MessageBox.Show("Feld " + r["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message);
                            GarbeRa.GarbeRa pException = new GarbeRa.GarbeRa(
                                "Feld " + r["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message,
                                GarbeRa.GarbeRaLevel.Exception, ex);
                            GarbeRa.GarbeRaHandler p = new GarbeRa.GarbeRaHandler();
                            p.Handle(pException);
                        }
                    }
                }
                fd.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(fd_HasChanged);
            }
            else if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldKontakt))
            {
                ZenraVo.CTR.HuDatenfeldKontakt fd = (ZenraVo.CTR.HuDatenfeldKontakt)c;
                fd.HasChanged -= fd_HasChanged;
                ZenraVo.BLL.KontaktDB pKontakte = new ZenraVo.BLL.KontaktDB(GlobalData.DAL);
                foreach (DataRow r in tbl_Werte.Rows)
                {
                    
                    // Contact fields match by comparing the row's ID with FeldDefinitionID as
                    // strings, e.g. an ID of 7 equals "7".
                    if (r["ID"].ToString().Equals(fd.FeldDefinitionID.ToString()))
                    {
                        try
                        {
                            // Wert is converted to an integer contact id; a non-numeric text or
                            // DBNull throws and lands in the catch below.
                            ZenraVo.BLL.Kontakt k= pKontakte.GetKontakt(Convert.ToInt32(r["Wert"]));
                            fd.bindControl(k);
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Feld " + r["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message);
                            GarbeRa.GarbeRa pException = new GarbeRa.GarbeRa(
                                "Feld " + r["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message,
                                GarbeRa.GarbeRaLevel.Exception, ex);
                            GarbeRa.GarbeRaHandler p = new GarbeRa.GarbeRaHandler();
                            p.Handle(pException);
                        }
                    }
                }
                fd.HasChanged += new ZenraVo.CTR.HuDatenfeldKontakt.HasChangedEventHandler(fd_HasChanged);
            }
            else if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldScript))
            {
                ZenraVo.CTR.HuDatenfeldScript fd = (ZenraVo.CTR.HuDatenfeldScript)c;
                fd.HasChanged -= fd_HasChanged;
                foreach (DataRow r in tbl_Werte.Rows)
                {
                    // Script fields match by ID the same way as contact fields.
                    if (r["ID"].ToString().Equals(fd.FeldDefinitionID.ToString()))
                    {
                        try
                        {
                            
														// Script fields receive the raw Wert text.
														fd.bindControl((object)r["Wert"].ToString());
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Feld " + r["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message);
                            GarbeRa.GarbeRa pException = new GarbeRa.GarbeRa(
                                "Feld " + r["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message,
                                GarbeRa.GarbeRaLevel.Exception, ex);
                            GarbeRa.GarbeRaHandler p = new GarbeRa.GarbeRaHandler();
                            p.Handle(pException);
                        }
                    }
                }
                fd.HasChanged += new ZenraVo.CTR.HuDatenfeldScript.HasChangedEventHandler(fd_HasChanged);
            }
        }


				/// <summary>
				/// Forwards every field change to CustomDetails.DetailsChanged with the original
				/// sender and arguments unchanged.
				/// </summary>
				private void fd_HasChanged(object sender, EventArgs e)
        {
            customDetails.DetailsChanged(sender, e);
        }
		}
}
