using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using LanvaFen.IMPORT.Mapping;

using GarbeRa;
using LanvaFen.BLL;
using LanvaFen.IMPORT.Model;

namespace LanvaFen.IMPORT.BLL.Mapping
{
    /// <summary> 
    /// Berechnet anhand der Mappingdefinition Point(Koordinaten) im Dokument.
    /// </summary>
    public class MappingCalculator
    {
        #region Felder

        private MappingDefinition _definition;
        private Point _currentPruefung;
        private Point _nextPruefung;
        private Point _previousPruefung;

        private Dictionary<string, Point> _gefundenePruefdefinitionen;

        Hashtable foo = new System.Collections.Hashtable();

        #endregion

        #region Konstruktor

        public MappingCalculator(MappingDefinition definition)
        {
            this._definition = definition;
        }
        #endregion

        #region Attribute

        private List<Zelle> gefundenZellenAktuellePruefung = new List<Zelle>();
        /// <summary>
        /// Zellen mit Code-Flags exklusive Pruefschritte
        /// </summary>
        public List<Zelle> GefundenZellenAktuellePruefung
        {
            get { return gefundenZellenAktuellePruefung; }
        }
        private List<Zelle> gefundenPruefschritteZellenAktuellePruefung = new List<Zelle>();
        /// <summary>
        /// Pruefschritte fuer eine Pruefung
        /// </summary>
        public List<Zelle> GefundenPruefschritteZellenAktuellePruefung
        {
            get { return gefundenPruefschritteZellenAktuellePruefung; }
        }

        /// <summary>
        /// Gefundene Pruefdefinitionen
        /// </summary>
        public List<string> GefundenePruefdefinitionen
        {
            get { return new List<string>(_gefundenePruefdefinitionen.Keys); }

        }
        /// <summary>
        /// Eine Mappingdefinition die den Datenblock in einer Datei beschreibt
        /// </summary>
        public MappingDefinition Definition
        {
            get { return _definition; }
            set { _definition = value; }
        }
        #endregion

        /// <summary>
        /// Sucht die Pruefung anhand der Definition in der Datei.
        /// </summary>
        /// <param name="zudurchsuchen">Die zu durchsuchende Datei</param>
        /// <returns></returns>
        public DataTable SearchPruefdefinitionFile(DataTable zudurchsuchen, string codeFlag)
        {
            var table = new DataTable();
            if (zudurchsuchen != null)
            {

                Zelle codeFlagZelle = Definition.GetZelleByCodeFlag(codeFlag);

                // The row offset of the code flag cell from the block start, used below to
                // end each copied block.
                int codeFlagZeilenOffset = codeFlagZelle.Position.Y - _definition.StartKoordinate.Y;

                Point size = Definition.Groesse;
                Point start = Definition.StartKoordinate;

                // die Spaltenueberschriften verlegen
                for (int i = _definition.StartKoordinate.X; i < _definition.Groesse.X + _definition.StartKoordinate.X; i++)
                {
                    DataColumn col = new DataColumn();
                    col.ColumnName = zudurchsuchen.Columns[i].Caption;
                    col.Caption = zudurchsuchen.Columns[i].Caption + i;
                    table.Columns.Add(col);
                }
                // alle faelle in das newTable verlegen
                Dictionary<string, Point> punkte = SucheEigenschaftWertByCodeFlagFile(zudurchsuchen, codeFlag);
                foreach (var item in punkte.Values)
                {

                    // Rounds the row down to the start of its repeating block. Example: Groesse.Y
                    // 5, Start.Y 1, item.Y 13 gives block 2, start row 13.
                    int koordinateAufsetzen = item.Y / (size.Y + start.Y);
                    int startpunkt = koordinateAufsetzen * (size.Y + start.Y) + start.Y;


                    // The Rows.Count check stops a last, shortened block from reading past the
                    // table.
                    for (int i = startpunkt; i < item.Y - codeFlagZeilenOffset + size.Y - start.Y && i < zudurchsuchen.Rows.Count; i++)
                    {

                        object[] zeilenWerte = new object[_definition.Groesse.X];
                        for (int j = _definition.StartKoordinate.X, p = 0; j < _definition.StartKoordinate.X + _definition.Groesse.X; j++)
                        {
                            zeilenWerte[p++] = zudurchsuchen.Rows[i].ItemArray[j];
                        }
                        table.Rows.Add(zeilenWerte);
                    }

                }
            }
            else
            {
                throw new Exception("zudurchsuchende Tabelle darf nicht null sein");
            }
            return table;
        }

