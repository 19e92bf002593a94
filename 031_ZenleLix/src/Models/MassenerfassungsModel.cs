using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.DAL;
using ZenleLix.BLL;
using ZenleLix.Views;

namespace ZenleLix.Models
{
    /// <summary>
    /// The wizard's model: the dynamic lists of the chosen record kind, the records the rows are
    /// entered for, and the saving of the rows into the chosen list's table. A list table holds
    /// ID in its first column and the record's ID in its second, the list's fields after them.
    /// </summary>
    public class MassenerfassungsModel : IMassenerfassungsModel
    {
        internal const string STATUS_SPALTE = "Status";

        private readonly List<IMassenerfassungsView> _views = new List<IMassenerfassungsView>();
        private readonly string _tabelle, _nummer, _anzeige, _datenTabelle, _datenSpalte, _listenTabelle, _maskenTabelle, _gruppenSpalte;
        private int _dynListID;
        private string _dynListTableName;
        private bool _savingSuccessful;
        private string _errorMessage;
        private DataTable _availableLists;

        public MassenerfassungsModel(ModelType pType)
        {
            switch (pType)
            {
                case ModelType.Personal:
                    _tabelle = "TBL_PERSONAL"; _nummer = "Personalnummer";
                    _anzeige = "ISNULL(Personalnummer, '') + ' ' + ISNULL(Nachname, '') + ', ' + ISNULL(Vorname, '')";
                    _datenTabelle = "pTBL_PERSONAL_DATEN"; _datenSpalte = "PersonalID";
                    _listenTabelle = "TBL_PERSONALGRUPPEN_DYNLISTEN";
                    _maskenTabelle = "pTBL_PERSONALGRUPPEN_MASKEN"; _gruppenSpalte = "PersonalgruppenID";
                    break;
                case ModelType.Objekt:
                    _tabelle = "TBL_OBJEKTE"; _nummer = "Objektnummer";
                    _anzeige = "ISNULL(Objektnummer, '') + ' ' + ISNULL(Bezeichnung, '')";
                    _datenTabelle = "TBL_OBJEKTE_DATEN"; _datenSpalte = "ObjektID";
                    _listenTabelle = "TBL_NUTZUNGSARTEN_DYNLISTEN";
                    _maskenTabelle = "TBL_NUTZUNGSARTEN_MASKEN"; _gruppenSpalte = "NutzungsartID";
                    break;
                default:
                    _tabelle = "TBL_INVENTAR"; _nummer = "Inventarnummer";
                    _anzeige = "ISNULL(Inventarnummer, '') + ' ' + ISNULL(Bezeichnung, '')";
                    _datenTabelle = "TBL_INVENTAR_DATEN"; _datenSpalte = "InventarID";
                    _listenTabelle = "TBL_WARENGRUPPEN_DYNLISTEN";
                    _maskenTabelle = "TBL_WARENGRUPPEN_MASKEN"; _gruppenSpalte = "WarengruppenID";
                    break;
            }
            NeueFeldwertEintraege = new Dictionary<string, int>();
        }

        public void setDynList(int pID, string pName)
        {
            _dynListID = pID;
            _dynListTableName = pName;
            NotifyObservers();
        }

        /// <summary>
        /// The list table's columns without its own ID, plus the Status column of each row.
        /// </summary>
        public DataTable getPreparedDynTableStructure()
        {
            DataTable dt = GlobalData.DAL.getDataTable("SELECT * FROM " + quote(_dynListTableName) + " WHERE 1 = 0", new DataAccessParameterCollection());
            dt.Columns.RemoveAt(0);
            dt.Columns.Add(STATUS_SPALTE, typeof(string)).DefaultValue = Status.offen.ToString();
            dt.TableName = _dynListTableName;
            return dt;
        }

        public DataTable getMasksByGroupId(int pId)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@ID", pId, SqlDbType.Int);
            return GlobalData.DAL.getDataTable("SELECT TBL_MASKEN.ID, TBL_MASKEN.Name FROM " + _maskenTabelle + " INNER JOIN TBL_MASKEN ON "
                + _maskenTabelle + ".MaskenID = TBL_MASKEN.ID WHERE " + _maskenTabelle + "." + _gruppenSpalte + " = @ID ORDER BY " + _maskenTabelle + ".Reihenfolge", p);
        }

        /// <summary>
        /// ID and display text (number and name) of every record of the kind.
        /// </summary>
        public DataTable getPossibleFormatedEntities()
        {
            return GlobalData.DAL.getDataTable("SELECT ID, " + _anzeige + " AS Anzeige FROM " + _tabelle + " ORDER BY " + _nummer, new DataAccessParameterCollection());
        }

