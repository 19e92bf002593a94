/*
 * Builds two Excel workbooks with SpreadsheetGear from WacheDB query results, saves each one and
 * opens it. ExportWacheZuordnung fills header rows for a date. It then writes one block per module
 * type, holding module columns with staff names, and moves a shared row cursor down from block to
 * block. ExportTagesbericht writes a header box and one table row per daily report entry. Both
 * methods save the worksheet as an .xlsx file under the temp folder and hand the path to
 * Process.Start; neither has fields or returns a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;

using SpreadsheetGear;
using System.Diagnostics;

namespace ElvaRia.BLL.Zugriff
{
    /****************************************************************************************************
     * Klasse für den Datententransfer vieler Daten in EXCEL Dokumente
     ***************************************************************************************************/
    public class Export
    {
        /// <summary>
        /// Writes the duty assignment sheet for one date. Header rows 1–3 come first. From row 5
        /// there is one block per module type returned by GetModultypen, in table order. A block's
        /// height depends on whether it lists positions, whether it has a call-sign row and,
        /// without positions, on its "Felder" count.
        /// </summary>
        public static void ExportWacheZuordnung(DateTime date, WacheDB wacheDB)
        {
            // The staff table serves only as a lookup from PersonalID to "MaName", matched on its
            // ID column with DataTable.Select.
            DataTable dtMitarbeiter = wacheDB.GetMitarbeiterForZuordnung(date);
            DataTable dtDienstplanHeader = wacheDB.GetDienstplanHeaderByDate(date);

            string headerFeld1 = "";
            string headerFeld2 = "";
            string headerFeld3 = "";
            string headerFeld4 = "";
            string headerFeld5 = "";
            string headerFeld6 = "";
            string headerFeld7 = "";
            string headerBereich = "";

            string staerke1 = "";
            string staerke2 = "";
            string staerke3 = "";
            string staerke4 = "";

            // Only the first header row is read. With no header row for the date, every header
            // value stays an empty string and the value cells are written blank.
            if (dtDienstplanHeader != null && dtDienstplanHeader.Rows.Count > 0)
            {
                headerFeld1 = dtDienstplanHeader.Rows[0]["Headerfeld1"].ToString();
                headerFeld2 = dtDienstplanHeader.Rows[0]["Headerfeld2"].ToString();
                headerFeld3 = dtDienstplanHeader.Rows[0]["Headerfeld3"].ToString();
                headerFeld4 = dtDienstplanHeader.Rows[0]["Headerfeld4"].ToString();
                headerFeld5 = dtDienstplanHeader.Rows[0]["Headerfeld5"].ToString();
                headerFeld6 = dtDienstplanHeader.Rows[0]["Headerfeld6"].ToString();
                headerFeld7 = dtDienstplanHeader.Rows[0]["Headerfeld7"].ToString();
                headerBereich = dtDienstplanHeader.Rows[0]["Wachabteilung"].ToString();

                staerke1 = dtDienstplanHeader.Rows[0]["Staerke1"].ToString();
                staerke2 = dtDienstplanHeader.Rows[0]["Staerke2"].ToString();
                staerke3 = dtDienstplanHeader.Rows[0]["Staerke3"].ToString();
                staerke4 = dtDienstplanHeader.Rows[0]["Staerke4"].ToString();
            }

            // Maps 1-based column numbers to the letters A–Z so addresses can be built as letter
            // plus row. Only 26 entries exist, so a column number above 26 throws
            // KeyNotFoundException when looked up.
            Dictionary<int, string> cells = new Dictionary<int, string>();
            cells.Add(1, "A");
            cells.Add(2, "B");
            cells.Add(3, "C");
            cells.Add(4, "D");
            cells.Add(5, "E");
            cells.Add(6, "F");
            cells.Add(7, "G");
            cells.Add(8, "H");
            cells.Add(9, "I");
            cells.Add(10, "J");
            cells.Add(11, "K");
            cells.Add(12, "L");
            cells.Add(13, "M");
            cells.Add(14, "N");
            cells.Add(15, "O");
            cells.Add(16, "P");
            cells.Add(17, "Q");
            cells.Add(18, "R");
            cells.Add(19, "S");
            cells.Add(20, "T");
            cells.Add(21, "U");
            cells.Add(22, "V");
            cells.Add(23, "W");
            cells.Add(24, "X");
            cells.Add(25, "Y");
            cells.Add(26, "Z");

            // Each export uses its own new workbook set with one workbook, and the first sheet is
            // named after the date.
            IWorkbookSet wbSet = SpreadsheetGear.Factory.GetWorkbookSet();
            IWorkbook wb = wbSet.Workbooks.Add();
            IWorksheet ws = wb.Worksheets[0];
            ws.Name = "Wache_" + date.ToShortDateString();
            ws.PageSetup.Orientation = SpreadsheetGear.PageOrientation.Landscape;
            ws.PageSetup.FitToPages = true;
            IRange cells1 = ws.Cells;

            // Row 1 title band: A1:B1, C1:D1 and E1:F1 are merged with medium bottom edges, and
            // bold 15pt type is set on A1:B1 and C1:E1.
            cells1["A1:B1"].Merge();
            cells1["A1:B1"].Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cells1["C1:D1"].Merge();
            cells1["C1:D1"].Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cells1["E1:F1"].Merge();
            cells1["E1:F1"].Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cells1["A1:B1"].Font.Bold = true;
            cells1["C1:E1"].Font.Bold = true;
            cells1["A1:B1"].Font.Size = 15f;
            cells1["C1:E1"].Font.Size = 15f;

            IRange cell = ws.Cells["A1"];
            cell.Value = "Wachdienst";
            cell.Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cell = ws.Cells["C1"];
            // The weekday name always comes from the de-DE culture, while the date part uses the
            // current culture's short date format.
            cell.Value = date.ToString("dddd", new System.Globalization.CultureInfo("de-DE")) + " " + date.ToShortDateString();

            // Rows 2 and 3 pair a label from Global with the matching header value: A2/B2 field 1,
            // A3/B3 field 2, C2/D2 field 7, C3/D3 field 4, E2/F2 field 5, E3/F3 field 6 and G3/H3
            // field 3.
            cell = ws.Cells["A2"];
            cell.RowHeight = 18f;
            cell.Value = Global.sHeaderFeld1;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cell = ws.Cells["B2"];
            cell.Value = headerFeld1;
            cell.Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cell = ws.Cells["A3"];
            cell.Value = Global.sHeaderFeld2;
            cell = ws.Cells["B3"];
            cell.Value = headerFeld2;
            cell.Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cell = ws.Cells["E2"];
            cell.Value = Global.sHeaderFeld5;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cell = ws.Cells["F2"];
            cell.Value = headerFeld5;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cell = ws.Cells["G3"];
            cell.RowHeight = 18f;
            cell.Value = Global.sHeaderFeld3;
            cell.Borders[BordersIndex.EdgeTop].Weight = BorderWeight.Medium;
            cell = ws.Cells["H3"];
            cell.Value = headerFeld3;
            cell.Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cell.Borders[BordersIndex.EdgeTop].Weight = BorderWeight.Medium;
            cell = ws.Cells["C3"];
            cell.Value = Global.sHeaderFeld4;
            cell = ws.Cells["D3"];
            cell.Value = headerFeld4;
            cell.Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cell = ws.Cells["E3"];
            cell.Value = Global.sHeaderFeld6;
            cell = ws.Cells["F3"];
            cell.Value = headerFeld6;
            cell.Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cell = ws.Cells["C2"];
            cell.Value = Global.sHeaderFeld7;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cell = ws.Cells["D2"];
            cell.Value = headerFeld7;
            cell.Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cell = ws.Cells["I1"];
            cell.Value = "Stärke";
            cell.Font.Bold = true;
            cell.HorizontalAlignment = HAlign.Distributed;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cell = ws.Cells["I2"];
            // Joins the four strengths with " | ", so 2, 6, 1 and 9 become "2 | 6 | 1 | 9". With
            // no header row the cell reads " |  |  | ".
            cell.Value = staerke1 + " | " + staerke2 + " | " + staerke3 + " | " + staerke4;
            cell.HorizontalAlignment = HAlign.Distributed;
            cell = ws.Cells["H1"];
            cell.Value = headerBereich;
            cell.Font.Bold = true;
            cell.HorizontalAlignment = HAlign.Distributed;
            cell.Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;

            // All assignments for the date are loaded once and then filtered per module below with
            // Select on ModulID.
            DataTable dtWachzuordnung = wacheDB.GetWachzuordnungByDatum(date);
            DataTable dtModultypen = wacheDB.GetModultypen();

            // startCellRow is the row cursor shared by all blocks. endRow keeps the first row of
            // the current block, where module names go. n is the current column number into cells.
            int startCellRow = 5;
            int endRow = 0;
            int n;

            foreach (DataRow dr in dtModultypen.Rows)
            {
                // posCells maps a position ID to its row number, held as a string, within this
                // block only, so each assignment lands on its position's row.
                Dictionary<int, string> posCells = new Dictionary<int,string>();
                int felder = 0;

                int modulTypID = Convert.ToInt32(dr["ID"].ToString());
                DataTable dtModule = wacheDB.GetModuleByModultyp(modulTypID);
                DataTable dtModulePos = wacheDB.GetModulePositionenByModultyp(modulTypID);
                string modultypName = Convert.ToString(dr["Name"]);
                bool mitPositionen = Convert.ToBoolean(dr["MitPositionen"]);


                endRow = startCellRow;

                // A module type without modules writes nothing and leaves the cursor where it is.
                if (dtModule != null && dtModule.Rows.Count > 0)
                {
                    // Without positions, the block reserves Felder rows for names. This count, not
                    // the number of assignments, sets the block height and the spacer row.
                    if (!mitPositionen)
                        felder = Convert.ToInt32(dr["Felder"].ToString());
                    else //Positionen einfügen
                    {
                        // A module type with positions but no position rows is skipped by continue
                        // before anything is written, so the cursor does not move.
                        if (dtModulePos == null || dtModulePos.Rows.Count < 1)
                            continue;

                        // "Position" in column A of the block's first row heads the position names
                        // listed below it; module names fill the same row to the right.
                        IRange cell2 = ws.Cells["A" + startCellRow.ToString()];
                        cell2.Value = "Position";
                        cell2.Font.Bold = true;

                        IBorders positionRahmen = cell2.Borders;
                        positionRahmen.LineStyle = LineStyle.None;
                        positionRahmen.Weight = BorderWeight.Thick;
                    }

                    n = 1;
                    bool isKennung = Convert.ToBoolean(dr["IsKennung"]);
                    // The call-sign row sits one row below the block start and pushes the cursor
                    // down. With positions, column A holds the "Funkkennung" label and call signs
                    // start at B (n = 2). Without positions they start at A (n = 1). Either way
                    // they line up with the module-name columns written later.
                    if (isKennung)
                    {
                        startCellRow++;
                        if (mitPositionen)
                        {
                            n = 2;
                            string sKennung = "Funkkennung";
                            IRange cell2 = ws.Cells["A" + startCellRow.ToString()];
                            cell2.Value = sKennung;
                            cell2.Font.Bold = true;
                            cell2.RowHeight = 18f;
                        }

                        // Call signs come from the rows returned for position ID 0 and the date.
                        // The first row matching each module's ID supplies "Kennung".
                        DataTable dtWachzuordnungByModul = wacheDB.GetWachzuordnungByPositionID(0, date);
                        foreach (DataRow drModul in dtModule.Rows)
                        {
                            int modulID = Convert.ToInt32(drModul["ID"]);

                            if (dtWachzuordnungByModul != null)
                            {
                                DataRow[] drData = dtWachzuordnungByModul.Select("ModulID = " + modulID);

                                if (drData.Length > 0)
                                {
                                    IRange cell2 = ws.Cells[cells[n] + startCellRow.ToString()];
                                    string kennung = drData[0]["Kennung"].ToString();
                                    cell2.Value = kennung;
                                    cell2.RowHeight = 18f;
                                }
                            }

                            // n advances for every module, including those without a call sign, so
                            // each call sign stays in its own module's column.
                            n++;
                        }
                    }

                    // Positions layout, for example: a block starting at row 5 with a call-sign
                    // row and two positions puts "Funkkennung" in row 6 and the positions in rows
                    // 7 and 8, and leaves the cursor at 9.
                    if (mitPositionen)
                    {
                        startCellRow++;
                        n = 2;

                        // Each position gets its own row in column A, recorded in posCells. A
                        // duplicate position ID within one module type makes Dictionary.Add throw
                        // ArgumentException.
                        foreach (DataRow drPos in dtModulePos.Rows)
                        {
                            string posName = drPos["Name"].ToString();
                            int posID = Convert.ToInt32(drPos["ID"]);
                            IRange cell2 = ws.Cells["A" + startCellRow.ToString()];
                            cell2.Value = posName;
                            cell2.Font.Bold = true;
                            cell2.RowHeight = 18f;

                            posCells.Add(posID, startCellRow.ToString());
                            startCellRow++;
                        }

                        // Module names run across the block's first row from column B. Each
                        // assignment is written at its module's column and its position's row.
                        foreach (DataRow drModul in dtModule.Rows)
                        {
                            string modulName = drModul["Name"].ToString();
                            int modulID = Convert.ToInt32(drModul["ID"]);
                            IRange modulCell = ws.Cells[cells[n] + endRow.ToString()];
                            modulCell.Value = modulName;
                            modulCell.Font.Bold = true;
                            modulCell.RowHeight = 18f;
                            IBorders mc = modulCell.Borders;
                            mc.LineStyle = LineStyle.None;
                            mc.Weight = BorderWeight.Thick;

                            DataRow[] drZuordnung = dtWachzuordnung.Select("ModulID = " + modulID);

                            foreach (DataRow drZu in drZuordnung)
                            {
                                int posID = Convert.ToInt32(drZu["ModulpositionID"]);

                                // Assignments whose position ID is not among this type's positions
                                // are ignored. If two assignments share a module and position, the
                                // later one overwrites the cell.
                                if (posCells.ContainsKey(posID))
                                {
                                    int ma_id = Convert.ToInt32(drZu["PersonalID"]);
                                    IRange cell2 = ws.Cells[cells[n] + posCells[posID]];
                                    DataRow[] mitarbeiter = dtMitarbeiter.Select("ID = " + ma_id);

                                    // A PersonalID that is missing from the staff table leaves the
                                    // cell empty instead of failing.
                                    if (mitarbeiter != null && mitarbeiter.Length > 0)
                                    {
                                        string ma = mitarbeiter[0]["MaName"].ToString();
                                        cell2.Value = ma;
                                        cell2.RowHeight = 18f;
                                    }
                                    else
                                    {
                                        cell2.Value = "";
                                    }
                                }
                            }
                            modulCell.RowHeight = 18f;
                            n++;
                        }

                        // The row below the last position becomes a 7.5pt spacer between blocks.
                        // The block range set to 18pt further down ends one row above it, so the
                        // spacer keeps its height.
                        IRange leereZelle = ws.Cells["A" + startCellRow];
                        leereZelle.RowHeight = 7.5f;

                    }
                    else
                    {
                        // Listing layout: module names run across the block's first row from
                        // column A, and each module's staff are listed downward in its column.
                        n = 1;
                        int startRow = 0;
                        foreach (DataRow drModul in dtModule.Rows)
                        {
                            string modulName = drModul["Name"].ToString();
                            int modulID = Convert.ToInt32(drModul["ID"]);
                            IRange modulCell = ws.Cells[cells[n] + endRow];
                            modulCell.Value = modulName;
                            modulCell.Font.Bold = true;
                            IBorders mc = modulCell.Borders;
                            mc.LineStyle = LineStyle.None;
                            mc.Weight = BorderWeight.Thick;

                            // A module name longer than 16 characters gets an 18pt row and has
                            // wrapping turned off.
                            if (modulName.Length > 16)
                            {
                                modulCell.RowHeight = 18f;
                                modulCell.Cells.Style.WrapText = false;
                            }

                            modulCell.VerticalAlignment = VAlign.Center;
                            modulCell.HorizontalAlignment = HAlign.Distributed;

                            DataRow[] drZuordnung = dtWachzuordnung.Select("ModulID = " + modulID);

                            // People are listed downward from the row under the module name (under
                            // the call-sign row, if any), one row per assignment, in table order.
                            startRow = startCellRow + 1;

                            // The loop is not capped by Felder. A module with more assignments
                            // than Felder writes its extra names into the rows below the reserved
                            // ones.
                            foreach (DataRow drZu in drZuordnung)
                            {
                                int posID = Convert.ToInt32(drZu["ModulpositionID"]);
                                int ma_id = Convert.ToInt32(drZu["PersonalID"]);
                                IRange cell2 = ws.Cells[cells[n] + startRow.ToString()];
                                DataRow[] mitarbeiter = dtMitarbeiter.Select("ID = " + ma_id);

                                if (mitarbeiter != null && mitarbeiter.Length > 0)
                                {
                                    string ma = mitarbeiter[0]["MaName"].ToString();
                                    cell2.Value = ma;
                                    cell2.RowHeight = 18f;
                                }
                                else
                                {
                                    cell2.Value = "";
                                    cell2.RowHeight = 18f;
                                }

                                startRow++;
                            }

                            modulCell.RowHeight = 18f;
                            n++;
                        }

                        // Spacer row example without a call-sign row: start 5 and Felder 3 give
                        // names in row 5, staff in rows 6–8 and the spacer in row 9. With a
                        // call-sign row the cursor is already 6, so the spacer is row 10.
                        IRange leereZelle = ws.Cells["A" + (startCellRow + felder + 1)];
                        leereZelle.RowHeight = 7.5f;
                    }

                    // The block range runs from column A of the first row to the last used column
                    // (n − 1) of the last data row. Two modules with two positions starting at row
                    // 5 give A5:C8; a listing block with Felder 3 and two modules gives A5:B8.
                    string sCellRange = "";

                    if (mitPositionen)
                    {
                        string ersteZelle = "A" + endRow;
                        string letzteZelle = cells[n - 1] + (startCellRow - 1);
                        sCellRange = ersteZelle + ":" + letzteZelle;
                    }
                    else
                    {
                        string ersteZelle = "A" + endRow;
                        string letzteZelle = cells[n - 1] + (startCellRow + felder);
                        sCellRange = ersteZelle + ":" + letzteZelle;
                    }

                    IRange bereich = ws.Cells[sCellRange];
                    bereich.RowHeight = 18f;
                    IBorders rahmen = bereich.Borders;
                    rahmen.LineStyle = LineStyle.None;

                    // Moves the cursor past the block and its spacer. The listing layout goes to
                    // startCellRow + Felder + 2 (5 + 3 + 2 = 10). In the positions layout the
                    // cursor already stands on the spacer row, so one step is enough.
                    if (!mitPositionen)
                        startCellRow = startCellRow + felder + 2;
                    else
                        startCellRow++;
                }
            }

            // Every column of the used range gets width 16, and the page margins are set to zero
            // with horizontal centring.
            ws.UsedRange.ColumnWidth = 16f;
            ws.PageSetup.TopMargin = 0;
            ws.PageSetup.BottomMargin = 0;
            ws.PageSetup.LeftMargin = 0;
            ws.PageSetup.RightMargin = 0;
            ws.PageSetup.FooterMargin = 0;
            ws.PageSetup.HeaderMargin = 0;
            ws.PageSetup.CenterHorizontally = true;

            string userTempPath = System.IO.Path.GetTempPath();
            // GetTempFileName returns a full path. Only its ".tmp" part is swapped for ".xlsx", so
            // the result stays rooted, and Path.Combine then returns it unchanged instead of
            // joining it to the temp folder.
            string sFile = System.IO.Path.GetTempFileName();
            sFile = sFile.Replace(".tmp", ".xlsx");
            string fullpath = System.IO.Path.Combine(userTempPath, sFile);

            // Saves in OpenXML format and then passes the saved path to Process.Start to open it.
            wb.SaveAs(fullpath, FileFormat.OpenXMLWorkbook);

            System.Diagnostics.Process.Start(fullpath);
        }

        /// <summary>
        /// Writes the daily report sheet for one date: a title in row 1, a header box in rows 3–4,
        /// a two-row table head in rows 6–7 and one row per report entry from row 8.
        /// </summary>
        public static void ExportTagesbericht(DateTime date, WacheDB wacheDB)
        {
            // The report ID for the date drives both later queries. Entries and the report row are
            // fetched before the ID is checked against zero further down.
            int tagesberichtID = wacheDB.GetTagesberichtIDByDatum(date);
            DataTable dtTagesberichtEintraege = wacheDB.GetTagesberichtEintraegeByTagesberichtID(tagesberichtID);
            DataTable dtTagesbericht = wacheDB.GetTagesberichtByID(tagesberichtID);

            string HBM = "";

            DataTable dt_Dienstplan = wacheDB.GetDienstplanHeaderByDate(date);

            // The "HBM v. D." value is Headerfeld5 of the first duty-plan header row for the date,
            // or empty when there is none.
            if (dt_Dienstplan != null && dt_Dienstplan.Rows.Count > 0)
            {
                string field = "Headerfeld5";
                HBM = dt_Dienstplan.Rows[0][field].ToString();
            }

            IWorkbookSet wbSet = SpreadsheetGear.Factory.GetWorkbookSet();
            IWorkbook wb = wbSet.Workbooks.Add();
            IWorksheet ws = wb.Worksheets[0];
            ws.Name = "Tagesbericht_" + date.ToShortDateString();
            IRange cells1 = ws.Cells;
            ws.PageSetup.Orientation = SpreadsheetGear.PageOrientation.Portrait;

            //Titel
            cells1["A1:D1"].Merge();
            IRange cell = ws.Cells.Range["A1"];
            cell.HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cell.Value = "Tagesbericht (" + date.ToShortDateString() + ")";
            cell.Font.Bold = true;
            cell.Font.Size = 16f;

            //Spaltenbreiten
            cells1["A1:B1"].ColumnWidth = 12f;
            cells1["C1:D1"].ColumnWidth = 30f;
            

            // The header box has labels in row 3 and values in row 4, with department, date and
            // HBM side by side; the department takes the merged A:B cells.
            cells1["A3:B3"].Merge();
            cells1["A3:B3"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["A3:B3"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["A3:B3"].Value = "Wachabteilung";
            cells1["A4:B4"].Merge();
            cells1["A4:B4"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["A4:B4"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            // The department shown here comes from the report row itself, not from the duty-plan
            // header used for HBM.
            if (dtTagesbericht != null && dtTagesbericht.Rows.Count > 0)
            {
                cells1["A4:B4"].Value = dtTagesbericht.Rows[0]["Wachabteilung"].ToString();
            }
            else
            {
                cells1["A4:B4"].Value = "";
            }

            cells1["C3"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["C3"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["C3"].Value = "Datum";
            cells1["C4"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["C4"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["C4"].Value = date.ToString("dddd", new System.Globalization.CultureInfo("de-DE")) + ", " + date.ToShortDateString();

            cells1["D3"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["D3"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["D3"].Value = "HBM v. D.";
            cells1["D4"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["D4"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["D4"].Value = HBM;

            cells1["A3:D4"].Borders[BordersIndex.InsideVertical].Weight = BorderWeight.Medium;
            cells1["A3:D4"].Borders[BordersIndex.EdgeTop].Weight = BorderWeight.Medium;
            cells1["A3:D4"].Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cells1["A3:D4"].Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cells1["A3:D4"].Borders[BordersIndex.EdgeLeft].Weight = BorderWeight.Medium;

            //Zeilenhöhen
            cells1["A1"].RowHeight = 30f;
            cells1["A3"].RowHeight = 30f;
            cells1["A4"].RowHeight = 30f;

            // In the table head, "Zeit" spans A6:B6 above "Von" and "Bis" in row 7, while C and D
            // are merged across both rows.
            cells1["A6:B6"].Merge();
            cells1["C6:C7"].Merge();
            cells1["D6:D7"].Merge();

            cells1["A6"].Value = "Zeit";
            cells1["A7"].Value = "Von";
            cells1["B7"].Value = "Bis";
            cells1["C6"].Value = "Maßnahmen";
            cells1["D6"].Value = "Bemerkungen";

            cells1["A6"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["A7"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["B7"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["C6"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
            cells1["D6"].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;

            cells1["A6"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["A7"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["B7"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["C6"].VerticalAlignment = SpreadsheetGear.VAlign.Center;
            cells1["D6"].VerticalAlignment = SpreadsheetGear.VAlign.Center;

            cells1["A6:D7"].Borders[BordersIndex.InsideVertical].Weight = BorderWeight.Medium;
            cells1["A6:D7"].Borders[BordersIndex.EdgeTop].Weight = BorderWeight.Medium;
            cells1["A6:D7"].Borders[BordersIndex.EdgeRight].Weight = BorderWeight.Medium;
            cells1["A6:D7"].Borders[BordersIndex.EdgeBottom].Weight = BorderWeight.Medium;
            cells1["A6:D7"].Borders[BordersIndex.EdgeLeft].Weight = BorderWeight.Medium;

            cells1["A6:D7"].Font.Bold = true;

            // Entries are written only for a positive report ID. Otherwise the sheet keeps just
            // its title, header box and table head.
            if (tagesberichtID > 0)
            {
                int rowStartIndex = 8;

                foreach (DataRow row in dtTagesberichtEintraege.Rows)
                {
                    // Times are joined with ':' from the raw hour and minute values with no
                    // padding, so hour 8 and minute 5 give "8:5".
                    string vonValue = row["VonStd"].ToString() + ":" + row["VonMin"].ToString();
                    string bisValue = row["BisStd"].ToString() + ":" + row["BisMin"].ToString();
                    string massnahmeValue = row["Massnahme"].ToString();
                    string bemerkungValue = row["Bemerkung"].ToString();

                    string cellName1 = "A" + rowStartIndex.ToString();
                    string cellName2 = "B" + rowStartIndex.ToString();
                    string cellName3 = "C" + rowStartIndex.ToString();
                    string cellName4 = "D" + rowStartIndex.ToString();

                    string cellRange = cellName1 + ":" + cellName4;

                    cells1[cellName1].Value = vonValue;
                    cells1[cellName2].Value = bisValue;
                    cells1[cellName3].Value = massnahmeValue;
                    cells1[cellName4].Value = bemerkungValue;

                    cells1[cellRange].Borders.Weight = BorderWeight.Medium;

                    rowStartIndex = rowStartIndex + 1;
                }

                // After the loop rowStartIndex points one row past the last entry, so these ranges
                // include one empty row. Two entries fill rows 8–9 and the formatting reaches row
                // 10; with no entries only row 8 is formatted.
                cells1["C8:D" + rowStartIndex].WrapText = true;
                cells1["A8:B" + rowStartIndex].HorizontalAlignment = SpreadsheetGear.HAlign.Distributed;
                cells1["A8:D" + rowStartIndex].VerticalAlignment = SpreadsheetGear.VAlign.Center;
                cells1["A8:D" + rowStartIndex].Borders.Weight = BorderWeight.Medium;
            }

            // The right footer shows the date and time of the export, not the report date.
            ws.PageSetup.RightFooter = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();

            // The file name is built the same way as in the assignment export: the returned temp
            // path with ".tmp" replaced by ".xlsx".
            string userTempPath = System.IO.Path.GetTempPath();
            string sFile = System.IO.Path.GetTempFileName();
            sFile = sFile.Replace(".tmp", ".xlsx");
            string fullpath = System.IO.Path.Combine(userTempPath, sFile);

            wb.SaveAs(fullpath, FileFormat.OpenXMLWorkbook);

            System.Diagnostics.Process.Start(fullpath);
            
        }
        
    }
}
