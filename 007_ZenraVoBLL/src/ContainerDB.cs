/*
 * Reads containers, meaning inventory items whose inside is a location of its own, together with
 * where each item itself currently is. Every list method passes a WHERE clause to getContainer,
 * which runs the shared SELECT with an @STANDORTID parameter and turns each usable row into a
 * Container. GetStandortContainer returns the same SELECT unfiltered, as a raw table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Liest Container (TBL_CONTAINER): ein Inventar, dessen Inneres ein eigener Standort ist, und wo
    /// das Inventar selbst liegt (an einem Standort oder bei einer Person).
    /// </summary>
    public class ContainerDB
    {
        private DataAccessSQLClient dal = null;

        // Wie in StandortBuilder.GetStandorte.
        private const string selectContainer = "SELECT dbo.TBL_CONTAINER.ID, dbo.TBL_CONTAINER.StandortID AS ContainerStandortID, dbo.TBL_CONTAINER.InventarID, dbo.TBL_INVENTAR.Bezeichnung, TBL_STATUS.AKTIV, dbo.TBL_INVENTAR_PERSONAL.PersonalID, dbo.TBL_INVENTAR_STANDORTE.StandortID FROM dbo.TBL_INVENTAR_PERSONAL RIGHT OUTER JOIN dbo.TBL_INVENTAR_STANDORTE RIGHT OUTER JOIN dbo.TBL_INVENTAR INNER JOIN dbo.TBL_CONTAINER ON dbo.TBL_INVENTAR.ID = dbo.TBL_CONTAINER.InventarID ON dbo.TBL_INVENTAR_STANDORTE.InventarID = dbo.TBL_INVENTAR.ID ON dbo.TBL_INVENTAR_PERSONAL.InventarID = dbo.TBL_INVENTAR.ID INNER JOIN TBL_STATUS ON TBL_INVENTAR.STATUS = TBL_STATUS.ID ";

        public ContainerDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        private List<Container> getContainer(string pWhere, int pStandortID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@STANDORTID", pStandortID, SqlDbType.Int);
            List<Container> result = new List<Container>();
            // pWhere is appended right after the SELECT, so it must be empty or begin with WHERE.
            foreach (DataRow rCon in dal.getDataTable(selectContainer + pWhere, param).Rows)
            {
                // A location assignment wins, because PersonalID is read only when StandortID is
                // NULL. StandortID 7 with PersonalID 3 gives parent 7 and istStandort. StandortID
                // NULL with PersonalID 3 gives parent 3 and istPersonal.
                Container.StandortArt art = Container.StandortArt.istStandort;
                object parent = rCon["StandortID"];
                if (parent == DBNull.Value)
                {
                    art = Container.StandortArt.istPersonal;
                    parent = rCon["PersonalID"];
                }
                // A container assigned neither to a location nor to a person is left out of the
                // list.
                if (parent == DBNull.Value) continue;
                result.Add(new Container(Convert.ToInt32(rCon["ID"]), Convert.ToInt32(rCon["INVENTARID"]), Convert.ToInt32(rCon["CONTAINERSTANDORTID"]), rCon["BEZEICHNUNG"].ToString(), Convert.ToInt32(parent), art, Convert.ToBoolean(rCon["Aktiv"])));
            }
            return result;
        }

        /// <summary>Die Container, deren Inneres der Standort ist.</summary>
        public List<Container> GetContainer(int pStandortID)
        {
            return getContainer("WHERE dbo.TBL_CONTAINER.StandortID = @STANDORTID", pStandortID);
        }

        /// <summary>Alle Container.</summary>
        public List<Container> GetContainer()
        {
            // No WHERE is appended, so the value 0 for @STANDORTID is sent but not used.
            return getContainer("", 0);
        }

        /// <summary>Die Container, die am Standort liegen.</summary>
        public List<Container> GetContainerByStandort(int pStandortID)
        {
            return getContainer("WHERE dbo.TBL_INVENTAR_STANDORTE.StandortID = @STANDORTID", pStandortID);
        }

        /// <summary>Alle Container mit ihrem Standort bzw. ihrer Person als Tabelle.</summary>
        public DataTable GetStandortContainer()
        {
            // Unlike the list methods, this table keeps rows that have neither StandortID nor
            // PersonalID.
            return dal.getDataTable(selectContainer, new DataAccessParameterCollection());
        }
    }
}