        /// <summary>
        /// Prueft ob die Pruefung an der bestimmten stelle in der Datei existiert.
        /// </summary>
        /// <param name="zudurchsuchen"></param>
        /// <param name="zeile"></param>
        public void GetPruefungAtPoint(DataTable zudurchsuchen, int zeile)
        {
            try
            {
                List<Zelle> zellenQuadrant = null;
                gefundenPruefschritteZellenAktuellePruefung.Clear();
                GefundenZellenAktuellePruefung.Clear();
                // The block index uses Groesse.Y plus StartKoordinate.Y, so zeile 12 with height 5
                // and start 1 is block 2, base row 12.
                int aktuellenQuad = zeile / (_definition.Groesse.Y + _definition.StartKoordinate.Y);

                int bestimmen = (aktuellenQuad == 0 ? 0 : (_definition.Groesse.Y + _definition.StartKoordinate.Y) * aktuellenQuad);

                //bestimme der Wert fuer die Zellen ohne Pruefschritte
                foreach (var item in _definition.GetZellenOhnePruefschritte)
                {
                    int zeileImBlock = (aktuellenQuad == 0 ? item.Position.Y : item.Position.Y);
                    // This guard compares Position.Y times the block index, not the computed row,
                    // so the index below can still be out of range and end in the catch.
                    if (!(item.Position.Y * aktuellenQuad > zudurchsuchen.Rows.Count))
                    {
                        item.Value = zudurchsuchen.Rows[bestimmen + zeileImBlock + _definition.StartKoordinate.Y][item.Position.X + _definition.StartKoordinate.X];
                        GefundenZellenAktuellePruefung.Add(item);
                    }

                    if (item.CodeFlag.Trim().Equals("PRUEFDEFINITION"))
                    {
                        var code = Convert.ToString(zudurchsuchen.Rows[bestimmen + zeileImBlock + _definition.StartKoordinate.Y][item.Position.X + _definition.StartKoordinate.X]);
                        // If no cell has the PRUEFDEFINITION flag, zellenQuadrant stays null and
                        // the next loop throws into the catch.
                        zellenQuadrant = _definition.GetPruefschritteByCode(code);
                    }
                }
                //bestimmt den Wert fuer die Zellen mit Pruefschritten
                foreach (var item in zellenQuadrant)
                {
                    // Every test step value is read from the last row of the block, whatever its
                    // own Position.Y.
                    int letzteZeileImBlock = (aktuellenQuad == 0 ? (_definition.Groesse.Y - 1) : (_definition.Groesse.Y - 1));
                    if (!(item.Position.Y * aktuellenQuad > zudurchsuchen.Rows.Count))
                    {
                        // Value is written onto the definition's own Zelle objects, so a later
                        // call overwrites what an earlier call stored.
                        item.Value = zudurchsuchen.Rows[bestimmen + letzteZeileImBlock + _definition.StartKoordinate.Y][item.Position.X + _definition.StartKoordinate.X];
                        GefundenPruefschritteZellenAktuellePruefung.Add(item);
                    }
                }

            }
            catch (Exception exception)
            {
                var exc = new GarbeRa.GarbeRa(exception.Message, GarbeRa.GarbeRaLevel.Warning, exception);
                GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                eh.Handle(exc);
            }

        }

