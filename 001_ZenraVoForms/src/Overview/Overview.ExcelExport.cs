/*
 * Exports the inventory overview to Excel, resets all filters, opens the test reports, switches
 * between the three overview views and opens the storage-location dialog for the selected row.
 * Both export handlers show the shared wait form, load data according to AktuelleDarstellung,
 * build or pick a DataTable and pass it to Export.DataTabletoExcel. The Standorte view needs its
 * own table with one row per storage location, and every other view exports the TBL_LINEAR table
 * as loaded. The view menu handlers set AktuelleDarstellung, which the export and storage-location
 * handlers branch on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using Infralution.Controls.VirtualTree;

using ZenraVo.BLL;
using ZenraVo.CTR.Filter;
using ZenraVo.ITF;
using ZenraVo.Properties;
using ZenraVo.CTR;
using static ZenraVo.CTR.VirtualTreeBuilderInventar;

namespace ZenraVo.Forms.Overview
{
	public partial class Overview : DockContent, IContentNotifier
	{
		#region Events
		/// <summary>
		/// Exports what the current view shows. In the Standorte view this is only the page being
		/// displayed, or the last extended-search result if there is one. In the other views all
		/// rows matching the current filters are loaded as a single page.
		/// </summary>
		private void aktuelleAnsichtToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Application.DoEvents lets the wait form paint before the blocking database call
			// starts.
			GlobalData.frmWait.Show();
			GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
			Application.DoEvents();

			DataSet excelDataset = null;
			DataTable excelTable=null ;

			if (AktuelleDarstellung == Sicht.Standorte)
			{
				FillListViewParameter fillParam = new FillListViewParameter(txtSearch.Text.Trim(),
																			currentInventarPageIndex,
																			getOrderBy(),
																			getOrderByDirection(),
																			AktuelleDarstellung,
																			checkBoxInaktiveInventare.Checked,
																			checkBoxShow0MengenInventare.Checked,
																			null,
																			virtualTree1.SelectedSuchparameter);

				InventarSearchParameter sp = BuildSearchParameterObject(true, fillParam);
				// The page index and size are set again so the query returns exactly the page
				// currently on screen, not the whole result.
				sp.CurrentPage = currentInventarPageIndex;
				sp.PageSize = GlobalData.PagingSizeInventar;


				// An extended search leaves its result in dsInventar, and that result is exported
				// as it is. The flag is cleared so the next export queries the database again.
				if (isErweitertSuche)
				{
					excelDataset = dsInventar;
					isErweitertSuche = false;
				}
				else
				{
					excelDataset = m_inventarDB.GetInventarPaged(sp, GlobalData.CurrentUser.ID);
				}
				DataTable allSelectedColumns = new DataTable("Aktuelle Ansicht - Inventar");
				// The schema follows the visible tree columns. Columns found in TBL_INVENTAR keep
				// their source type. StandortBezeichnung and Menge come from the child location
				// rows, so they get String and Decimal. Any other visible column is left out.
				foreach (Column col in virtualTree1.Columns)
				{
					if (col.Visible)
					{
						if (excelDataset.Tables["TBL_INVENTAR"].Columns.Contains(col.Name))
						{
							Type coltype = excelDataset.Tables["TBL_INVENTAR"].Columns[col.Name].DataType;
							DataColumn column = new DataColumn(col.Name, coltype);
							column.Caption = col.Caption;
							if (!allSelectedColumns.Columns.Contains(column.Caption))
								allSelectedColumns.Columns.Add(column);
						}
						else if (col.Name.Equals("StandortBezeichnung"))
						{
							DataColumn column = new DataColumn(col.Name, typeof(System.String));
							column.Caption = col.Caption;
							allSelectedColumns.Columns.Add(column);
						}
						else if (col.Name.Equals("Menge"))
						{
							DataColumn column = new DataColumn(col.Name, typeof(System.Decimal));
							column.Caption = col.Caption;
							allSelectedColumns.Columns.Add(column);
						}
					}
				}

				// Each inventory row becomes one export row per child row in the TBL_INVENTAR to
				// TBL_INVENTAR_STANDORT relation. An item stored at three locations gives three
				// rows that repeat the item fields. An item with no location rows gives no row at
				// all.
				for (int i = 0; i < excelDataset.Tables["TBL_INVENTAR"].Rows.Count; i++)
				{
					DataRow row = excelDataset.Tables["TBL_INVENTAR"].Rows[i];
					DataRow[] standortRows = row.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");
					object[] rows = new object[standortRows.Length];
					int RowCount = 0;
					foreach (DataRow childRow in standortRows)
					{
						object[] values = new object[allSelectedColumns.Columns.Count];
						int ValueCount = 0;
						foreach (DataColumn col in allSelectedColumns.Columns)
						{
							if (allSelectedColumns.Columns.Contains(col.ColumnName))
							{
								string spaltenname = col.ColumnName;
								// The two per-location columns are read from the child row and
								// every other column from the parent inventory row. All values are
								// stored as strings, and Rows.Add converts them to the column
								// type.
								if (spaltenname != "StandortBezeichnung" && spaltenname != "Menge")
								{
									string val = excelDataset.Tables["TBL_INVENTAR"].Rows[i][virtualTree1.Columns[spaltenname].Name].ToString();
									values[ValueCount] = val;
								}
								else
								{
									string val = childRow[virtualTree1.Columns[col.ColumnName].Name].ToString();
									values[ValueCount] = val;
								}
								ValueCount++;
							}
						}
						rows[RowCount] = values;
						RowCount++;
					}
					foreach (object[] values in rows)
					{
						allSelectedColumns.Rows.Add(values);
					}
				}

				//number duplicate column captions
				List<DataColumn> allColumns = new List<DataColumn>();
				// When several columns share a caption, the first one keeps it and later ones get
				// a number appended. For example, two columns captioned "Datum" become "Datum" and
				// "Datum(2)".
				foreach (DataColumn col in allSelectedColumns.Columns)
				{
					if (allColumns.Find(delegate(DataColumn colToFind) { return colToFind.Caption == col.Caption; }) == null)
					{
						allColumns.Add(col);
					}
					else
					{
						List<DataColumn> allcoll = allColumns.FindAll(delegate(DataColumn colToFind) { return colToFind.Caption == col.Caption; });
						int count = allcoll.Count + 1;
						allColumns.Add(col);
						col.Caption = col.Caption + "(" + count + ")";
					}
				}

				// Only after numbering are the captions copied into the column names, so the
				// export shows the tree's headings. Renaming before numbering would give two
				// columns the same name.
				foreach (DataColumn col in allSelectedColumns.Columns)
				{
					col.ColumnName = col.Caption;
				}
				GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("WRITEDATA", GlobalData.CultureInfo));
				Application.DoEvents();

				excelTable = allSelectedColumns;
			}
			else
			{
				// The count is fetched first and used as the page size with page 1, so one call
				// returns every matching row. SetInventarCount also updates the displayed count.
				int totalRowCount = GlobalData.DB.getInventarCountLagermengen(filterAbteilungen1.SelectedAbteilungen,
																			  filterWarengruppen1.SelectedWarengruppen,
																			  filterStandorte1.SelectedStandort,
																			  GlobalData.Standorte,
																			  filterKostenstellen1.SelectedKostenstellen,
																			  filterPersonal1.SelectedPersonal,
																			  txtSearch.Text.Trim(),
																			  GlobalData.UserRights);

				SetInventarCount(totalRowCount);

				excelDataset = GlobalData.DB.getInventarLagermengen(filterAbteilungen1.SelectedAbteilungen,
																	filterWarengruppen1.SelectedWarengruppen,
																	filterStandorte1.SelectedStandort,
																	GlobalData.Standorte,
																	filterKostenstellen1.SelectedKostenstellen,
																	null,
																	totalRowCount,
																	1,
																	getOrderBy() + " " + getOrderByDirection(),
																	GlobalData.UserRights,
																	false);

				DataTable allSelectedColumns = new DataTable();
				allSelectedColumns.TableName = "Aktuelle Ansicht";
				foreach (Column col in virtualTree1.Columns)
				{
					if (!allSelectedColumns.Columns.Contains(col.DataField))
						allSelectedColumns.Columns.Add(col.DataField);
				}

				if (allSelectedColumns.Columns.Contains("StandortID"))
				{
					allSelectedColumns.Columns["StandortID"].ColumnName = "Standort";
				}

				if (allSelectedColumns.Columns.Contains("WarengruppenID"))
				{
					allSelectedColumns.Columns["WarengruppenID"].ColumnName = "Warengruppe";
				}


				allSelectedColumns.Columns.Add("Bestand");
				// A Bestand column is added to TBL_LINEAR itself, so it is part of the exported
				// table. Each row gets the value of getBestandProzentual followed by " %".
				excelDataset.Tables["TBL_LINEAR"].Columns.Add("Bestand");
				foreach (DataRow row in excelDataset.Tables["TBL_LINEAR"].Rows)
				{
					row["Bestand"] = getBestandProzentual(row) + " %";
					allSelectedColumns.ImportRow(row);
				}
				GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("WRITEDATA", GlobalData.CultureInfo));
				Application.DoEvents();

				// The exported table is TBL_LINEAR from the loaded dataset, including the Bestand
				// column added above.
				excelTable = excelDataset.Tables["TBL_LINEAR"];
			}
			try
			{
				GlobalData.frmWait.Show();
				Application.DoEvents();

				if (excelTable != null)
				{
					// StandortTyp and StandortID are removed from the table before export if it
					// contains them. In the non-Standorte views this changes the loaded TBL_LINEAR
					// table itself.
					if (excelTable.Columns.Contains("StandortTyp"))
						excelTable.Columns.Remove("StandortTyp");

					if (excelTable.Columns.Contains("StandortID"))
						excelTable.Columns.Remove("StandortID");

					ZenraVo.BLL.Export.Export.DataTabletoExcel(excelTable);
				}
				GlobalData.frmWait.Hide();
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				// The wait form is hidden before the exception is passed on, so a failed export
				// does not leave it on screen.
				GlobalData.frmWait.Hide();
				Application.DoEvents();
				throw ex;
			}


			GlobalData.frmWait.Hide();
			Application.DoEvents();
			// The message is cleared so the next use of the shared wait form starts blank.
			GlobalData.frmWait.setMessage("");
		}

		/// <summary>
		/// Exports the whole inventory. In the Standorte view the location, personnel, cost-centre,
		/// department and product-group restrictions are replaced by everything the user is
		/// permitted to see. The other views load all rows matching the current filters, as the
		/// current-view export does, but add no Bestand column and remove no columns.
		/// </summary>
		private void inventarGesamtToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GlobalData.frmWait.Show();
			GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
			Application.DoEvents();

			DataSet excelDataset = null;
			DataTable excelTable = null;

			DataTable gesamtTabelle = new DataTable();
			gesamtTabelle.TableName = "Gesamtes Inventar";



			if (AktuelleDarstellung == Sicht.Standorte)
			{
				FillListViewParameter fillAktuell = new FillListViewParameter(txtSearch.Text.Trim(),
																			  1,
																			  getOrderBy(),
																			  getOrderByDirection(),
																			  AktuelleDarstellung,
																			  checkBoxInaktiveInventare.Checked,
																			  checkBoxShow0MengenInventare.Checked,
																			  null,
																			  virtualTree1.SelectedSuchparameter);

				// The search parameters are built from the form first so search text, sorting and
				// checkbox settings carry over. The restrictions below then overwrite the filter
				// parts.
				InventarSearchParameter sp = BuildSearchParameterObject(true, fillAktuell);

				// The User* flags are set to false so the lists below count as defaults and not as
				// the user's own selection.
				sp.StandorteCSValues = GlobalData.Standorte.get_Values_Berechtigt(GlobalData.UserRights).GetCSV();
				sp.UserSelectedStandorte = false;

				// Personnel gets an IS NOT NULL fragment here instead of a list of IDs.
				sp.PersonalCSValues = " IS NOT NULL ";
				sp.UserSelectedPersonal = false;

				sp.UserSelectedKostenstelle = false;

				// die Kostenstellen, Abteilung, Warengruppen hier nochmal auf alle berechtigten setzen
				sp.AbteilungenCSValues = GlobalData.Abteilungen.ValuesBerechtigt(GlobalData.UserRights).GetCSV();
				sp.WarengruppenCSValues = GlobalData.Warengruppen.ValuesBerechtigt(GlobalData.UserRights).GetCSV();
				sp.KostenstellenCSValues = GlobalData.Kostenstellen.ValuesBerechtigt(GlobalData.UserRights).GetCSV();

				sp.CurrentPage = 1;
				// Everything has to fit into this one page of 15000 rows.
				sp.PageSize = 15000;	//gesamtes Inventar 

				excelDataset = m_inventarDB.GetInventarPaged(sp, GlobalData.CurrentUser.ID);

				// The schema is built the same way as in the current-view export, from visible
				// tree columns typed by TBL_INVENTAR or as String or Decimal for the location
				// columns.
				foreach (Column col in virtualTree1.Columns)
				{
					if (col.Visible)
					{
						if (excelDataset.Tables["TBL_INVENTAR"].Columns.Contains(col.Name))
						{
							Type coltype = excelDataset.Tables["TBL_INVENTAR"].Columns[col.Name].DataType;
							DataColumn column = new DataColumn(col.Name, coltype);
							column.Caption = col.Caption;
							gesamtTabelle.Columns.Add(column);
						}
						else if (col.Name.Equals("StandortBezeichnung"))
						{
							DataColumn column = new DataColumn(col.Name, typeof(System.String));
							column.Caption = col.Caption;
							gesamtTabelle.Columns.Add(column);
						}
						else if (col.Name.Equals("Menge"))
						{
							DataColumn column = new DataColumn(col.Name, typeof(System.Decimal));
							column.Caption = col.Caption;
							gesamtTabelle.Columns.Add(column);
						}
					}
				}

				// One row per inventory-location pair, as in the current-view export. Location
				// values come from the child row and all others from the inventory row.
				for (int i = 0; i < excelDataset.Tables["TBL_INVENTAR"].Rows.Count; i++)
				{
					DataRow row = excelDataset.Tables["TBL_INVENTAR"].Rows[i];
					DataRow[] standortRows = row.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");
					object[] rows = new object[standortRows.Length];
					int RowCount = 0;
					foreach (DataRow childRow in standortRows)
					{
						object[] values = new object[gesamtTabelle.Columns.Count];
						int ValueCount = 0;
						foreach (DataColumn col in gesamtTabelle.Columns)
						{
							if (gesamtTabelle.Columns.Contains(col.ColumnName))
							{
								string spaltenname = col.ColumnName;
								if (spaltenname != "StandortBezeichnung" && spaltenname != "Menge")
								{
									string val = excelDataset.Tables["TBL_INVENTAR"].Rows[i][virtualTree1.Columns[spaltenname].Name].ToString();
									values[ValueCount] = val;
								}
								else
								{
									string val = childRow[virtualTree1.Columns[col.ColumnName].Name].ToString();
									values[ValueCount] = val;
								}
								ValueCount++;
							}
						}
						rows[RowCount] = values;
						RowCount++;
					}
					foreach (object[] values in rows)
					{
						gesamtTabelle.Rows.Add(values);
					}
				}

				//number duplicate column captions
				Dictionary<string, int> caps = new Dictionary<string, int>();
				// A counter per caption numbers the repeats. For example, three columns captioned
				// "Name" get the names "Name", "Name(2)" and "Name(3)". Only ColumnName changes
				// and Caption stays as it was.
				foreach (DataColumn col in gesamtTabelle.Columns)
				{
					if (caps.ContainsKey(col.Caption))
					{
						int value = caps[col.Caption] + 1;
						col.ColumnName = col.Caption + "(" + value + ")";
						caps[col.Caption] = value;
					}
					else
					{
						col.ColumnName = col.Caption;
						caps[col.Caption] = 1;
					}
				}

				GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("WRITEDATA", GlobalData.CultureInfo));
				Application.DoEvents();
				excelTable = gesamtTabelle;
			}
			else
			{
				int totalRowCount = GlobalData.DB.getInventarCountLagermengen(filterAbteilungen1.SelectedAbteilungen,
																			  filterWarengruppen1.SelectedWarengruppen,
																			  filterStandorte1.SelectedStandort,
																			  GlobalData.Standorte,
																			  filterKostenstellen1.SelectedKostenstellen,
																			  filterPersonal1.SelectedPersonal,
																			  txtSearch.Text.Trim(),
																			  GlobalData.UserRights);
				SetInventarCount(totalRowCount);


				excelDataset = GlobalData.DB.getInventarLagermengen(filterAbteilungen1.SelectedAbteilungen,
																	filterWarengruppen1.SelectedWarengruppen,
																	filterStandorte1.SelectedStandort,
																	GlobalData.Standorte,
																	filterKostenstellen1.SelectedKostenstellen,
																	null,
																	totalRowCount,
																	1,
																	getOrderBy() + " " + getOrderByDirection(),
																	GlobalData.UserRights,
																	false);
				GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("WRITEDATA", GlobalData.CultureInfo));
				Application.DoEvents();
			    // TBL_LINEAR is exported exactly as returned, with no added Bestand column and no
			    // columns removed.
			    excelTable = excelDataset.Tables["TBL_LINEAR"];

			}
			try
			{
				GlobalData.frmWait.Show();
				Application.DoEvents();

				if (excelTable != null)
				{
					ZenraVo.BLL.Export.Export.DataTabletoExcel(excelTable);
				}
				GlobalData.frmWait.Hide();
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				GlobalData.frmWait.Hide();
				Application.DoEvents();
				throw ex;
			}


			GlobalData.frmWait.Hide();
			Application.DoEvents();
			GlobalData.frmWait.setMessage("");
		}




		/// <summary>
		/// Puts keyboard focus into the search box.
		/// </summary>
		public void setFocus()
		{
			txtSearch.Focus();
		}
		/// <summary>
		/// Clears the saved-filter selection and every filter control, then sets each toolbar
		/// filter button back to its default icon and tooltip. The list is reloaded last so it uses
		/// the now-empty filters. The search text is cleared before it is passed to
		/// fillListViewInventar.
		/// </summary>
		private void tsbtn_AlleFilteraufheben_Click(object sender, EventArgs e)
		{
			sActSavedFiltername = "";
			// Unchecking every saved filter keeps the dropdown consistent with the empty
			// sActSavedFiltername.
			foreach (ToolStripMenuItem savedFilter in tddOpenFilter.DropDownItems)
			{
				savedFilter.Checked = false;
			}

			filterAbteilungen1.EntferneFilter();
			filterKostenstellen1.EntferneFilter();
			filterPersonal1.entferneFilter();
			filterStandorte1.entferneFilter();
			filterWarengruppen1.EntferneFilter();
			filterStatus.EntferneFilter();

			txtSearch.Text = "";
			btnClearTextfilter.Image = Resources.Filter2HS;

			tsbtn_AlleFilteraufheben.Image = Resources.Filter2HS;
			tsbtnFilterStandort.ToolTipText = GlobalData.ResourceManager.GetString("Standorte", GlobalData.CultureInfo);
			tsbtnFilterStandort.Image = Resources.f_house;
			tsbtnFilterAbteilung.ToolTipText = GlobalData.ResourceManager.GetString("Abteilungen", GlobalData.CultureInfo);
			tsbtnFilterAbteilung.Image = Resources.f_folder;
			tsbtnFilterWarengruppe.ToolTipText = GlobalData.ResourceManager.GetString("Warengruppen", GlobalData.CultureInfo);
			tsbtnFilterWarengruppe.Image = Resources.f_chart_organisation;
			tsbtnFilterKostenstelle.Image = Resources.f_money;
			tsbtnFilterKostenstelle.ToolTipText = GlobalData.ResourceManager.GetString("Kostenstellen", GlobalData.CultureInfo);
			tsbtnFilterPersonal.ToolTipText = GlobalData.ResourceManager.GetString("Personal", GlobalData.CultureInfo);
			tsbtnFilterPersonal.Image = Resources.Mann2.ToBitmap();

			tsBtn_InventarStatus.ToolTipText = GlobalData.ResourceManager.GetString("Status", GlobalData.CultureInfo);
			tsBtn_InventarStatus.Image = Resources.flag_green_16;
			tddOpenFilter.Image = Resources.GlobalSearch;
			tsbtn_quickFilter.Image = Resources.Filter2HS;

			// In the Gesamt view the tree is bound to viewInventar again before the reload.
			if (AktuelleDarstellung == Sicht.Gesamt)
			{
				virtualTree1.DataSource = viewInventar;
			}

			fillListViewInventar(txtSearch.Text, currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
		}

		/// <summary>
		/// Loads the upcoming tests and opens them in the report named by the first argument.
		/// </summary>
		private void tsmiAnstehende_Click(object sender, EventArgs e)
		{
			DataSet ds = GlobalData.DB.getPruefungen_Anstehend();
			GlobalData.createContent_Report("Pruefungen.Pruefungen.PruefungenAnstehend", null, ds, true);
		}

		/// <summary>
		/// Loads the overdue tests and opens them in the report named by the first argument.
		/// </summary>
		private void tsmiUeberfaellige_Click(object sender, EventArgs e)
		{
			DataSet ds = GlobalData.DB.getPruefungen_Ueberfällig();
			GlobalData.createContent_Report("Pruefungen.Pruefungen.PruefungenUeberfaellig", null, ds, true);
		}

		/// <summary>
		/// Loads the tests in progress and opens them in the report named by the first argument.
		/// </summary>
		private void tsmiInArbeit_Click(object sender, EventArgs e)
		{
			DataSet ds = GlobalData.DB.getPruefungen_InArbeit();
			GlobalData.createContent_Report("Pruefungen.Pruefungen.PruefungenInArbeit", null, ds, true);
		}

		private void customizeMenuItem_Click(object sender, EventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Shows the Standorte view: the filter panel is 275 wide and only this menu item is
		/// checked, so the three view items act as a radio group.
		/// </summary>
		private void ansichtStandortverteilungToolStripMenuItem_Click(object sender, EventArgs e)
		{
			dockPanel1.DockLeftPortion = 275;
			pnlFilter.Width = 275;

			ansichtKritischeLagermengeToolStripMenuItem.Checked = false;
			ansichtStandortverteilungToolStripMenuItem.Checked = true;
			ansichtStandortverteilungFLACHToolStripMenuItem.Checked = false;

			AktuelleDarstellung = Sicht.Standorte;
		}

		/// <summary>
		/// Shows the Gesamt view, which gets a wider filter panel of 325.
		/// </summary>
		private void ansichtKritischeLagermengeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			dockPanel1.DockLeftPortion = 325;
			pnlFilter.Width = 325;

			ansichtKritischeLagermengeToolStripMenuItem.Checked = true;
			ansichtStandortverteilungToolStripMenuItem.Checked = false;
			ansichtStandortverteilungFLACHToolStripMenuItem.Checked = false;

			AktuelleDarstellung = Sicht.Gesamt;
		}

		/// <summary>
		/// Shows the StandorteFLACH view, with the same 275 panel width as the Standorte view.
		/// </summary>
		private void ansichtStandortverteilungFLACHToolStripMenuItem_Click(object sender, EventArgs e)
		{
			dockPanel1.DockLeftPortion = 275;
			pnlFilter.Width = 275;

			ansichtKritischeLagermengeToolStripMenuItem.Checked = false;
			ansichtStandortverteilungToolStripMenuItem.Checked = false;
			ansichtStandortverteilungFLACHToolStripMenuItem.Checked = true;

			AktuelleDarstellung = Sicht.StandorteFLACH;
		}

		/// <summary>
		/// Works only in the Gesamt view with a selection. An inventory row opens the
		/// storage-location dialog for its item, or for its product group when ID is empty. A
		/// TBL_STANDORTE row opens the dialog for its parent item. The list is not reloaded
		/// afterwards.
		/// </summary>
		private void lagerstandortZuweisenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (AktuelleDarstellung == Sicht.Gesamt)
			{
				if (virtualTree1.SelectedItems.Count > 0)
				{
					// In the Gesamt view the tree's items are DataRows, so the table name tells an
					// inventory row from a location row.
					DataRow vtRow = (DataRow)virtualTree1.SelectedItem;
					if (vtRow.Table.TableName == "TBL_INVENTAR")
					{
						if (vtRow["ID"] != DBNull.Value)
						{
							int invID = Convert.ToInt32(vtRow["ID"].ToString());
							Inventar inv = m_inventarDB.getInventar(invID);
							Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(inv);
							lvForm.ShowDialog();
						}
						else if (vtRow["WarengruppenID"] != DBNull.Value)
						{
							int wgID = Convert.ToInt32(vtRow["WarengruppenID"].ToString());
							Warengruppe wg = GlobalData.Warengruppen[wgID];
							Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(wg);
							lvForm.ShowDialog();
						}
					}
					else
					{
						if (vtRow.Table.TableName == "TBL_STANDORTE")
						{
							// A location row has no item ID of its own, so the parent inventory
							// row is found through the TBL_INVENTAR to TBL_STANDORTE relation.
							vtRow = vtRow.GetParentRow(vtRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);
							if (vtRow["ID"] != DBNull.Value)
							{
								int invID = Convert.ToInt32(vtRow["ID"].ToString());
								Inventar inv = m_inventarDB.getInventar(invID);
								Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(inv);
								lvForm.ShowDialog();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Opens the same dialog as the assign handler, but with a location pre-selected. For an
		/// inventory row this is its first child location, or else its own StandortID. For a
		/// location row it is that location. For rows from any other table it is the row's
		/// StandortID. The list is reloaded once a dialog has closed.
		/// </summary>
		private void lagerstandortBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (AktuelleDarstellung == Sicht.Gesamt)
			{
				if (virtualTree1.SelectedItems.Count > 0)
				{
					DataRow vtRow = (DataRow)virtualTree1.SelectedItem;
					if (vtRow.Table.TableName == "TBL_INVENTAR")
					{
						if (vtRow["ID"] != DBNull.Value)
						{
							int invID = Convert.ToInt32(vtRow["ID"].ToString());
							Inventar inv = m_inventarDB.getInventar(invID);
							Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(inv);

							// Only the first child location is pre-selected. An item stored at two
							// locations opens with the first of them selected.
							DataRow[] standorte = vtRow.GetChildRows(vtRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);

							if (standorte.Length > 0)
							{
								int standortID = Convert.ToInt32(standorte[0]["StandortID"].ToString());
								Standort standort = GlobalData.Standorte[standortID];
								// A StandortID that GlobalData.Standorte does not resolve gives
								// null, and then the dialog opens with no pre-selection.
								if (standort != null)
								{
									lvForm.StandortforPreSelect = standort;
								}
							}
							else if (vtRow["StandortID"] != DBNull.Value)
							{
								int standortID = Convert.ToInt32(vtRow["StandortID"].ToString());
								Standort standort = GlobalData.Standorte[standortID];
								if (standort != null)
								{
									lvForm.StandortforPreSelect = standort;
								}
							}

							lvForm.ShowDialog();
						}
						else if (vtRow["WarengruppenID"] != DBNull.Value)
						{
							int wgID = Convert.ToInt32(vtRow["WarengruppenID"].ToString());
							Warengruppe wg = GlobalData.Warengruppen[wgID];

							Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(wg);

							DataRow[] standorte = vtRow.GetChildRows(vtRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);

							if (standorte.Length > 0)
							{
								int standortID = Convert.ToInt32(standorte[0]["StandortID"].ToString());
								Standort standort = GlobalData.Standorte[standortID];
								if (standort != null)
								{
									lvForm.StandortforPreSelect = standort;
								}
							}
							else if (vtRow["StandortID"] != DBNull.Value)
							{
								int standortID = Convert.ToInt32(vtRow["StandortID"].ToString());
								Standort standort = GlobalData.Standorte[standortID];
								if (standort != null)
								{
									lvForm.StandortforPreSelect = standort;
								}
							}

							lvForm.ShowDialog();
						}
					}
					else if (vtRow.Table.TableName == "TBL_STANDORTE")
					{
						int standortID = Convert.ToInt32(vtRow["StandortID"].ToString());
						Standort standort = GlobalData.Standorte[standortID];

						// The location is read before vtRow is replaced by its parent, because the
						// parent inventory row supplies only the item ID.
						vtRow = vtRow.GetParentRow(vtRow.Table.DataSet.Relations["TBL_INVENTARTBL_STANDORTE"]);
						int invID = Convert.ToInt32(vtRow["ID"].ToString());
						Inventar inv = m_inventarDB.getInventar(invID);
						Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(inv);
						if (standort != null)
						{
							lvForm.StandortforPreSelect = standort;
						}
						lvForm.ShowDialog();
					}
					else
					{
						// Rows from any other table carry both StandortID and the item or
						// product-group columns directly, so no relation is followed.
						int standortID = Convert.ToInt32(vtRow["StandortID"].ToString());
						Standort standort = GlobalData.Standorte[standortID];

						if (vtRow["ID"] != DBNull.Value)
						{
							int invID = Convert.ToInt32(vtRow["ID"].ToString());
							Inventar inv = m_inventarDB.getInventar(invID);
							Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(inv);
							if (standort != null)
							{
								lvForm.StandortforPreSelect = standort;
							}
							lvForm.ShowDialog();
						}
						else if (vtRow["WarengruppenID"] != DBNull.Value)
						{
							int wgID = Convert.ToInt32(vtRow["WarengruppenID"].ToString());
							Warengruppe wg = GlobalData.Warengruppen[wgID];

							Forms.Details.Controls.LagerstandorteVerwalten lvForm = new Forms.Details.Controls.LagerstandorteVerwalten(wg);
							if (standort != null)
							{
								lvForm.StandortforPreSelect = standort;
							}
							lvForm.ShowDialog();
						}
					}
					// Reloads with the current search, page and sort so changes made in the dialog
					// show up in the list.
					fillListViewInventar(txtSearch.Text, currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
				}
			}
		}


	}
}
