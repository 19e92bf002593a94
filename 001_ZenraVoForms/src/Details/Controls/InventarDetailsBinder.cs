/*
 * Builds a panel of field controls from field-definition rows and later fills those controls with
 * stored values. loadForm walks tblFelder and creates one control per row the user may see, chosen
 * by DatenTypCode: a contact field, a script field, a splitter or a generic dynamic field. Each
 * data field is added to the panel and to invdet.Felder, and its HasChanged event is forwarded to
 * invdet.DetailsChanged. bindControl then stores a value table and walks the whole control tree
 * under invdet, filling each field whose FeldDefinitionID equals a value row's ID. Fields must be
 * created before values are bound, because binding only reaches controls that are already on the
 * panel.
 */
namespace ZenraVo.Forms.Details.Controls
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Text.RegularExpressions;
	using System.Drawing;
	using ZenraVo.BLL;
	using ZenraVo.CTR;

	/// <summary>
	/// Erzeugt die Datenfelder der Inventardetails und bindet ihre Werte.
	/// </summary>
	public class InventarDetailsBinder
	{
		/// <summary>
		/// The details view being filled: its Panel holds the created controls, and its Felder list
		/// is what the empty check at the end of loadForm counts.
		/// </summary>
		InventarDetails invdet = null;
		string layoutXML =null;
		/// <summary>
		/// Field definitions, one row per field. Only the DataTable constructor sets this, so with
		/// the XML constructor loadForm clears the panel and creates nothing.
		/// </summary>
		DataTable tblFelder = null;
		/// <summary>
		/// Value rows that bindControls matches to fields by comparing the text of the ID column
		/// with FeldDefinitionID.
		/// </summary>
		DataTable tblWerte = null;
		
		/// <summary>
		/// When true, every definition row is built and shown whatever the read right is; write
		/// rights are still checked per field.
		/// </summary>
		private bool ignoreRights = false;
		
		public InventarDetailsBinder(InventarDetails pDet, string pStrXML)
		{
			invdet=pDet;
			layoutXML = pStrXML;
		}

		public InventarDetailsBinder(InventarDetails pDet, DataTable pTblFelder)
		{
			invdet=pDet;
			tblFelder = pTblFelder;
		}

		/// <summary>
		/// Only with autolayout are the controls rebuilt; the global field format runs after
		/// loadForm so that it sees the new controls. With false nothing happens.
		/// </summary>
		public void setControl(bool autolayout)
		{
			if (autolayout)
			{
				loadForm();
				GlobalData.Feldformat.Format(invdet);
			}
		}

		public bool IgnoreRights
		{
			get{return ignoreRights;}
			set{ignoreRights = value;}
		}

		/// <summary>
		/// The value table must be stored before the walk, because bindControls reads tblWerte for
		/// each field it finds; starting at invdet also reaches controls nested in Panel.
		/// </summary>
		public void bindControl(DataTable pTblWerte)
		{
			tblWerte = pTblWerte;
			bindControls(invdet);
		}
		
		public void loadForm()
		{
            // Clearing both first makes a repeated call replace the controls instead of appending
            // to them.
            invdet.Panel.Controls.Clear();
			invdet.Felder.Clear();
			if (tblFelder != null)
			{
				foreach (DataRow r in tblFelder.Rows)
				{
					// A row is built if the user may read the field, if rights are ignored, or if
					// its code is exactly "SPLITTER"; a lowercase "splitter" reaches the splitter
					// branch only when one of the first two holds.
					if (GlobalData.UserRights.hasObjectRight("Feld", "read", r["RelationID"].ToString()) | ignoreRights | r["DatenTypCode"].ToString()=="SPLITTER")
					{
						// "Kontakt" and "Script" are compared case-sensitively, so any other
						// spelling falls through to the generic field.
						if (r["DatenTypCode"].ToString().Equals("Kontakt"))
						{

                            KontaktDB kontakt = new KontaktDB(GlobalData.DB.DAL);
                            HuDatenfeldKontakt kontaktFeld = new HuDatenfeldKontakt(GlobalData.DB.DAL);

                            kontaktFeld.ModulName = "EldeToar";
                            kontaktFeld.Stammdaten = kontakt.GetKontakte(kontaktFeld.ModulName);
							kontaktFeld.Bezeichnung = r["Name"].ToString();
                            kontaktFeld.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                            kontaktFeld.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
                            kontaktFeld.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
							
							//Sichtbarkeit
							if (!ignoreRights) kontaktFeld.Sichtbar = GlobalData.UserRights.hasObjectRight("Feld", "read", r["RelationID"].ToString());
							else kontaktFeld.Sichtbar = true;
							//Berechtigung
							if (GlobalData.UserRights.hasObjectRight("Feld", "write", r["RelationID"].ToString()))
							{
								// Berechtigt is set only when the write right exists; otherwise
								// the control keeps its own default.
								kontaktFeld.Berechtigt = true;
							}
							
							// ID must be numeric text, otherwise Convert.ToInt32 throws and ends
							// the loop. This ID is the key that bindControls later matches value
							// rows against.
							kontaktFeld.FeldDefinitionID = Convert.ToInt32(r["ID"].ToString());
							
							kontaktFeld.HasChanged+=new HuDatenfeldKontakt.HasChangedEventHandler(this.fd_HasChanged);
							// Binding null first leaves an empty control until bindControl
							// supplies values.
							kontaktFeld.bindControl((Kontakt)null);

                            KontaktDB kontaktStamm = new KontaktDB(GlobalData.DB.DAL);
                            kontaktFeld.Stammdaten = kontaktStamm.GetKontakte(kontaktFeld.ModulName);
							invdet.Panel.Controls.Add(kontaktFeld);
							invdet.Felder.Add(kontaktFeld);
						}
						else if (r["DatenTypCode"].ToString().Equals("Script"))
						{
							HuDatenfeldScript feld = new HuDatenfeldScript(GlobalData.DB.DAL);
							feld.Skript = r["Script"].ToString();
							feld.Bezeichnung = r["Name"].ToString();
							// Script fields are set visible without a further check, since this
							// branch is only reached with the read right or with ignoreRights.
							feld.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
							
							//Sichtbarkeit
							feld.Sichtbar = true;
							//Berechtigung
							if (GlobalData.UserRights.hasObjectRight("Feld", "write", r["RelationID"].ToString()))
							{
								feld.Berechtigt = true;
							}
							feld.FeldDefinitionID = Convert.ToInt32(r["ID"].ToString());
							feld.HasChanged+=new HuDatenfeldScript.HasChangedEventHandler(this.fd_HasChanged);
							feld.bindControl((object)null);
							invdet.Panel.Controls.Add(feld);
							invdet.Felder.Add(feld);
						}
						else if (r["DatenTypCode"].ToString().ToUpper().Equals("SPLITTER"))
						{
							// The splitter goes to the panel but not to Felder, so definitions
							// made only of splitters still count as having no fields.
							ZenraVo.CTR.Splitter split = new ZenraVo.CTR.Splitter(r["Name"].ToString());
							invdet.Panel.Controls.Add(split);

						}
						else
						{
							HuDatenfeldDyn feld = new HuDatenfeldDyn(GlobalData.DB.DAL);
							feld.Bezeichnung = r["Name"].ToString();
                            feld.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
                            feld.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
                            feld.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
							// An empty Regex column gives an empty pattern, which matches any
							// input; an invalid pattern throws ArgumentException.
							feld.Regel = new Regex(r["Regex"].ToString());
							feld.RegelToolTip = r["Hint"].ToString();
							// A DBNull in Pflichtfeld, Editierbar or SelectionBox makes
							// Convert.ToBoolean throw InvalidCastException.
							feld.Pflichtfeld = Convert.ToBoolean(r["Pflichtfeld"]);
							feld.Spaltenname = r["Name"].ToString();

							//Berechtigung
							if (GlobalData.UserRights.hasObjectRight("Feld", "write", r["RelationID"].ToString()))
							{
								// Editierbar is taken from the row only with the write right;
								// without it the property is not set here.
								feld.Editierbar = Convert.ToBoolean(r["Editierbar"]);
								feld.Berechtigt = true;
							}
							feld.DatenTyp = r["DatenTypCode"].ToString();
							if (!ignoreRights) feld.Sichtbar = GlobalData.UserRights.hasObjectRight("Feld", "read", r["RelationID"].ToString());
							else feld.Sichtbar = true;
							feld.FeldDefinitionID = Convert.ToInt32(r["ID"].ToString());
							
							// With SelektionenID set, the query comes from the stored selection
							// and only its first row is used; a null or empty result leaves the
							// SQL properties unset.
							if(Convert.ToBoolean(r["SelectionBox"]))
							{
								//PFEIL UNTEN
								feld.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Editierbar;

								//SQL-Statement aus Tabelle Selektionen holen
								
								if (!(r["SelektionenID"]==System.DBNull.Value))
								{
									
									DataTable dt = GlobalData.DB.OBJEKTE_getSelektion(Convert.ToInt32(r["SelektionenID"]));
									if (dt !=null)
									{
										if (dt.Rows.Count>0)
										{
											feld.AuswahlBoxSQL = dt.Rows[0]["SQLStatement"].ToString();
											feld.AuswahlBoxSQLSpalteID = dt.Rows[0]["ColumnNameID"].ToString();
											feld.AuswahlBoxSQLSpalteVALUE = dt.Rows[0]["ColumnNameValue"].ToString();
											feld.AuswahlBoxSQLSpaltenVisible = dt.Rows[0]["VisibleColumnNames"].ToString().Split(new char[]{','});
										}
									}
									
								}
								else 
								{
									// Without a stored selection the list offers the distinct
									// values already saved for this field: FeldDefinitionID 12
									// gives "... where FeldDefinitionenID = 12 order by Wert",
									// with Wert as the ID, value and only visible column.
									feld.AuswahlBoxSQL = "select Distinct Wert from TBL_INVENTAR_DATEN where FeldDefinitionenID = " + feld.FeldDefinitionID+ " order by Wert";
									feld.AuswahlBoxSQLSpalteID = "Wert";
									feld.AuswahlBoxSQLSpalteVALUE = "Wert";
									feld.AuswahlBoxSQLSpaltenVisible = "Wert".Split(new char[]{','});
								}
							}
							else
							{
								feld.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
							}
							feld.HasChanged+=new HuDatenfeldDyn.HasChangedEventHandler(this.fd_HasChanged);

							// Only VARCHAR fields, in any letter case, read AnzahlZeilen and
							// maximalebreite and get the 5000-character limit.
							if (r["DatenTypCode"].ToString().ToUpper().Equals("VARCHAR"))
							{
                                //OK - für Text!!
                                feld.MaxLength = 5000;
								feld.Anzahl_Zeilen = Convert.ToInt32(r["AnzahlZeilen"].ToString());
								feld.MaximaleBreite = Convert.ToBoolean(r["maximalebreite"].ToString());
							}
							
							feld.bindControl((object)null);
							invdet.Panel.Controls.Add(feld);
							invdet.Felder.Add(feld);
						}
					}
				}
				
				//wenn keine Felder vorhanden sind
				if (invdet.Felder.Count==0)
				{
					// Reached only when tblFelder was set and no data field was created, for
					// example when every row was denied or all rows were splitters.
					invdet.setZusatzdatenInVisible(false);
				}

			}
		}
		
		/// <summary>
		/// Every created field routes HasChanged here, so an edit reaches invdet.DetailsChanged
		/// with the field itself as sender.
		/// </summary>
		private void fd_HasChanged(object sender, EventArgs e)
		{
			invdet.DetailsChanged(sender,e);
		}

		/// <summary>
		/// Children are visited before the control itself, depth first. The exact type comparison
		/// means subclasses of the field types are not bound.
		/// </summary>
		private void bindControls(Control c)
		{
			foreach (Control feld in c.Controls)
			{
				bindControls(feld);
			}
			if (c.GetType()==typeof(HuDatenfeldDyn))
			{
				HuDatenfeldDyn feld = (HuDatenfeldDyn)c;
				// With the handler detached, any HasChanged raised while values are set here does
				// not reach DetailsChanged; it is attached again after the row loop.
				feld.HasChanged-=new HuDatenfeldDyn.HasChangedEventHandler(this.fd_HasChanged);
				// Every matching row is bound in turn, so with duplicate IDs the value of the last
				// row remains.
				foreach (DataRow rowWerte in tblWerte.Rows)
				{
					if (rowWerte["ID"].ToString().Equals(feld.FeldDefinitionID.ToString()))
					{
						try
						{
							feld.bindControl(rowWerte["Wert"].ToString());
							feld.Invalidate();
						}
						catch (Exception ex)
						{
							// A failing field is reported and passed to the handler, and the loop
							// goes on with the remaining rows and fields.
							MessageBox.Show("Feld " + rowWerte["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message);
							GarbeRa.GarbeRa iException = new  GarbeRa.GarbeRa("Feld " + rowWerte["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message, GarbeRa.GarbeRaLevel.Medium, ex);
							GarbeRa.GarbeRaHandler iExceptionHandler = new GarbeRa.GarbeRaHandler();
							iExceptionHandler.Handle(iException);
						}
					}
				}
				feld.HasChanged+=new HuDatenfeldDyn.HasChangedEventHandler(this.fd_HasChanged);
				
			}
			else if (c.GetType()==typeof(HuDatenfeldKontakt))
			{
				HuDatenfeldKontakt feld = (HuDatenfeldKontakt)c;
				feld.HasChanged-=new HuDatenfeldKontakt.HasChangedEventHandler(this.fd_HasChanged);
				KontaktDB kontakt = new KontaktDB(GlobalData.DB.DAL);
				
				foreach (DataRow rowWerte in tblWerte.Rows)
				{
					if (rowWerte["ID"].ToString().Equals(feld.FeldDefinitionID.ToString()))
					{
						try
						{
							// Wert must convert to an int contact ID; a DBNull or non-numeric
							// value throws and ends up in the catch.
							Kontakt o = kontakt.GetKontakt(Convert.ToInt32(rowWerte["Wert"]));
							feld.bindControl(o);
						}
						catch (Exception ex)
						{
							MessageBox.Show("Feld: " + rowWerte["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message);
							GarbeRa.GarbeRa iException = new  GarbeRa.GarbeRa("Feld " + rowWerte["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message, GarbeRa.GarbeRaLevel.Medium, ex);
							GarbeRa.GarbeRaHandler iExceptionHandler = new GarbeRa.GarbeRaHandler();
							iExceptionHandler.Handle(iException);
						}
					}
				}

				feld.HasChanged+=new HuDatenfeldKontakt.HasChangedEventHandler(this.fd_HasChanged);

			}
			else if (c.GetType()==typeof(HuDatenfeldScript))
			{
				HuDatenfeldScript feld = (HuDatenfeldScript)c;
				feld.HasChanged-=new HuDatenfeldScript.HasChangedEventHandler(this.fd_HasChanged);

				foreach (DataRow rowWerte in tblWerte.Rows)
				{
					if (rowWerte["ID"].ToString().Equals(feld.FeldDefinitionID.ToString()))
					{
						try
						{
							// Script fields get the raw value text and, unlike dynamic fields, are
							// not invalidated afterwards.
							feld.bindControl(rowWerte["Wert"].ToString());
						}
						catch (Exception ex)
						{
							MessageBox.Show("Feld: " + rowWerte["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message);
							GarbeRa.GarbeRa iException = new  GarbeRa.GarbeRa("Feld " + rowWerte["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message, GarbeRa.GarbeRaLevel.Medium, ex);
							GarbeRa.GarbeRaHandler iExceptionHandler = new GarbeRa.GarbeRaHandler();
							iExceptionHandler.Handle(iException);
						}
					}
				}
				feld.HasChanged+=new HuDatenfeldScript.HasChangedEventHandler(this.fd_HasChanged);

			}
		}
	}
}
