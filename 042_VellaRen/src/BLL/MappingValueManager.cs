/*
 * For one Inventar, looks up the stored value of each mapping's source field and returns those
 * values keyed by the mapping's target field ID. Each value is taken from the first row's "Wert"
 * column returned by InventarDB.GetInventarWert. The controller merges the result into the
 * booking's field values.
 */
namespace VellaRen.BLL
{
    using System.Collections.Generic;
    using System.Data;

    using ZenraVo.BLL;
    using ZenraVo.BLL.Bestandsveraenderung;
    using ZenraVo.DAL;

    internal class MappingValueManager
    {
        #region Fields
        private DataAccessSQLClient _dal;
        private Rights _userrights;

        private InventarDB _invDB;
        #endregion

        #region Constructors
        /// <summary>
        /// The InventarDB is built once here and then reused for every mapping in GetMappingWerte.
        /// </summary>
        internal MappingValueManager(DataAccessSQLClient dal, Rights userrights)
        {
            _dal = dal;
            _userrights = userrights;
            _invDB = new InventarDB(_dal, _userrights);
        }
        #endregion

        #region Methods
        internal Dictionary<int, object> GetMappingWerte(int inventarId, List<Verbrauchsmapping> mappings)
        {
            Dictionary<int, object> mappingValues = new Dictionary<int, object>();

            foreach(Verbrauchsmapping mapping in mappings)
            {
                // Mappings that lack either field definition are skipped without notice.
                if (mapping.Felddefinition_SOURCE != null && mapping.Felddefinition_TARGET != null)
                {
                    DataTable dt = _invDB.GetInventarWert(inventarId, mapping.Felddefinition_SOURCE.Id);
                    // A null table or an empty table leaves the target out of the result, so it is
                    // never added as null.
                    if (dt != null &&
                        dt.Rows != null &&
                        dt.Rows.Count > 0)
                    {
                        object wert = dt.Rows[0]["Wert"];
                        // Dictionary.Add throws ArgumentException if two mappings share a target
                        // ID.
                        mappingValues.Add(mapping.Felddefinition_TARGET.Id, wert);
                    }
                }
            }

            return mappingValues;
        }
        #endregion
    }
}
