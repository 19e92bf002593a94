/*
 * Loads and maintains a tree of locations (Standort) in a SQL database through one shared
 * DataAccessSQLClient, and answers yes/no questions about them. GetStandorte runs four bulk
 * queries, builds field definitions, type definitions and container lists in memory, then walks
 * the rows from the roots down through the private recursive getStandortChilds. getStandort
 * instead loads a single location with several queries and helper builders, and the container and
 * storage list methods call it once per ID. Insert, update and remove change the database first
 * and then mirror the change into the objects passed in. Attribute codes for all locations are
 * cached in one table on first use, and the count-based check methods report parse errors through
 * GarbeRaHandler and return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GarbeRa;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Baut den StammStandort einm StammObjekt auf
    /// </summary>
    public class StandortBuilder
    {
        /// <summary>
        /// Connection wrapper supplied by the constructor; the queries in this class and the
        /// builders created in getStandort, insertStandort and getFeldByID all use it.
        /// </summary>
        private DataAccessSQLClient dal = null;
        /// <summary>
        /// Cache of all location-to-attribute-code rows. The first getAttribute call fills it, and
        /// nothing here resets it, so attributes added to the database afterwards are not seen by
        /// this instance.
        /// </summary>
        private DataTable dtStandortAttribute = null;

        public StandortBuilder(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>
        /// Returns the attribute codes of one location. The first call loads every STANDORT-type
        /// attribute row for all locations; later calls only filter that table in memory, which
        /// matters because the tree builders call this once per location. A location without
        /// attributes gives an empty list, not null.
        /// </summary>
        public List<String> getAttribute(int pStandortID)
        {
            DataAccessParameterCollection getAttributeParam = new DataAccessParameterCollection();

            if (dtStandortAttribute == null)
            {
                // Only attributes whose TYPE is 'STANDORT' are loaded, and they are loaded for all
                // locations at once.
                String getSOAttribute = "SELECT a.StandortID, b.CODE FROM TBL_STANDORTE_ATTRIBUTE a JOIN TBL_ATTRIBUTE b ON a.AttributID = b.ID WHERE b.TYPE = 'STANDORT'";
                dtStandortAttribute = dal.getDataTable(getSOAttribute, getAttributeParam);
            }
            List<String> lAttribute = new List<String>();
            // If the table is still null here, the empty list is returned.
            if (dtStandortAttribute != null)
            {
                // DataTable filter expression built from the int ID, for example "StandortID =
                // 12"; a location with three attribute rows yields three codes in the list.
                DataRow[] foundSO = dtStandortAttribute.Select("StandortID = " + pStandortID);

                foreach (DataRow row in foundSO)
                {
                    // DataRow column lookup falls back to a case-insensitive match, so "Code"
                    // finds the selected CODE column.
                    lAttribute.Add(row["Code"].ToString());
                }
            }
            return lAttribute;
        }

        /// <summary>
        /// Collects the locations that have at least one row in TBL_CONTAINER, each fully loaded by
        /// getStandort with its own containers, attributes, type and field.
        /// </summary>
        public StandortDictionary getContainerstandorte()
        {
            // A location ID appears once per container in this result, and getStandort runs for
            // each row, so a repeated ID is loaded again each time.
            String getContainerstandorte = "Select StandortID from TBL_CONTAINER";
            DataTable dtContainerstandorte = dal.getDataTable(getContainerstandorte, new DataAccessParameterCollection());
            StandortDictionary containerstandorte = new StandortDictionary();
            // Each container location is loaded separately through getStandort, which issues
            // several queries per row; getStandort returns null for an unknown ID, which is skipped.
            foreach (DataRow row in dtContainerstandorte.Rows)
            {
                int standortID = Convert.ToInt32(row["StandortID"].ToString());
                Standort standort = this.getStandort(standortID);
                // Add is given the location's ID, so a location shared by several containers is
                // added only once.
                if (standort != null) containerstandorte.Add(standort.ID, standort);

            }
            return containerstandorte;


        }
        /// <summary>
        /// Same as getContainerstandorte, but the joins through TBL_INVENTAR and TBL_STATUS keep
        /// only containers whose inventory item has a status with Aktiv = 1.
        /// </summary>
        public StandortDictionary getContainerstandorte_Aktiv()
        {
            String getContainerstandorte = " SELECT dbo.TBL_CONTAINER.StandortID FROM dbo.TBL_CONTAINER INNER JOIN dbo.TBL_INVENTAR ON dbo.TBL_CONTAINER.InventarID = dbo.TBL_INVENTAR.ID INNER JOIN dbo.TBL_STATUS ON dbo.TBL_INVENTAR.Status = dbo.TBL_STATUS.ID WHERE (dbo.TBL_STATUS.Aktiv = 1) ";
            DataTable dtContainerstandorte = dal.getDataTable(getContainerstandorte, new DataAccessParameterCollection());
            StandortDictionary containerstandorte = new StandortDictionary();
            foreach (DataRow row in dtContainerstandorte.Rows)
            {
                int standortID = Convert.ToInt32(row["StandortID"].ToString());
                Standort standort = this.getStandort(standortID);
                containerstandorte.Add(standort.ID, standort);

            }
            return containerstandorte;


        }


        /// <summary>
        /// Baut die gesamte StandortStruktur mit allen Standorten und Containern auf und gibt sie zurück
        /// </summary>
        /// <returns></returns>
        public StandortDictionary GetStandorte()
        {
            // Builds the whole tree from four queries: all locations with a LEFT JOIN to linked
            // objects, the location types and the location fields (both with their German labels),
            // and all containers with their inventory location or person. Everything after that
            // works on these tables in memory, except getAttribute, which queries only while its
            // cache is empty. The same empty parameter collection is passed to all four queries.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            // OBJEKTID is NULL when no object row points to the location; that value drives
            // istGekoppelt below.
            String strGetAllStandorteSql = @"SELECT TBL_STANDORTE.ID, TBL_STANDORTE.CODE, TBL_STANDORTE.NAME, TBL_STANDORTE.TYPID,  TBL_STANDORTE.FELDID, TBL_STANDORTE.PARENTID, TBL_STANDORTE.AKTIV, TBL_OBJEKTE.ID AS OBJEKTID, TBL_OBJEKTE.Bezeichnung as Objektbezeichnung FROM TBL_STANDORTE LEFT OUTER JOIN TBL_OBJEKTE ON TBL_STANDORTE.ID = TBL_OBJEKTE.STANDORTID ORDER BY NAME ASC";
            DataTable dtStandorte = this.dal.getDataTable(strGetAllStandorteSql, standortParams);

            string strGetAllStandortDefinitionenSql = "SELECT dbo.TBL_STANDORTTYPEN.ID, dbo.TBL_STANDORTTYPEN.CodeFlag, dbo.TBL_STANDORTTYPEN.Praefix, dbo.TBL_BEZEICHNUNGEN.Text AS BEZEICHNUNG FROM         dbo.TBL_STANDORTTYPEN INNER JOIN dbo.TBL_BEZEICHNUNGEN ON dbo.TBL_STANDORTTYPEN.BezeichnungID = dbo.TBL_BEZEICHNUNGEN.ID WHERE     (dbo.TBL_BEZEICHNUNGEN.SprachID = (SELECT     ID FROM          dbo.TBL_SPRACHEN WHERE      (Name = 'Deutsch')))";
            DataTable dtStandortDefinitionen = this.dal.getDataTable(strGetAllStandortDefinitionenSql, standortParams);

            string strGetAllStandortFelderSql = "SELECT dbo.TBL_STANDORTFELDER.ID, dbo.TBL_STANDORTFELDER.IndexStart, dbo.TBL_STANDORTFELDER.IndexLaenge, dbo.TBL_BEZEICHNUNGEN.Text AS BEZEICHNUNG, dbo.TBL_STANDORTTYPEN_FELDER.TypID FROM dbo.TBL_STANDORTFELDER INNER JOIN dbo.TBL_BEZEICHNUNGEN ON dbo.TBL_STANDORTFELDER.BezeichnungID = dbo.TBL_BEZEICHNUNGEN.ID INNER JOIN dbo.TBL_STANDORTTYPEN_FELDER ON dbo.TBL_STANDORTFELDER.ID = dbo.TBL_STANDORTTYPEN_FELDER.FeldID WHERE (dbo.TBL_BEZEICHNUNGEN.SprachID = (SELECT ID FROM dbo.TBL_SPRACHEN WHERE (Name = 'Deutsch')))";
            DataTable dtStandortFelder = this.dal.getDataTable(strGetAllStandortFelderSql, standortParams);

            // The RIGHT OUTER JOINs keep each container even without a TBL_INVENTAR_STANDORTE or
            // TBL_INVENTAR_PERSONAL row, while the INNER JOIN on TBL_STATUS requires a status. An
            // item with several inventory locations or persons yields one row per combination.
            string strGetAllStandortContainerSql = "SELECT dbo.TBL_CONTAINER.ID, dbo.TBL_CONTAINER.StandortID AS ContainerStandortID, dbo.TBL_CONTAINER.InventarID, dbo.TBL_INVENTAR.Bezeichnung, TBL_STATUS.AKTIV, dbo.TBL_INVENTAR_PERSONAL.PersonalID, dbo.TBL_INVENTAR_STANDORTE.StandortID FROM dbo.TBL_INVENTAR_PERSONAL RIGHT OUTER JOIN dbo.TBL_INVENTAR_STANDORTE RIGHT OUTER JOIN dbo.TBL_INVENTAR INNER JOIN dbo.TBL_CONTAINER ON dbo.TBL_INVENTAR.ID = dbo.TBL_CONTAINER.InventarID ON dbo.TBL_INVENTAR_STANDORTE.InventarID = dbo.TBL_INVENTAR.ID ON dbo.TBL_INVENTAR_PERSONAL.InventarID = dbo.TBL_INVENTAR.ID INNER JOIN TBL_STATUS ON TBL_INVENTAR.STATUS = TBL_STATUS.ID ";
            DataTable dtStandortContainer = this.dal.getDataTable(strGetAllStandortContainerSql, standortParams);

            // Field lookup keyed by field ID. The field query returns one row per type a field
            // belongs to, so an ID can appear several times; only the first is kept, and each type
            // using that field later gets this same object.
            Dictionary<Int32, StandortDefinitionFeld> standortFelder = new Dictionary<Int32, StandortDefinitionFeld>();
            foreach (DataRow rFeld in dtStandortFelder.Rows)
            {
                StandortDefinitionFeld definitionFeld = new StandortDefinitionFeld(Convert.ToInt32(rFeld["ID"]), rFeld["BEZEICHNUNG"].ToString(), Convert.ToInt32(rFeld["INDEXSTART"]), Convert.ToInt32(rFeld["INDEXLAENGE"]));
                if (!standortFelder.ContainsKey(definitionFeld.ID)) standortFelder.Add(definitionFeld.ID, definitionFeld);
            }

            StandortDefinitionCollection standortdefinitionCollection = new StandortDefinitionCollection();
            foreach (DataRow rDef in dtStandortDefinitionen.Rows)
            {
                StandortDefinitionFeldCollection feldCollectionByDef = new StandortDefinitionFeldCollection();
                // All field rows assigned to this type, for example "TypID = 3"; each is resolved
                // through standortFelder, so definitions share field instances instead of creating
                // new ones.
                DataRow[] foundRows = dtStandortFelder.Select("TypID = " + rDef["ID"].ToString());
                foreach (DataRow rFeld in foundRows)
                {
                    int feldID = Convert.ToInt32(rFeld["ID"].ToString());
                    feldCollectionByDef.Add(standortFelder[feldID]);

                }
                StandortDefinition standortDef = new StandortDefinition(Convert.ToInt32(rDef["ID"]), rDef["PRAEFIX"].ToString(), rDef["BEZEICHNUNG"].ToString(), feldCollectionByDef,rDef["CODEFLAG"].ToString());
                // Keyed by type ID; the roots below look up their definition here by TYPID.
                standortdefinitionCollection.Add(standortDef.ID, standortDef);
            }


            /***************   Alle Container in der Lage hinzufügen **********/
            List<Container> lAlleContainerDerStandorte = new List<Container>();
            // Turns each container row into a Container whose parent is an inventory location or,
            // when there is none, a person; the location wins when both are present. A row with
            // neither is reported through GarbeRaHandler as an orphaned container and left out of
            // the list.
            foreach (DataRow rCon in dtStandortContainer.Rows)
            {
                Container c = null;
                // This StandortID is the inventory location from TBL_INVENTAR_STANDORTE; the
                // container's own location arrives in the aliased CONTAINERSTANDORTID column.
                if (rCon["StandortID"] != System.DBNull.Value)
                {
                    c = new Container(Convert.ToInt32(rCon["ID"]), Convert.ToInt32(rCon["INVENTARID"]), Convert.ToInt32(rCon["CONTAINERSTANDORTID"]), rCon["BEZEICHNUNG"].ToString(), Convert.ToInt32(rCon["StandortID"].ToString()), Container.StandortArt.istStandort, Convert.ToBoolean(rCon["Aktiv"]));
                }
                else if (rCon["PersonalID"] != System.DBNull.Value)
                {
                    c = new Container(Convert.ToInt32(rCon["ID"]), Convert.ToInt32(rCon["INVENTARID"]), Convert.ToInt32(rCon["CONTAINERSTANDORTID"]), rCon["BEZEICHNUNG"].ToString(), Convert.ToInt32(rCon["PersonalID"].ToString()), Container.StandortArt.istPersonal, Convert.ToBoolean(rCon["Aktiv"]));
                }
                if (c != null)
                    lAlleContainerDerStandorte.Add(c);
                else {
                    GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa("Verwaister Container : " + rCon["ID"].ToString() + " muss aus der Datenbank entfernt werden", GarbeRa.GarbeRaLevel.Level1, new System.Exception("Verwaister Container : " + rCon["ID"].ToString() + " muss aus der Datenbank entfernt werden"));
                    GarbeRaHandler ehException = new GarbeRaHandler();
                    ehException.Handle(myEx);
                }
            }
            
            
            /************** Aufbau der Rekursiven StandortStruktur *********/
            StandortDictionary soStructure = new StandortDictionary();
            // Roots are rows without a parent. Each is built here with the type from its TYPID and
            // the field from its FELDID, then its subtree is added by getStandortChilds. A FELDID
            // missing from standortFelder makes the Dictionary indexer throw KeyNotFoundException.
            DataRow[] foundStandorteOberste = dtStandorte.Select("PARENTID IS NULL");
            foreach (DataRow row in foundStandorteOberste)
            {
                StandortDictionary childsForStandort = new StandortDictionary();
                StandortDefinition tempDef = standortdefinitionCollection[Convert.ToInt32(row["TYPID"])];
                StandortDefinitionFeld tempFeld = standortFelder[Convert.ToInt32(row["FELDID"])];
                bool istGekoppelt = false;
                // Because of the LEFT JOIN, a non-null OBJEKTID means an object row references
                // this location.
                if (row["OBJEKTID"] != System.DBNull.Value)
                {
                    istGekoppelt = true;
                }
                /***************   Alle Container des Standortes hinzufügen *********/
                List<Container> lAlleContainerDesStandortes = lAlleContainerDerStandorte.FindAll(delegate(Container c) {

                    // At the top level the container filter checks the ID and that the parent kind
                    // is istStandort, so containers assigned to personnel are not attached here.
                    return (c.Standort == Convert.ToInt32(row["ID"]) && c.ArtDesParentStandortes == Container.StandortArt.istStandort);
                    
                });

                // Roots get a null parent. childsForStandort starts empty, and the recursive call
                // below adds the children to actualStandort.Childs.
                Standort actualStandort = new Standort(Convert.ToInt32(row["ID"]), row["Code"].ToString(),row["NAME"].ToString(), null, childsForStandort, tempDef, tempFeld, Convert.ToBoolean(row["AKTIV"]), istGekoppelt,getAttribute(Convert.ToInt32(row["ID"])));
                if (istGekoppelt)
                {
                    actualStandort.ObjektID = Convert.ToInt32(row["OBJEKTID"]);
                    actualStandort.ObjektBezeichnung = row["Objektbezeichnung"].ToString();
                }
                actualStandort.Container = lAlleContainerDesStandortes;
                // The root goes into soStructure before the recursion, which receives soStructure
                // as SOS and calls AddStandortRek on it for each descendant.
                soStructure.Add(actualStandort.ID, actualStandort);
                // Only the root's tempDef is passed down; the descendants are built with that
                // definition.
                getStandortChilds(soStructure, actualStandort, tempDef, dtStandorte, standortFelder, lAlleContainerDerStandorte);
                
            }
            return soStructure;

        }
        /// <summary>
        /// Returns the location of an inventory item from TBL_INVENTAR_STANDORTE. If the item sits
        /// at several locations, TOP 1 without ORDER BY lets the database decide which one is
        /// returned.
        /// </summary>
        public Int32 getStandortIDByInventarID(int InventarID)
        {
            DataAccessParameterCollection garantieParam = new DataAccessParameterCollection();
            String getStandortID = "Select TOP 1 StandortID from tbl_Inventar_Standorte where InventarID = @INVENTARID";
            garantieParam.Add("@INVENTARID", InventarID, SqlDbType.Int);
            return Convert.ToInt32(dal.getScalar(getStandortID,garantieParam));
        }
        /// <summary>
        /// Gibt die StandortID eines Gegenstandes zurück
        /// der Gegenstand muss sich dabei im Lager, oder Wareneingang befinden
        /// </summary>
        /// <param name="InventarID"></param>
        /// <returns></returns>
        public Int32 getStandortIDByInventarID(int InventarID, String CodeFlag)
        {
            // Same lookup, limited to locations that carry an attribute whose Code equals
            // CodeFlag, joined through TBL_STANDORTE_ATTRIBUTE and TBL_ATTRIBUTE, so the caller
            // chooses the kind of location by attribute code.
            DataAccessParameterCollection garantieParam = new DataAccessParameterCollection();
            String getStandortID = "SELECT  TOP 1   dbo.TBL_STANDORTE.ID FROM dbo.TBL_STANDORTE INNER JOIN dbo.TBL_STANDORTE_ATTRIBUTE ON dbo.TBL_STANDORTE.ID = dbo.TBL_STANDORTE_ATTRIBUTE.StandortID INNER JOIN dbo.TBL_ATTRIBUTE ON dbo.TBL_STANDORTE_ATTRIBUTE.AttributID = dbo.TBL_ATTRIBUTE.ID INNER JOIN dbo.TBL_INVENTAR_STANDORTE ON dbo.TBL_STANDORTE.ID = dbo.TBL_INVENTAR_STANDORTE.StandortID WHERE (dbo.TBL_ATTRIBUTE.Code = @CodeFlag) AND (dbo.TBL_INVENTAR_STANDORTE.InventarID = @INVENTARID) ";
            garantieParam.Add("@INVENTARID", InventarID, SqlDbType.Int);
            garantieParam.Add("@CodeFlag", CodeFlag, SqlDbType.VarChar);
            return Convert.ToInt32(dal.getScalar(getStandortID, garantieParam));
        }
        /// <summary>
        /// Gibt die Menge eines Gegenstandes an einem Standort zurück
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="StandortID"></param>
        /// <returns></returns>
        public String getMengeByInventarID_StandortId(int InventarID, int StandortID)
        {
            // The pair of InventarID and StandortID selects the row; the quantity is passed on as
            // a string without parsing, so callers do the conversion.
            DataAccessParameterCollection garantieParam = new DataAccessParameterCollection();
            String getStandortID = "Select Menge from TBL_INVENTAR_STANDORTE where INVENTARID = @InventarID AND StandortID = @StandortID";
            garantieParam.Add("@InventarID", InventarID, SqlDbType.Int);
            garantieParam.Add("@StandortID", StandortID, SqlDbType.Int);
            return Convert.ToString(dal.getScalar(getStandortID, garantieParam));
        }

        /// <summary>
        /// Loads one location with separate queries: its row, its type through
        /// StandortDefinitionBuilder, its field through StandortDefinitionFeldBuilder, any linked
        /// objects, its containers through ContainerDB, and its cached attributes. The result has
        /// no parent, an empty child list and no ObjektID or ObjektBezeichnung, unlike the nodes
        /// built by GetStandorte. Returns null unless exactly one row matches the ID.
        /// </summary>
        public Standort getStandort(Int32 standortID)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            String strGetStandortSql = @"SELECT * FROM TBL_STANDORTE WHERE ID = @STANDORTID";
            standortParams.Add("@STANDORTID", standortID, SqlDbType.Int);
            DataTable dtStandort = this.dal.getDataTable(strGetStandortSql, standortParams);
            if (dtStandort.Rows.Count == 1)
            {
                DataRow row = dtStandort.Rows[0];
                StandortDictionary childsForStandort = new StandortDictionary();
                StandortDefinitionBuilder standortDefinitionBuilder = new StandortDefinitionBuilder(this.dal);
                StandortDefinition tempDef = standortDefinitionBuilder.GetStandortDefinition(Convert.ToInt32(row["TYPID"]));
                StandortDefinitionFeldBuilder standortDefinitionFeldBuilder = new StandortDefinitionFeldBuilder(this.dal);
                StandortDefinitionFeld tempFeld = standortDefinitionFeldBuilder.GetStandortDefinitionFeld(Convert.ToInt32(row["FELDID"]));
                bool istGekoppelt = false;
                String strGetObjectSql = "SELECT * FROM TBL_OBJEKTE WHERE StandortID = @STANDORTID";
                // Reuses standortParams, which already holds @STANDORTID, for the object query;
                // any number of object rows above zero marks the location as coupled.
                DataTable dtObjekt = this.dal.getDataTable(strGetObjectSql, standortParams);
                if (dtObjekt.Rows.Count > 0)
                    istGekoppelt = true;
                ContainerDB containerDB = new ContainerDB(this.dal);
                // Containers come from ContainerDB by location ID, not from the bulk container
                // query that GetStandorte uses.
                List<Container> lContainer = containerDB.GetContainer(Convert.ToInt32(row["ID"]));

                Standort returnSob = new Standort(Convert.ToInt32(row["ID"]), row["Code"].ToString(), row["NAME"].ToString(), null, childsForStandort, tempDef, tempFeld, Convert.ToBoolean(row["AKTIV"]), istGekoppelt,getAttribute(Convert.ToInt32(row["ID"])));
                returnSob.Container = lContainer;

                return returnSob;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Liefert das erste Lager für eine best. Warengruppe zurück
        /// </summary>
        /// <param name="WarengruppenID"></param>
        /// <returns></returns>
        public StandortDictionary getLagerstandorteByWarengruppenID(int WarengruppenID)
        {
            // Returns the distinct storage locations listed for WarengruppenID in
            // TBL_STANDORTE_LAGER, each loaded through getStandort, so every location costs
            // several more queries.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            StandortDictionary returnSOS = new StandortDictionary();
            String getLagerstandorte = "Select distinct StandortID from TBL_STANDORTE_LAGER where WarengruppenID = @WGID";
            standortParams.Add("@WGID", WarengruppenID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(getLagerstandorte, standortParams);
            foreach (DataRow row in dt.Rows)
            {
                int standortID = Convert.ToInt32(row["StandortID"].ToString());
                // DISTINCT already removes repeated IDs; the Contains check keeps Add from
                // receiving the same ID twice in any case.
                if (!returnSOS.Contains(standortID))
                {
                    returnSOS.Add(standortID, this.getStandort(standortID));
                }

            }

            return returnSOS;
        }
        public StandortDictionary getLagerstandorte()
        {
            // Same as getLagerstandorteByWarengruppenID without the WarengruppenID filter, so it
            // covers every location in TBL_STANDORTE_LAGER.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            StandortDictionary returnSOS = new StandortDictionary();
            String getLagerstandorte = "Select distinct StandortID from TBL_STANDORTE_LAGER";
            DataTable dt = dal.getDataTable(getLagerstandorte, standortParams);
            foreach (DataRow row in dt.Rows)
            {
                int standortID = Convert.ToInt32(row["StandortID"].ToString());
                if (!returnSOS.Contains(standortID))
                {
                    returnSOS.Add(standortID, this.getStandort(standortID));
                }

            }

            return returnSOS;
        }

        /// <summary>
        /// Baut die StandortStruktur rekursive ab einem Strandort auf
        /// </summary>
        /// <param name="SOS"></param>
        /// <param name="pSO"></param>
        /// <param name="pDef"></param>
        /// <param name="tblStandorte"></param>
        private void getStandortChilds(StandortDictionary SOS, Standort pSO, StandortDefinition pDef, DataTable tblStandorte, Dictionary<Int32, StandortDefinitionFeld> pFelder, List<Container> pContainer)
        {
            // Depth-first: finds the direct children of pSO in the bulk table, builds each one,
            // links it to pSO and recurses before moving on, so a whole branch is added before the
            // next sibling. Every descendant is built with pDef, the root's type definition from
            // GetStandorte; the child's own TYPID column is not read here. The recursion ends at
            // rows that have no children.
            DataRow[] foundStandorte = tblStandorte.Select("PARENTID = " + pSO.ID);
            foreach (DataRow row in foundStandorte)
            {
                StandortDictionary childsForStandort = new StandortDictionary();
                bool istGekoppelt = false;
                if (row["OBJEKTID"] != System.DBNull.Value)
                    istGekoppelt = true;
                // The field, unlike the type, comes from each row's own FELDID.
                StandortDefinitionFeld tempFeld = pFelder[Convert.ToInt32(row["FELDID"].ToString())];

                /***************   Alle Container des Standortes hinzufügen *********/
                List<Container> lAlleContainerDesStandortes = pContainer.FindAll(delegate(Container c) {

                    return (c.Standort == Convert.ToInt32(row["ID"]) && c.ArtDesParentStandortes == Container.StandortArt.istStandort);

                });

                // pSO becomes the parent, so each child keeps a reference up the tree.
                Standort actualStandort = new Standort(Convert.ToInt32(row["ID"]), row["Code"].ToString(), row["NAME"].ToString(), pSO, childsForStandort, pDef, tempFeld, Convert.ToBoolean(row["AKTIV"]), istGekoppelt,getAttribute(Convert.ToInt32(row["ID"])));
                actualStandort.Container = lAlleContainerDesStandortes; 
                if (istGekoppelt)
                {
                    actualStandort.ObjektID = Convert.ToInt32(row["OBJEKTID"]);
                    actualStandort.ObjektBezeichnung = row["Objektbezeichnung"].ToString();
                }
                // The child goes into its parent's Childs and into SOS, the top-level dictionary
                // handed down from GetStandorte.
                pSO.Childs.AddStandortRek(actualStandort.ID, actualStandort);
                SOS.AddStandortRek(actualStandort.ID, actualStandort);
                getStandortChilds(SOS, actualStandort, pDef, tblStandorte, pFelder, pContainer);
            }
        }

        /// <summary>
        /// Builds the entire tree with GetStandorte, which reloads all four tables, and keeps the
        /// locations whose Parent has the ID ParentID, that is, its direct children. Roots have no
        /// Parent and are skipped.
        /// </summary>
        private StandortDictionary getStandortChilds(int ParentID)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();

            StandortDictionary soStructure = GetStandorte();
            StandortDictionary returnSoStructure = new StandortDictionary();
            foreach (Standort so in soStructure.Values)
            {
                if (so.Parent != null)
                {
                    if (so.Parent.ID == ParentID)
                    {
                        returnSoStructure.AddStandortRek(so.ID, so);

                    }
                }
            }

            return returnSoStructure;
        }

        /// <summary>
        /// Fügt einen Standort hinzu
        /// </summary>
        /// <param name="pParentStandort">Parent, Null erstellt den ersten Standort</param>
        /// <param name="standortBezeichnung"></param>
        /// <param name="pFeldDef"></param>
        /// <param name="standortCode"></param>
        public Standort insertStandort(Standort pParentStandort, String name, StandortDefinitionFeld standortfeld, string code, bool aktiv, bool inListe, StandortDefinition standortDefinition,bool writeToUpper)
        {
            // Inserts through the stored procedure hudiv_addStandort, which returns the new ID; a
            // null parent is sent as DBNull and creates a root. The object is then built locally
            // with that ID, marked as not coupled, given its attributes and containers, and added
            // to the parent's Childs so the in-memory tree matches the database.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            if (pParentStandort != null)
            {
                standortParams.Add("@PARENTID", pParentStandort.ID, SqlDbType.Int);
            }
            else
            {
                standortParams.Add("@PARENTID", System.DBNull.Value, SqlDbType.Int);
            }

            // Upper-casing happens before both the parameter and the new object take the name, so
            // the database and the object agree.
            if(writeToUpper) name = name.ToUpper();
            standortParams.Add("@NAME", name, SqlDbType.VarChar);
            standortParams.Add("@TYPID", standortDefinition.ID, SqlDbType.Int);
            standortParams.Add("@FELDID", standortfeld.ID, SqlDbType.Int);
            standortParams.Add("@CODE", code, SqlDbType.VarChar);
            standortParams.Add("@AKTIV", aktiv, SqlDbType.Bit);
            standortParams.Add("@INLISTE", inListe, SqlDbType.Bit);

            int NeueStandortID = Convert.ToInt32(this.dal.excecuteStoredProcedure("hudiv_addStandort", standortParams));
            // If the attribute cache was filled before this insert, it has no rows for the new ID,
            // and the attribute list comes back empty.
            Standort neuerStandort = new Standort(NeueStandortID, code, name, pParentStandort, new StandortDictionary(), standortDefinition, standortfeld,aktiv,false,getAttribute(NeueStandortID));
            /****            auch den Container mit einlesen ***********/
            ContainerDB containerDB = new ContainerDB(this.dal);
            List<Container> lContainer = containerDB.GetContainer(NeueStandortID);
            neuerStandort.Container = lContainer;

            /* dem Parent noch hinzufügen */
            if (pParentStandort != null)
            {
                pParentStandort.Childs.AddStandortRek(neuerStandort.ID, neuerStandort);
            }
            return neuerStandort;
        }
        /// <summary>
        /// Deletes only this one row; children are handled by the public overload that takes a
        /// Standort.
        /// </summary>
        private void removeStandort(Int32 pStandortID)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            string strDelStandort = "Delete from tbl_Standorte where ID = @ID";
            standortParams.Add("@ID", pStandortID, SqlDbType.Int);
            this.dal.sendStatement(strDelStandort, standortParams);

        }
        /// <summary>
        /// Deletes the location and its loaded subtree in the database, then removes it from the
        /// given dictionary; a null location does nothing.
        /// </summary>
        public void removeStandort(StandortDictionary pStandorte, Standort pStandort)
        {
            if (pStandort != null)
            {
                removeStandort(pStandort);
                pStandorte.Remove(pStandort);
            }
        }

        /// <summary>
        /// Post-order walk over the in-memory Childs: each child's subtree is deleted before the
        /// node itself, so at no step is a row left whose parent was already deleted in this call.
        /// Only children present in Childs are reached, and the objects themselves stay in Childs.
        /// </summary>
        public void removeStandort(Standort pStandort)
        {
            foreach (Standort tempSO in pStandort.Childs.Values)
            {
                removeStandort(tempSO);
            }
            
            removeStandort(pStandort.ID);
            


        }
        /// <summary>
        /// Writes name, code and active flag for the location's ID, then copies the same values
        /// into oldStandort and returns it, so the caller's object matches the row. A null location
        /// returns null without touching the database; parent, type and field are not changed here.
        /// </summary>
        public Standort updateStandort(Standort oldStandort, String pBezeichnung,String pCode, bool pAktiv,bool writeToUpper)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            if (oldStandort != null)
            {
                string strUpdateStandort = "Update tbl_Standorte set Name = @BEZEICHNUNG, Code = @CODE, aktiv = @AKTIV where ID = @ID";
                standortParams.Add("@ID", oldStandort.ID, SqlDbType.Int);
                // Upper-casing comes before both the SQL parameter and the property, as in
                // insertStandort.
                if(writeToUpper) pBezeichnung = pBezeichnung.ToUpper();
                standortParams.Add("@BEZEICHNUNG", pBezeichnung, SqlDbType.VarChar);
                standortParams.Add("@CODE", pCode, SqlDbType.VarChar);
                standortParams.Add("@AKTIV", pAktiv, SqlDbType.Bit);
                this.dal.sendStatement(strUpdateStandort, standortParams);
                oldStandort.Bezeichnung = pBezeichnung;
                oldStandort.Code = pCode;
                oldStandort.Aktiv = pAktiv;

                return oldStandort;
            }
            else
                return null;
        }
        /// <summary>
        /// Holt ein Feld anhand der ID
        /// </summary>
        /// <param name="FeldID"></param>
        /// <returns></returns>
        public StandortDefinitionFeld getFeldByID(Int32 FeldID)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            // A new StandortDefinitionFeldBuilder on the shared connection loads the field by its
            // ID.
            StandortDefinitionFeldBuilder standortFeldBuilder = new StandortDefinitionFeldBuilder(dal);
            return standortFeldBuilder.GetStandortDefinitionFeld(FeldID);
        }

        /// <summary>
        /// Prüft ob auf das StandortFeld ein Standort referenziert
        /// wenn ja kann es nicht gelöscht werden.
        /// </summary>
        /// <param name="FeldID"></param>
        /// <returns></returns>
        public bool checkStandortOnFeld(Int32 FeldID)
        {
            // True as soon as any location row references the field. On a database error the SQL,
            // the parameters and the field ID are attached to a GarbeRa report, and false is
            // returned after the report.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            string strGetSO = "Select * from tbl_Standorte where FeldID = @FELDID";
            try
            {
                standortParams.Add("@FELDID", FeldID, SqlDbType.Int);
                DataTable tempTable = dal.getDataTable(strGetSO, standortParams);
                if (tempTable.Rows.Count > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                myEx.Data.Add("SQL", strGetSO);
                myEx.Data.Add("Parameter", standortParams);
                myEx.Data.Add("FeldID", FeldID);
                GarbeRaHandler ehException1 = new GarbeRaHandler();
                ehException1.Handle(myEx);
                return false;

            }
        }

        /// <summary>
        /// Recursive: a location is deletable when checkOnInventory finds no inventory at it and
        /// every child in Childs is deletable; the loop stops at the first child that is not.
        /// Because checkOnInventory deletes the links of items with status GELOESCHT before
        /// counting, a call to Deletable changes data for each location it visits.
        /// </summary>
        public bool Deletable(Standort pStandort)
        {
            bool isDeletable = true;
            if (checkOnInventory(pStandort))
            {
                isDeletable = false;
            }
            if (isDeletable)
            {
                if (pStandort.Childs.Count > 0)
                {

                    foreach (Standort s in pStandort.Childs.Values)
                    {
                        if (!Deletable(s))
                        {
                            isDeletable = false;
                            break;
                        }
                    }

                }
            }

            return isDeletable;

        }
        /// <summary>
        /// Inventar wird mit Standorte gekoppelt, dh auch bei einer Ausmusterung bleibt der Inventargegenstand mit dem Standort verknüpft
        /// somit können wir unterscheiden ob der Standort unbenutzt ist
        /// </summary>
        /// <param name="pStandort"></param>
        /// <returns></returns>
        public bool checkOnInventory(Standort pStandort)
        {
            // Two steps whose order matters. First, every TBL_INVENTAR_STANDORTE row of an item
            // that is linked here and whose status has CodeFlag 'GELOESCHT' is deleted, at all
            // locations of that item and not only this one; then the remaining links at this
            // location are counted. Example: three items linked here, one GELOESCHT, gives a count
            // of 2 and true; with all three GELOESCHT the count is 0 and the result is false.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            int standortID = pStandort.ID;
            standortParams.Add("@STANDORTID", standortID, SqlDbType.Int);
            string strRemoveAusgemusterteInventarTempSql = "DELETE FROM TBL_INVENTAR_STANDORTE where InventarID in (SELECT ID Status FROM TBL_INVENTAR WHERE (ID IN (SELECT InventarID FROM TBL_INVENTAR_STANDORTE WHERE (StandortID = @STANDORTID))) AND (Status = (SELECT TOP (1) ID FROM TBL_STATUS WHERE (CodeFlag = 'GELOESCHT'))))";
            dal.sendStatement(strRemoveAusgemusterteInventarTempSql, standortParams);

            // The SQL variable is reused for the count query, so an error report carries this
            // second statement.
            strRemoveAusgemusterteInventarTempSql = "SELECT COUNT (INVENTARID) FROM TBL_INVENTAR_STANDORTE WHERE STANDORTID = @STANDORTID";
            standortParams.Add("@STANDORTID", standortID, SqlDbType.Int);

            String countOnStandort = dal.getScalar(strRemoveAusgemusterteInventarTempSql, standortParams);
            // An empty scalar string yields false; a value that does not parse is reported at
            // Level3 and also yields false.
            if (countOnStandort.Length > 0)
            {
                try
                {
                    int count = Convert.ToInt32(countOnStandort);
                    if (count > 0)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level3, ex);
                    myEx.Data.Add("SQL", strRemoveAusgemusterteInventarTempSql);
                    myEx.Data.Add("Parameter", standortParams);
                    if(pStandort != null)
                        myEx.Data.Add("StandortID" , pStandort.ID);
                    GarbeRaHandler ehException1 = new GarbeRaHandler();
                    ehException1.Handle(myEx);
                    return false;

                }
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// Counts TBL_Objekte rows that point to the location, and more than zero gives true. An
        /// empty result gives false, and so does a parse error, after a Level1 report.
        /// </summary>
        public bool checkOnObjekte(Int32 pStandortID)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            int standortID = pStandortID;
            standortParams.Add("@STANDORTID", standortID, SqlDbType.Int);
            string strRemoveAusgemusterteInventarTempSql = "SELECT COUNT (StandortID) FROM TBL_Objekte WHERE STANDORTID = @STANDORTID";

            String countOnStandort = dal.getScalar(strRemoveAusgemusterteInventarTempSql, standortParams);
            if (countOnStandort.Length > 0)
            {
                try
                {
                    int count = Convert.ToInt32(countOnStandort);
                    if (count > 0)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    myEx.Data.Add("SQL", strRemoveAusgemusterteInventarTempSql);
                    myEx.Data.Add("Parameter", standortParams);
                    myEx.Data.Add("StandortID", pStandortID);
                    GarbeRaHandler ehException1 = new GarbeRaHandler();
                    ehException1.Handle(myEx);
                    return false;

                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes all object rows linked to the location; a failure is reported at Level3 with
        /// SQL, parameters and ID attached instead of being rethrown here.
        /// </summary>
        public void removeObjekt(Int32 pStandortID)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            string removeObjekt = "Delete from TBL_Objekte where StandortID = @STANDORTID";
            try
            {
                standortParams.Add("@STANDORTID", pStandortID, SqlDbType.Int);
                dal.sendStatement(removeObjekt, standortParams);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level3, ex);
                myEx.Data.Add("SQL", removeObjekt);
                myEx.Data.Add("Parameter", standortParams);
                myEx.Data.Add("StandortID", pStandortID);
                GarbeRaHandler ehException1 = new GarbeRaHandler();
                ehException1.Handle(myEx);
            }
        }

        /// <summary>
        /// True if the location or any loaded descendant has an object, checked with one COUNT
        /// query per node and stopping at the first hit.
        /// </summary>
        public bool checkOnObjekteWithChildren(Standort pStandort)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            bool hasObject = false;
            if (checkOnObjekte(pStandort.ID))
            {
                hasObject = true;
            }
            if (!hasObject)
            {
                if (pStandort.Childs.Count > 0)
                {

                    foreach (Standort s in pStandort.Childs.Values)
                    {
                        if (checkOnObjekteWithChildren(s))
                        {
                            hasObject = true;
                            break;
                        }
                    }

                }
            }

            return hasObject;

        }
        /// <summary>
        /// Single-node form of checkOnObjekteWithChildren; children are not checked.
        /// </summary>
        public bool checkOnObjekt(Standort pStandort)
        {
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            bool hasObject = false;
            if (checkOnObjekte(pStandort.ID))
            {
                hasObject = true;
            }
            return hasObject;
        }

        /// <summary>
        /// Prüft den Code ob er schon einmal für genau diese angewendet worden ist
        /// </summary>
        /// <param name="pTypID"></param>
        /// <param name="pFeldID"></param>
        /// <param name="pCode"></param>
        /// <returns></returns>
        public bool checkCode(Int32 pTypID, Int32 pFeldID, String pCode,int? pParentID, int? IDToSupress)
        {
            // Returns true when another location already uses the code with the same type, field
            // and parent. The null-safe parent test makes two roots, both with ParentID NULL,
            // compare as equal, which a plain equals test would not. Example: renaming location 42
            // under parent 7 to "A1" passes pParentID 7 and IDToSupress 42; the count is 0 unless
            // a sibling other than 42 already has "A1".
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            string strCheckCode = "SELECT COUNT(ID) FROM TBL_STANDORTE WHERE TYPID = @TYPID AND FELDID = @FELDID AND CODE = @CODE AND (ParentID = @ParentID OR (ParentID IS NULL AND @ParentID IS NULL)) AND (@IDToSupress IS NULL OR ID <> @IDToSupress)";
            standortParams.Add("@TYPID", pTypID, SqlDbType.Int);
            standortParams.Add("@FELDID", pFeldID, SqlDbType.Int);
            standortParams.Add("@CODE", pCode, SqlDbType.VarChar);
            if (pParentID.HasValue)
                standortParams.Add("@ParentID", pParentID, SqlDbType.Int);
            else
                standortParams.Add("@ParentID", System.DBNull.Value, SqlDbType.Int);
            if(IDToSupress.HasValue)
                standortParams.Add("@IDToSupress", IDToSupress, SqlDbType.Int);
            else
            standortParams.Add("@IDToSupress", System.DBNull.Value, SqlDbType.Int);


            // The variant that allows null parameters is called because @ParentID and @IDToSupress
            // may carry DBNull.
            string checkCode = dal.getScalarAllowNullParams(strCheckCode, standortParams);
            if (checkCode.Length > 0)
            {
                try
                {
                    int count = Convert.ToInt32(checkCode);
                    if (count > 0)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    myEx.Data.Add("SQL", strCheckCode);
                    myEx.Data.Add("Parameter", standortParams);
                    myEx.Data.Add("TypeID", pTypID);
                    myEx.Data.Add("FeldDefID", pFeldID);
                    if(pCode != null)
                        myEx.Data.Add("CODE", pCode);
                    myEx.Data.Add("ParentID", pParentID);
                    GarbeRaHandler ehException1 = new GarbeRaHandler();
                    ehException1.Handle(myEx);
                    return false;

                }
            }
            else
            {
                return false;
            }
        }
      

        /// <summary>
        /// Holt den Max(LastChanged) Timestamp aus der TBL_Standorte, 
        /// Wird für den UpdateProzess verwendet
        /// </summary>
        public String GetStandorteTimeStamp()
        {
            // Reads the newest LastChanged value as a byte array and joins the decimal text of its
            // first eight bytes with no separator; for example bytes 0,0,0,0,0,1,2,255 give
            // "0000012255". A table without rows gives an empty string, and the cast expects a
            // byte array of at least eight bytes.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            string strcheckTimeStamp = "SELECT TOP 1 LastChanged FROM TBL_STANDORTE ORDER BY LastChanged DESC";
            object timeStam = dal.getScalarObject(strcheckTimeStamp, standortParams);
            if (timeStam != null)
            {
                byte[] b = (byte[])timeStam;
                return b[0].ToString() + b[1].ToString() + b[2].ToString() + b[3].ToString() + b[4].ToString() + b[5].ToString() + b[6].ToString() + b[7].ToString();
            }
            else
            {
                return "";
            }
            
        }

        /// <summary>
        /// Prüft ob die Kombination aus Typ und Feld bereits von einem Standort verwendet wird
        /// </summary>
        /// <param name="pFeldID"></param>
        /// <param name="pTypID"></param>
        /// <returns></returns>
        public bool CheckStandortDefinition(Int32 pFeldID, Int32 pTypID)
        {
            // True when any location uses this type and field together. An empty result gives
            // false, and so does a parse error, after a Level1 report.
            DataAccessParameterCollection standortParams = new DataAccessParameterCollection();
            string strCheckDef = "SELECT COUNT(ID) FROM TBL_STANDORTE WHERE TYPID = @TYPID AND FELDID = @FELDID";
            standortParams.Add("@TYPID", pTypID, SqlDbType.Int);
            standortParams.Add("@FELDID", pFeldID, SqlDbType.Int);

            string checkCode = dal.getScalar(strCheckDef, standortParams);
            if (checkCode.Length > 0)
            {
                try
                {
                    int count = Convert.ToInt32(checkCode);
                    if (count > 0)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    myEx.Data.Add("SQL", strCheckDef);
                    myEx.Data.Add("Parameter", standortParams);
                    myEx.Data.Add("TypeID", pTypID);
                    myEx.Data.Add("FeldDefID", pFeldID);
                    GarbeRaHandler ehException1 = new GarbeRaHandler();
                    ehException1.Handle(myEx);
                    return false;

                }
            }
            else
            {
                return false;
            }
        }

        
        /// <summary>
        /// Returns the rows of the table-valued function hudiv_fnGetAllUnterstandorte for the
        /// parent ID as an untyped DataTable; the walk down the tree happens in the database, not
        /// through the in-memory Childs.
        /// </summary>
        public DataTable GetStandortRekursiv(int pParentID)
        {
            DataAccessParameterCollection pParam = new DataAccessParameterCollection();
            string strSql = @" Select * from dbo.hudiv_fnGetAllUnterstandorte(@ParentSoId) ";
            pParam.Add("@ParentSoId", pParentID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(strSql, pParam);
            return dt;

        }

        /// <summary>
        /// Führt 2 Standorte zusammen.
        /// Die Logik liegt in der StoreProc
        /// </summary>
        /// <param name="pStandortID_quelle"></param>
        /// <param name="pStandortID_ziel"></param>
        public void StandorteZusammenfuehren(Standort pStandortID_quelle, Standort pStandortID_ziel, int BenutzerID)
        {
            // Does nothing unless both locations are given. The merge itself runs in the stored
            // procedure hudiv_Standorte_Zusammenfuehren with BenutzerID passed along, and the
            // in-memory Standort objects, including the source's Childs, are not changed here.
            if (pStandortID_quelle != null && pStandortID_ziel != null)
            {
                DataAccessParameterCollection pParam = new DataAccessParameterCollection();
                pParam.Add("@StandortID_quelle", pStandortID_quelle.ID, SqlDbType.Int);
                pParam.Add("@StandortID_ziel", pStandortID_ziel.ID, SqlDbType.Int);
                pParam.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

                int affectedArticles = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_Standorte_Zusammenfuehren", pParam));
            }
        }
        
    }
}
