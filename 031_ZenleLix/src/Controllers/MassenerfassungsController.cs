using System;
using System.Data;
using ZenleLix.Miscellaneous;
using ZenleLix.Models;
using ZenleLix.Views;

namespace ZenleLix.Controllers
{
    /// <summary>
    /// Turns the wizard's steps into model calls: builds the rows to enter (empty, from the import
    /// file or from its progress file) and saves them, keeping the progress file of an import.
    /// </summary>
    public class MassenerfassungsController : IMassenerfassungsController
    {
        private IMassenerfassungsModel _model;
        private IMassenerfassungsView _view;

        public void SetModel(IMassenerfassungsModel pModel)
        {
            _model = pModel;
        }

        public void SetView(IMassenerfassungsView pView)
        {
            _view = pView;
        }

        /// <summary>
        /// The rows for the chosen list. An import's rows take their fields by column name (with a
        /// header line) or in order (without, skipping the ID column), the record from
        /// IMassenerfassungsModel.identify; a row without a record or with a value that does not
        /// fit its column is set to be ignored.
        /// </summary>
        public DataTable getEintraege()
        {
            if (!_model.Importing)
                return _model.getPreparedDynTableStructure();
            ImportConfig cfg = _model.ImportConfiguration;
            if (_model.UseProgressFile || cfg.isProgessFile())
                return ImportDateien.LeseFortschritt(cfg.getProgressFile());

            DataTable tabelle = _model.getPreparedDynTableStructure();
            DataTable csv = new ReadCSV(cfg).Data;
            if (csv == null)
                return tabelle;
            foreach (DataRow zeile in csv.Rows)
            {
                DataRow row = tabelle.NewRow();
                int id = _model.identify(zeile);
                bool passt = id > 0;
                if (passt)
                    row[0] = id;
                int position = 0;
                for (int i = 1; i < tabelle.Columns.Count; i++)
                {
                    DataColumn col = tabelle.Columns[i];
                    if (col.ColumnName == MassenerfassungsModel.STATUS_SPALTE)
                        continue;
                    if (position == _model.MappingConfiguration.IdColumn)
                        position++;
                    int quelle = cfg.Head ? csv.Columns.IndexOf(col.ColumnName) : position++;
                    if (quelle < 0 || quelle >= csv.Columns.Count || zeile[quelle] == DBNull.Value || zeile[quelle].ToString().Length == 0)
                        continue;
                    try
                    {
                        row[col] = Convert.ChangeType(zeile[quelle], col.DataType);
                    }
                    catch (Exception)
                    {
                        passt = false;
                    }
                }
                row[MassenerfassungsModel.STATUS_SPALTE] = (passt ? Status.offen : Status.ignorieren).ToString();
                tabelle.Rows.Add(row);
            }
            return tabelle;
        }

        /// <summary>
        /// Saves the rows; an import writes its progress file afterwards, so a later run resumes
        /// with the rows still open.
        /// </summary>
        public void Speichern(DataTable pEintraege)
        {
            _model.save(pEintraege);
            if (_model.Importing)
                ImportDateien.SchreibeFortschritt(pEintraege, _model.ImportConfiguration.getProgressFile());
        }
    }
}
