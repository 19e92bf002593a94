using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.Model;
using LanvaFen.IMPORT.View;
using HuDIvWizard;
using System.Data;

namespace LanvaFen.IMPORT.UserControll.Wizard
{
    /// <summary>
    /// Klasse zum neu definieren eines Prüfungsmappings
    /// </summary>
    public partial class NeuMappingDef : InternalWizardPage, IPruefimporterView
    {
        /// <summary>
        /// Delegaten für die EventHandler
        /// </summary>
        public delegate void MappingAbbrechen();
        public event MappingAbbrechen abbrechen;

        /// <summary>
        /// Referenz auf die Models-Klasse
        /// </summary>
        private IPruefimporterModel _model;

        /// <summary>
        /// Referenz auf die Controller-Klasse
        /// </summary>
        private IPruefimporterController _controller;

        public NeuMappingDef()
        {
            InitializeComponent();
            // The context menu must exist before the page is shown, because the region item and
            // the property entries are enabled together.
            createContextMenu();
            this.Name = "NeuMappingDef";
        }



        /// <summary>
        /// Wird beim Aktivieren dieser Dialogseite aufgerufen
        /// </summary>
        private void NeuMappingDef_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Trennzeichen werden de-/aktiviert
            switch (_model.MappingDefinition.Trenner)
            {
                case ',':
                    rdCommaTrenner.Checked = true;
                    break;
                case ';':
                    rdSemicolonTrenner.Checked = true;
                    break;
                default:
                    // Any other delimiter clears both radio buttons and shows the character in the
                    // free text box. That text box change runs txtAnotherTrenner_TextChanged,
                    // which reloads the file with this delimiter.
                    rdCommaTrenner.Checked = false;
                    rdSemicolonTrenner.Checked = false;
                    txtAnotherTrenner.Text = Convert.ToString(_model.MappingDefinition.Trenner);
                    break;
            }

            // Buttons werden aktiviert (zurück & Weiter)
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }


        /// <summary>
        /// Zurück-Button wird gedrückt
        /// </summary>
        private void NeuMappingDef_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Wenn Knopf gedrückt wird, wird ein Pop-Up nachgefragt, ob das Mapping wirklich abgebrochen werden soll
            DialogResult result = MessageBox.Show("Soll der Vorgang wirklich abgebrochen wenrden?",
                "Verwerfen",
                MessageBoxButtons.YesNo);