        /// <summary>
        /// The record whose number (or, by the mapping, whose field value) is the row's value in the
        /// mapping's ID column; -1 when none or more than one record has it.
        /// </summary>
        public int identify(DataRow pUniqueValue)
        {
            object wert = pUniqueValue[MappingConfiguration.IdColumn];
            if (wert == DBNull.Value || wert.ToString().Trim().Length == 0)
                return -1;
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@WERT", wert.ToString().Trim(), SqlDbType.NVarChar);
            string sql;
            if (MappingConfiguration.IdentifyByNumber)
            {
                sql = "SELECT ID FROM " + _tabelle + " WHERE " + _nummer + " = @WERT";
            }
            else
            {
                p.Add("@FELDID", MappingConfiguration.FieldId, SqlDbType.Int);
                sql = "SELECT " + _datenSpalte + " AS ID FROM " + _datenTabelle + " WHERE FeldDefinitionenID = @FELDID AND Wert = @WERT";
            }
            DataTable dt = GlobalData.DAL.getDataTable(sql, p);
            return dt.Rows.Count == 1 ? Convert.ToInt32(dt.Rows[0]["ID"]) : -1;
        }

        /// <summary>
        /// Inserts every open row in one transaction and marks it saved; an open row without a
        /// record, or a failure, saves nothing and leaves the rows open.
        /// </summary>
        public void save(DataTable pValues)
        {
            _savingSuccessful = false;
            _errorMessage = null;
            List<DataRow> offen = new List<DataRow>();
            foreach (DataRow row in pValues.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row[STATUS_SPALTE].ToString() != Status.offen.ToString())
                    continue;
                if (row[0] == DBNull.Value)
                {
                    _errorMessage = "Zeile " + (pValues.Rows.IndexOf(row) + 1) + " ist kein Datensatz zugeordnet. Es wurde nichts gespeichert.";
                    NotifyObservers();
                    return;
                }
                offen.Add(row);
            }
            SqlTransaction ta = GlobalData.DAL.BeginTransaction();
            try
            {
                foreach (DataRow row in offen)
                {
                    DataAccessParameterCollection p = new DataAccessParameterCollection();
                    string spalten = "", werte = "";
                    for (int i = 0; i < pValues.Columns.Count; i++)
                    {
                        DataColumn col = pValues.Columns[i];
                        if (col.ColumnName == STATUS_SPALTE)
                            continue;
                        spalten += (spalten.Length > 0 ? ", " : "") + quote(col.ColumnName);
                        werte += (werte.Length > 0 ? ", " : "") + "@P" + i;
                        p.Add("@P" + i, row[col], GlobalData.DAL.getTypeByName(col.DataType.Name));
                    }
                    GlobalData.DAL.ExecuteNonQuery("INSERT INTO " + quote(_dynListTableName) + " (" + spalten + ") VALUES (" + werte + ")", p, ta);
                }
                GlobalData.DAL.EndTransaction(ta, true);
                foreach (DataRow row in offen)
                    row[STATUS_SPALTE] = Status.gespeichert.ToString();
                _savingSuccessful = true;
            }
            catch (Exception e)
            {
                GlobalData.DAL.EndTransaction(ta, false);
                _errorMessage = "Die Daten konnten nicht gespeichert werden:" + Environment.NewLine + e.Message;
            }
            NotifyObservers();
        }

        private static string quote(string pName)
        {
            return "[" + pName.Replace("]", "]]") + "]";
        }

        public void AddObserver(IMassenerfassungsView pView)
        {
            if (!_views.Contains(pView))
                _views.Add(pView);
        }

        public void RemoveObserver(IMassenerfassungsView pView)
        {
            _views.Remove(pView);
        }

        public void NotifyObservers()
        {
            foreach (IMassenerfassungsView view in _views.ToArray())
                view.Update(this);
        }

        // The field-value update that FinalPage reports: no page of the wizard asks for one.
        public bool FeldwertAktualisieren { get; set; }
        public Dictionary<string, int> NeueFeldwertEintraege { get; set; }
        public bool FeldwertUpdateSuccessfull { get; set; }
        public ImportConfig ImportConfiguration { get; set; }
        public MappingConfig MappingConfiguration { get; set; }
        public int DynListID { get { return _dynListID; } }
        public string DynListTableName { get { return _dynListTableName; } }
        public bool SavingSuccessful { get { return _savingSuccessful; } }
        public string ErrorMessage { get { return _errorMessage; } }
        public bool Importing { get; set; }
        public bool UseProgressFile { get; set; }

        /// <summary>
        /// ID, Tabelle and the list's name as Praefix of every dynamic list attached to a group of
        /// the record kind; read once.
        /// </summary>
        public DataTable AvailableLists
        {
            get
            {
                if (_availableLists == null)
                    _availableLists = GlobalData.DAL.getDataTable("SELECT ID, Tabelle, Bezeichnung AS Praefix FROM TBL_DYNLISTEN WHERE ID IN (SELECT DynlistenID FROM "
                        + _listenTabelle + ") ORDER BY Bezeichnung", new DataAccessParameterCollection());
                return _availableLists;
            }
        }
    }
}