        /// <summary>
        /// Bestimmt die Koordinaten des x-Wertes anhand des Codeflag definiert. Suchen diese von Definitionsende bis zum letzten Wert 
        /// anhand der y-Werten.
        /// </summary>
        /// <param name="zudurchsuchen"></param>
        /// <param name="codeFlag"></param>
        /// <returns>Dictionary<string, Point> Point(Wert, aktueller Zeile).</returns>
        public Dictionary<string, Point> SucheEigenschaftWertByCodeFlagFile(DataTable zudurchsuchen, string codeFlag)
        {
            Dictionary<string, Point> werte = null;
            // Returns null, not an empty dictionary, when the table is narrower than the
            // definition or the code flag is unknown.
            if (!(zudurchsuchen.Columns.Count < _definition.Groesse.X))
            {
                Zelle cell = Definition.GetZelleByCodeFlag(codeFlag);
                if (cell != null)
                {
                    Point start = Definition.StartKoordinate;
                    Point size = Definition.Groesse;
                    int x = cell.Position.X;
                    int erstes = cell.Position.Y + start.Y;
                    int vorletztes = cell.Position.Y - start.Y;
                    werte = new Dictionary<string, Point>();
                    // Steps one block at a time. Example: Start.Y 1, Groesse.Y 5, cell.Position.Y
                    // 2 reads rows 3, 9, 15.
                    for (int i = erstes; i < zudurchsuchen.Rows.Count; i = i + size.Y + start.Y)
                    {
                        string wert = zudurchsuchen.Rows[i][x + _definition.StartKoordinate.X] as string;

                        // Only string cells count, and a repeated value keeps the first row it was
                        // found on.
                        if (wert != null && !werte.ContainsKey(wert))
                        {
                            werte.Add(wert, new Point(x, i));
                        }
                    }
                    // Only a PRUEFDEFINITION search replaces the list returned by
                    // GefundenePruefdefinitionen; before the first such search that property
                    // throws.
                    if (codeFlag.Equals("PRUEFDEFINITION"))
                        _gefundenePruefdefinitionen = werte;
                }
            }
            return werte;
        }

        /// <summary>
        /// Bestimmt die Zelle an einem Punkt
        /// </summary>
        /// <param name="koordinate"></param>
        /// <returns></returns>
        private Zelle zelleAnPunkt(Point koordinate)
        {
            foreach (var item in _definition.GetZellenOhnePruefschritte)
            {
                if (item.Position.Equals(koordinate))
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Bestimmt die Zelle an einem Punkt in der originalen Tabelle mit den gefundenen 
        /// Pruefdefinitionen
        /// </summary>
        /// <param name="koordinate"></param>
        /// <returns></returns>
        public Zelle ZelleAnPunktOriginalTabelle(Point koordinate)
        {
            // Point is a struct, so changing the parameter does not affect the caller's value.
            koordinate.X = koordinate.X - _definition.StartKoordinate.X;
            koordinate.Y = koordinate.Y - _definition.StartKoordinate.Y;
            return zelleAnPunkt(koordinate);
        }

        /// <summary>
        /// Bestimmt die Zelle an einem Punkt in der zu durchsuchnden Datei.
        /// </summary>
        /// <param name="koordinate"></param>
        /// <returns></returns>
        public Zelle ZelleAnPunktAngepassteTabelle(Point koordinate)
        {
            // Maps a row back into the first block: Y modulo Groesse.Y, with no StartKoordinate
            // offset.
            koordinate.Y = koordinate.Y - _definition.Groesse.Y * (koordinate.Y / _definition.Groesse.Y);
            return zelleAnPunkt(koordinate);
        }

        /// <summary>
        /// Nimmt die aktuelle Position, die ausgewaehlt wurde (Maus) Ziel: 
        /// anhand der Beschreibung die Koordinate in der masterTabelle zu bestimmen.
        /// bestimmt die Koordinaten fuer Zzielfesntre.(momentaner nicht gebraucht)
        /// </summary>
        /// <param name="beschreibung"></param>
        /// <param name="aktuelleZeigerPosition"></param>
        /// <returns></returns>
        public Point? ZpriviVonQuadrant(string beschreibung, Point aktuelleZeigerPosition)
        {
            Zelle zelle = _definition.GetZelleBeschreibung(beschreibung);

            if (zelle != null)
            {
                int neueQuadrat = aktuelleZeigerPosition.Y / _definition.Groesse.Y;

                int aktualisierung = neueQuadrat * _definition.Groesse.Y;

                return new Point(zelle.Position.X, zelle.Position.Y + aktualisierung);

            }
            return null;
        }

        /// <summary>
        /// Bestimmt den aktuellen Wert fuer die Pruefdefinition.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        public string GetPruefdefinitionBeschreibungAtQuadrant(DataTable table, Point currentPoint)
        {
            Zelle pruefdefinitionZelle = _definition.GetZelleBeschreibung("PRUEFDEFINITION");
            int quadrant = (currentPoint.Y / _definition.Groesse.Y) + 1;
            // The row is Position.Y plus the offset of the block that holds currentPoint.
            return table.Rows[pruefdefinitionZelle.Position.Y + (quadrant - 1) * _definition.Groesse.Y][pruefdefinitionZelle.Position.X] as string;
        }


    }
}