            //wenn das Pop-Up mit Ja bestätigt wird, wird der Wizard geschlossen 
            if (result == DialogResult.Yes)
            {
                _model.MappingDefinition = null;
                _model.Clear();
                // Invoke throws if no handler is attached to abbrechen. It runs after the
                // definition and the model have been cleared.
                abbrechen.Invoke();
            }
            else
            {
                // Cancelling keeps the wizard on this page.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Weiter-Button wird gedrückt
        /// </summary>
        private void NeuMappingDef_WizardNext(object sender, WizardPageEventArgs e)
        {
            //Erstellung eines Liste der Zellen welche am Ende in der Mapping Definitini gespeichert werden
            List<Zelle> _list = new List<Zelle>();
            //Kennzeichnung ob Datum und Uhrzeit zugewiesen wurden
            bool _notCheck = false;
            //Kennzeichnung ob sowohl Datum als auch Uhrzeit gefunden werden
            int counter = 0;

            //Untermenü Eigenschaftzuweisung wird mithilfe der Toolstripitems und Contexmenuitems durchlaufen und abgefragt welche die Checked Eigenschaft auf true haben an nur die werden als relevante Werte angesehen 
            //(checked true)
            foreach (ToolStripMenuItem ts_item in cmnuEigenschaftZuweisung.Items)
            {
                foreach (ConTextMenuItem item in ts_item.DropDown.Items)
                {
                    // Only enabled entries count. Assigning or releasing DATUMZEIT, PRUEFDATUM or
                    // PRUEFUHRZEIT switches the other kind on or off, so a check on a disabled
                    // entry is not taken into the mapping.
                    if (item.Checked && item.Enabled)
                    {
                        if (item.Zelle.CodeFlag.Trim().Equals("PRUEFUHRZEIT") || item.Zelle.CodeFlag.Trim().Equals("PRUEFDATUM")) { 
                            counter++;
                        }

                        // The counter adds up over all checked date and time entries. Once both
                        // PRUEFUHRZEIT and PRUEFDATUM are counted, or DATUMZEIT is checked,
                        // _notCheck stays true for the rest of the loop.
                        if (item.Zelle.CodeFlag.Trim().Equals("DATUMZEIT") || counter == 2)
                        {
                            _notCheck = true;
                        }
  
                        _list.Add(item.Zelle);
                    }
                }
                //Die Toolstripitems werden auch abgefragt, Pflichtfelder müssen markiert sein
                if (ts_item is ConTextMenuItem)
                {
                    ConTextMenuItem item = ts_item as ConTextMenuItem;
                    Zelle zelle = item.Zelle;
                    // This test depends on _notCheck already being set when the first
                    // ConTextMenuItem is reached. The "Datum und Uhrzeit" group is added in
                    // createContextMenu before every other property, so its dropdown is walked
                    // first. If that order changes, the wizard refuses to continue even when the
                    // date and time cells are assigned.
                    if ((!item.Checked && zelle.IsPflichtFeld) || !_notCheck)
                    {
                        //Ein Pflichteintrag wurde nicht zugewiesen oder Datum/Uhrzeit fehlen
                        //Optionale Einträge dürfen weggelassen werden
                        MessageBox.Show("Bitte alle Relevanten Zellen markieren!");
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // Both branches add every checked entry, whether it is required or
                        // optional. Unchecked optional entries are left out.
                        if (!zelle.IsPflichtFeld && item.Checked)
                            _list.Add(zelle);
                        else if (zelle.IsPflichtFeld && item.Checked)
                            _list.Add(zelle);

                    }
                }

            }

            // The list holds only the checked date and time dropdown entries plus the checked
            // top-level properties. The region item and the group item are never ConTextMenuItem,
            // so they are never added.
            _model.MappingDefinition.AddZellen(_list);
            _controller.ReadPruefDefinitionFile();
        }



        #region IPruefimporterView

        void IPruefimporterView.LinkMVC(IPruefimporterController controller, IPruefimporterModel model)
        {
            _controller = controller;
            _model = model;
            // The observer is registered under this.Name, which the constructor sets after
            // InitializeComponent.
            model.addObserver(this, this.Name);
        }

        public void update()
        {
            // The header visibility follows the checkbox, because the data source is replaced
            // whenever the file is reread.
            grdDateiInhaltTable.ColumnHeadersVisible = chkHasHeader.Checked;
            grdDateiInhaltTable.DataSource = _model.TableFile;

        }
        #endregion



        /// <summary>
        /// Wenn Semicolon als Trennzeichen ausgewählt wird, so werden die Attribute der Datei angepasst
        /// </summary>
        private void rdSemicolonTrenner_CheckedChanged(object sender, EventArgs e)
        {
            if(rdSemicolonTrenner.Checked) changeAttribut(';', chkHasHeader.Checked);
            txtAnotherTrenner.Text = "";
        }

        /// <summary>
        /// Wenn Comma als Trennzeichen ausgewählt wird, so werden die Attribute der Datei angepasst
        /// </summary>
        private void rdCommaTrenner_CheckedChanged(object sender, EventArgs e)
        {
            if (rdCommaTrenner.Checked) changeAttribut(',', chkHasHeader.Checked);
            txtAnotherTrenner.Text = "";
        }

        // <summary>
        /// Abhängig davon ob Header vorhanden ist oder nicht werden die Attribute der Datei geändert und im Mapping-Definiton gespeichert (Mapping-Definition wird zwischengespeichert, für die spätere Verwendung)
        /// </summary>
        private void chkHasHeader_CheckedChanged(object sender, EventArgs e)
        {
            DataTable _dt = grdDateiInhaltTable.DataSource as DataTable;

            //Es wird überprüft ob die Checkbox auf true gesetzt ist
            if (chkHasHeader.Checked)
            {
                //Kopfzeile wird im Datagridview angezeigt
                grdDateiInhaltTable.ColumnHeadersVisible = true;

                // Im Model wird die Eigenschaft auf true gesetzt (CSV-Datei-Header)
                _model.MappingDefinition.HasHeader = true;

                //DataRow steht auf der ersten Zeile der Tabelle
                DataRow _dr = _dt.Rows[0];

                //es wird für den Gesamten Datensatz durchlaufen
                object[] _testValues = _dr.ItemArray;
                // The loop assumes at least one row. It also assumes the grid columns line up with
                // the columns of _model.TableFile by index.
                for (int i = 0; i < grdDateiInhaltTable.Rows[0].Cells.Count; i++)
                {
                    //Die Spalten des Datagridviews sollen nicht sortierbar sein
                    grdDateiInhaltTable.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    //Die einzelnen Cells (Zellen) werden umbenannt und zwar in der Datagridview
                    //-->HeaderTextzeile ist immer die erste
                    grdDateiInhaltTable.Columns[i].HeaderText = grdDateiInhaltTable.Rows[0].Cells[i].Value.ToString();
                    //Die einzelnen Columns (Spaltenwerte) werden umbenannt, und dabei zugegriffen auf die DataTable an der entsprechenden Spalten-Stelle
                    _model.TableFile.Columns[i].Caption = grdDateiInhaltTable.Rows[0].Cells[i].Value.ToString();
                }
                 
                // Delete only marks the first row as deleted. It drops out of the grid's view but
                // stays in the table until changes are accepted. The captions have already been
                // copied from it at this point.
                _dt.Rows[0].Delete();
            }
            else
            {

                //Die Fälle wenn keine Kopfzeile vorhanden ist
                //Einende Array aus Strings
                string[] header = new string[grdDateiInhaltTable.Columns.Count];

                //Durchlaufen aller Spalten um an die Kopfzeilentitel zu kommnen
                foreach (DataGridViewColumn _col in grdDateiInhaltTable.Columns)
                {
                    header[_col.Index] = _col.HeaderText;
                }

                //DataRow als NewRow (einfügen einer Neuen Zeile an Stelle 0)
                DataRow _dtNewRow = _dt.NewRow();
                _dtNewRow.ItemArray = header;
                // The former column captions are put back as the first data row, so turning the
                // header option off shows the header line as data again.
                _dt.Rows.InsertAt(_dtNewRow, 0);
                grdDateiInhaltTable.ColumnHeadersVisible = false;
                _model.MappingDefinition.HasHeader = false;


            }
        }

        /// <summary>
        /// Änderung des Textes in den Textfelder für andere Zeichen für das Trennzeichen
        /// </summary>
        private void txtAnotherTrenner_TextChanged(object sender, EventArgs e)
        {
            if (txtAnotherTrenner.Text.Length > 0)
            {
                char delimiter = txtAnotherTrenner.Text[0];
                changeAttribut(delimiter, chkHasHeader.Checked);
                // Unchecking a radio button runs its CheckedChanged handler, which empties this
                // text box. Line 440 must come after these two lines to put the delimiter back.
                rdCommaTrenner.Checked = false;
                rdSemicolonTrenner.Checked = false;
                // Writing Text raises TextChanged again. With one character this re-entry runs
                // changeAttribut once more and then stops. This line keeps only the first
                // character, so typing "ab" leaves "a" as the delimiter.
                txtAnotherTrenner.Text = delimiter + "";
            }

        }

        /// <summary>
        /// Änderung der Attribute der Datei als auch im Mapping-Definition
        /// </summary>
        private void changeAttribut(char delimiter, bool hasHeader)
        {
            // The controller reloads the file with the new delimiter and header setting first.
            // Only then are the values stored in the mapping definition.
            _controller.UpdateFileAttribut(delimiter, hasHeader);
            _model.MappingDefinition.HasHeader = hasHeader;
            _model.MappingDefinition.Trenner = delimiter;
        }

        /// <summary>
        /// Zusamennstellung der Eigenschaftzuweisungen mit dem eingehenden Array 
        /// </summary>
        private void createContextMenu()
        {
            // The property list is read from the database during construction. Entries stay
            // disabled until a region is marked.
            DataTable _dt = GlobalData.PruefimporterDB.GetEigenschaft();

            ToolStripMenuItem cmnItem = new ToolStripMenuItem("Datum und Uhrzeit");
            cmnItem.Enabled = false;
            cmnuEigenschaftZuweisung.Items.Add(cmnItem);

            foreach (DataRow row in _dt.Rows)
            {
                string _bezeichnung = Convert.ToString(row["Eigenschaft"]).Trim();
                string _codeFlag = Convert.ToString(row["CodeFlag"]).Trim();
                bool _setUnique = Convert.ToBoolean(row["Pflicht"]);
                string _value = Convert.ToString(row["Parameter"]);


                // PRUEFDATUM, PRUEFUHRZEIT and DATUMZEIT go into the "Datum und Uhrzeit" group.
                // All other properties are added as top-level items.
                if ((_codeFlag.Trim().Equals("PRUEFDATUM") || _codeFlag.Trim().Equals("PRUEFUHRZEIT")) || _codeFlag.Trim().Equals("DATUMZEIT"))
                {
                    ConTextMenuItem _item = new ConTextMenuItem(_bezeichnung, _setUnique, _codeFlag);
                    cmnItem.DropDown.Items.Add(_item);
                    _item.Enabled = false;
                    _item.Zelle.Parameter = _value;
                    _item.Click += new EventHandler(contextMenuItem_Click);
                }
                else
                {
                    ConTextMenuItem _item = new ConTextMenuItem(_bezeichnung, _setUnique, _codeFlag);
                    cmnuEigenschaftZuweisung.Items.Add(_item);
                    _item.Enabled = false;
                    _item.Zelle.Parameter = _value;
                    _item.Click += new EventHandler(contextMenuItem_Click);
                }


            }
        }

        /// <summary>
        /// Zuweisung einer Eigenschaft an die ausgewählte Zelle
        /// </summary>
        private void contextMenuItem_Click(object sender, EventArgs e)
        {
            if (grdDateiInhaltTable.SelectedCells.Count > 0)
            {
                //Position der ausgewählten Zelle in der Tabelle und relativ zum markierten Bereich
                int _columnIndex = grdDateiInhaltTable.SelectedCells[0].ColumnIndex;
                int _rowIndex = grdDateiInhaltTable.SelectedCells[0].RowIndex;
                Point _selectedPosition = new Point(_columnIndex, _rowIndex);
                // This is the position relative to the upper left corner of the marked test
                // region. Example: the region starts at (2,3) and the selected cell is (4,5), so
                // the stored position is (2,2).
                Point _position = new Point(_columnIndex - _model.MappingDefinition.StartKoordinate.X, _rowIndex - _model.MappingDefinition.StartKoordinate.Y);
                //Prüfung ob die Zelle innerhalb des markierten Bereiches liegt
                bool _markierungRangeX = !(_selectedPosition.X > _model.MappingDefinition.StartKoordinate.X + (_model.MappingDefinition.Groesse.X - 1)) && !(_selectedPosition.X < _model.MappingDefinition.StartKoordinate.X);
                bool _markierungRangeY = !(_selectedPosition.Y > _model.MappingDefinition.StartKoordinate.Y + (_model.MappingDefinition.Groesse.Y - 1)) && !(_selectedPosition.Y < _model.MappingDefinition.StartKoordinate.Y);

                //Markung innerhalb des Definiton, wenn ja darf die Operation ausgeführt werden
                if (_markierungRangeX && _markierungRangeY)
                {
                    ConTextMenuItem _conItem = sender as ConTextMenuItem;
                    DataGridViewCell _selectedCell = grdDateiInhaltTable.Rows[_rowIndex].Cells[_columnIndex];
                    //Eigenschaftzuweisung - Sonderbehandlung für DATUM, UHRZEIT und DATUMZEIT

                    //Erster Fall PRUEFUHRZEIT oder PRUEFDATUM wurde ausgewählt, DATUMZEIT wird entsprechend de-/aktiviert
                    if ((_conItem.Zelle.CodeFlag.Trim().Equals("PRUEFUHRZEIT") || _conItem.Zelle.CodeFlag.Trim().Equals("PRUEFDATUM")))
                    {
                        // Date and time entries sit in the dropdown of the "Datum und Uhrzeit"
                        // item, so OwnerItem is that group.
                        ToolStripMenuItem _varItem = _conItem.OwnerItem as ToolStripMenuItem;
                        ToolStripMenuItem _dateTimeMenuItem = null;
                        bool _isEnabled = false;
                        foreach (ConTextMenuItem item in _varItem.DropDown.Items)
                        {
                            if (item.Zelle.CodeFlag.Trim().Equals("DATUMZEIT"))
                            {
                                item.Enabled = false;
                                _dateTimeMenuItem = item;
                            }
                            else if (item.Checked)
                            {
                                _isEnabled = true;
                            }
                        }
                        // DATUMZEIT stays available only while one of the separate date or time
                        // entries is checked. _isEnabled reads the Checked state from before this
                        // click is applied.
                        if (_dateTimeMenuItem != null)
                            _dateTimeMenuItem.Enabled = _isEnabled;

                    }
                    else if (_conItem.Zelle.CodeFlag.Equals("DATUMZEIT")) //DATUMZEIT wurde ausgewählt, PRUEFUHRZEIT und PRUEFDATUM werden entsprechend de-/aktiviert
                    {
                        ToolStripMenuItem _varItem = _conItem.OwnerItem as ToolStripMenuItem;
                        foreach (ConTextMenuItem item in _varItem.DropDown.Items)
                        {
                            if (item.Zelle.CodeFlag.Trim().Equals("PRUEFUHRZEIT") || item.Zelle.CodeFlag.Trim().Equals("PRUEFDATUM"))
                            {
                                // Checked still holds the state from before setCell runs.
                                // Assigning DATUMZEIT (Checked is false) therefore disables the
                                // separate date and time entries, and releasing it enables them
                                // again.
                                item.Enabled = _conItem.Checked;
                            }
                        }

                    }

                    // If the item is unassigned and the cell is free, the item is assigned to this
                    // cell.
                    if (!_conItem.Checked && _selectedCell.Tag == null)
                    {
                        setCell(_position, true, _conItem, Farben.ZelleMarkiertSchriftFarbe, Farben.ZelleMarkiertHintergrundFarbe, _selectedCell, _conItem.Text, _conItem);
                    }
                    else if (_conItem.Checked && !_conItem.Zelle.Position.Equals(_position))
                    {
                        // The item is moving to another cell. Its previous cell is found from the
                        // stored relative Position plus the region start, and that cell is reset
                        // to the region colours.
                        DataGridViewCell _oldCell = grdDateiInhaltTable.Rows[_conItem.Position.Y + _model.MappingDefinition.StartKoordinate.Y].Cells[_conItem.Position.X + _model.MappingDefinition.StartKoordinate.X];
                        ConTextMenuItem _oldMenuItem = _selectedCell.Tag as ConTextMenuItem;

                        setCell(_position, true, _conItem, Farben.ZelleMarkiertSchriftFarbe, Farben.ZelleMarkiertHintergrundFarbe, _selectedCell, _conItem.Text, _conItem);
                        if (_selectedCell.Tag == _conItem)
                        {
                            if (_oldMenuItem != null) _oldMenuItem.Checked = false;
                            _oldCell.Style.ForeColor = Farben.PruefungMarkiertSchriftFarbe;
                            _oldCell.Style.BackColor = Farben.PruefungMarkierHintergundFarbe;
                            _oldCell.Tag = null;
                            _oldCell.ToolTipText = "";
                        }
                    }
                    else if (_conItem.Checked && _conItem.Zelle.Position.Equals(_position))
                    {
                        (_selectedCell.Tag as ConTextMenuItem).Checked = false;
                        // The item is clicked on its own cell again, so the assignment is removed.
                        setCell(_position, false, _conItem, Farben.PruefungMarkiertSchriftFarbe, Farben.PruefungMarkierHintergundFarbe, _selectedCell, "", null);
                    }
                    else
                    {
                        (_selectedCell.Tag as ConTextMenuItem).Checked = false;
                        // The cell already carries another property. That property is released and
                        // this item takes the cell.
                        setCell(_position, true, _conItem, Farben.ZelleMarkiertSchriftFarbe, Farben.ZelleMarkiertHintergrundFarbe, _selectedCell, _conItem.Text, _conItem);
                    }
                }
                else
                {
                    MessageBox.Show("Bitte nur innerhalb des markierten Bereich die Zellen zuweisen!");
                }

            }
        }

        /// <summary>
        /// Setzen(Einfügen)/Entfernen von Werten innehalb des Definition
        /// </summary>
        private void setCell(Point selectedPosition, bool itemCheck, ConTextMenuItem item, Color foreColor, Color backColor, DataGridViewCell selectedCell, string toolTipText, object tagValue)
        {
            if (itemCheck && (item.Zelle.CodeFlag.Equals("DATUMZEIT") || item.Zelle.CodeFlag.Equals("PRUEFUHRZEIT") || item.Zelle.CodeFlag.Equals("PRUEFDATUM")))
            {
                try
                {

                    // This conversion is only a test of whether the value can be read as a date.
                    // The result is discarded, and it is read with the current culture.
                    Convert.ToDateTime(selectedCell.Value);
                }
                catch (Exception)
                {
                    // When the user does not confirm, the method returns before anything changes.
                    // The cell and the menu item keep their previous state.
                    DialogResult result = MessageBox.Show("Sind Sie sich sicher das die Zelle ein Datum bzw. eine Uhrzeit beinhaltet?", "Datum - Uhrzeit", MessageBoxButtons.YesNo);
                    if (result != DialogResult.Yes)
                        return;
                }


            }
            selectedCell.Style.ForeColor = foreColor;
            selectedCell.Style.BackColor = backColor;
            selectedCell.Tag = tagValue;
            selectedCell.ToolTipText = toolTipText;

            // The item keeps the position even when it is unchecked. Line 559 relies on this
            // stored position to find the previous cell.
            item.Checked = itemCheck;
            item.Position = selectedPosition;

        }

        /// <summary>
        /// Stelllen des Kontextmenüs ("Bereich als Prüfung Markieren")
        /// </summary>
        private void bereichAlsPrüfungMarkierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem _item = sender as ToolStripMenuItem;
            if (_item.Checked)
            {
                //Hole Informtion über die Start-koordinaten und die Größe des Definitions-Bereiches
                int _startRow = _model.MappingDefinition.StartKoordinate.Y;
                int _sizeRow = _model.MappingDefinition.Groesse.Y;

                //Durchlaufe der Zeilen in die einzelnen Zelle - Change Color to NotSelected
                for (int i = _startRow; i <= (_startRow + _sizeRow - 1); i++)
                {
                    DataGridViewRow _row = grdDateiInhaltTable.Rows[i];
                    foreach (DataGridViewCell _cell in _row.Cells)
                    {
                        _cell.Style.ForeColor = Farben.PruefungStandardSchriftFarbe;
                        _cell.Style.BackColor = Farben.ZellenStandardHinterGrundFarbe;
                        if (_cell.Tag is ConTextMenuItem)
                        {
                            (_cell.Tag as ConTextMenuItem).Checked = false;
                        }
                        _cell.Tag = null;
                        _cell.ToolTipText = "";
                    }
                }

                grdDateiInhaltTable.MultiSelect = true;
                _item.Checked = false;
            }
            else
            {
                //Markieren der Zellen, welche die Prüfung Betreffen als Ausgangspunkt zum Angelgen der Eigenschaftzuordnungen

                //Lokale Variablen zum speichern der Start Positionierung als auch Größe des Definitions-Bereiches 
                int _maxColumn = 0;
                int _maxRow = 0;

                // The minimums start at the column and row counts, so that any selected index is
                // smaller than the start value.
                int _minColumn = grdDateiInhaltTable.ColumnCount;
                int _minRow = grdDateiInhaltTable.RowCount;

                //Herausfinden des Wertebereiches der selektierten zelle
                foreach (DataGridViewCell _cell in grdDateiInhaltTable.SelectedCells)
                {
                    _maxRow = _cell.RowIndex > _maxRow ? _cell.RowIndex : _maxRow;
                    _maxColumn = _cell.ColumnIndex > _maxColumn ? _cell.ColumnIndex : _maxColumn;
                    _minRow = _cell.RowIndex < _minRow ? _cell.RowIndex : _minRow;
                    _minColumn = _cell.ColumnIndex < _minColumn ? _cell.ColumnIndex : _minColumn;
                    _cell.Style.ForeColor = Farben.PruefungMarkiertSchriftFarbe;
                    _cell.Style.BackColor = Farben.PruefungMarkierHintergundFarbe;
                }

                // This turns the maximum into a span. Example: selected columns 1 to 3 give 3 - 1
                // = 2, which is stored below as a width of 3.
                _maxColumn -= _minColumn;
                _maxRow -= _minRow;

                //Deaktivierung des Mehrfachselektion, da nur einmalig geklickt werden muss
                grdDateiInhaltTable.MultiSelect = false;
                _item.Checked = true;

                _model.MappingDefinition.StartKoordinate = new Point(_minColumn, _minRow);
                _model.MappingDefinition.Groesse = new Point(_maxColumn + 1, _maxRow + 1);
            }

            //Aktivieren / Deaktievieren der Eigenschaftzuweisung, dementsprechend bei diese Buttom
            foreach (ToolStripMenuItem ts_item in cmnuEigenschaftZuweisung.Items)
            {
                // The region item itself stays enabled so the region can be released. Every other
                // entry and its dropdown follows the region's checked state.
                if (!ts_item.Equals(_item))
                    ts_item.Enabled = _item.Checked;

                foreach (ToolStripMenuItem toolStripDropDownItem in ts_item.DropDown.Items)
                {
                    toolStripDropDownItem.Enabled = _item.Checked;
                }
            }
        }
    }
}
