/*
 * Loads and caches one user's permissions, and grants new permissions in the database through the
 * data access object passed in. The constructor and refreshRights rebuild two lists of every known
 * right type and right code key. They also rebuild a dictionary mapping each type key to the
 * user's (object ID, right code) pairs, read from one joined query whose result sits in
 * Global.dtBerechtigungen during a refresh. hasObjectRight, hasInventarRight and both getObjectIDs
 * methods answer only from this cache, while setObjectRight writes grant rows and then refreshes.
 * Every public method except isCodeKeyExisting locks the instance, and unknown keys are reported
 * to GarbeRaHandler instead of being thrown.
 */
using System;
using System.Collections.Generic;
using ZenraVo.DAL;
using System.Data;
using GarbeRa;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Holds one user's permission cache; it is filled in the constructor and stays stale after
    /// database changes until refreshRights runs again.
    /// </summary>
    public class Rights
    {
        private DataAccessSQLClient oHuDDAL;
        private Benutzer oElnoNoBenutzer;

        /// <summary>
        /// Every CodeKey from TBL_RECHTETYPEN, not filtered by user; the public methods use it to
        /// reject unknown type keys.
        /// </summary>
        private List<string> lRightTypeCodeKeys = new List<string>();
        /// <summary>
        /// Every CodeKey from TBL_RECHTE, not filtered by user; hasObjectRight and the getObjectIDs
        /// methods use it to reject unknown right keys.
        /// </summary>
        private List<string> lRightCodeKeys = new List<string>();
        /// <summary>
        /// Maps each type key to the (object ID, right code) pairs granted to this user; a type the
        /// user has nothing for maps to an empty collection, not a missing entry.
        /// </summary>
        private RightTypeDictionary rtDict = new RightTypeDictionary();
        /// <summary>
        /// Static, because Global.dtBerechtigungen is shared by all instances, so two instances
        /// refreshing at once must not interleave clearing and reloading it.
        /// </summary>
        private static readonly object oBerechtigungenLock = new object();

        public Rights(Benutzer oElnoNoBenutzer, DataAccessSQLClient oHuDDAL)
        {
            this.oHuDDAL = oHuDDAL;
            this.oElnoNoBenutzer = oElnoNoBenutzer;
            // The cache must be filled before any check method is called, so the constructor
            // refreshes at once and needs a working data access object.
            refreshRights();
        }

        /// <summary>
        /// Lädt die Rechte des Benutzers erneut 
        /// </summary>
        public void refreshRights()
        {
            // The instance lock is taken first, then the static one. Monitor locks are reentrant,
            // so setObjectRight can call this while already holding the instance lock.
            lock (this)
            lock (oBerechtigungenLock)
            {
                // Clearing the shared table forces the first createRightCollection call below to
                // re-run the join for this user instead of reusing rows left by another user or an
                // earlier refresh.
                Global.dtBerechtigungen = null;
                getRightTypeCodeKeys();
                getRightCodeKeys();
                // Must run after getRightTypeCodeKeys, because it builds one dictionary entry per
                // type key in that list.
                createRightTypeDictionary();
            }
        }

        /// <summary>
        /// Fragt die RechteTypCodeKeys ab und speichert diese in einer Liste
        /// </summary>
        private void getRightTypeCodeKeys()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // The list is cleared before reloading, so a key deleted from the table disappears
            // from the cache on refresh.
            lRightTypeCodeKeys.Clear();
            string strSQL = "SELECT * FROM TBL_RECHTETYPEN";
            DataTable dtRightTypes = oHuDDAL.getDataTable(strSQL, param);
            foreach (DataRow dr in dtRightTypes.Rows)
            {
                string strCodeKey = dr["CodeKey"].ToString();
                lRightTypeCodeKeys.Add(strCodeKey);
            }
        }

        /// <summary>
        /// Fragt die RechteCodeKeys ab und speichert diese in einer Liste
        /// </summary>
        private void getRightCodeKeys()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            lRightCodeKeys.Clear();
            string strSQL = "SELECT * FROM TBL_RECHTE";
            DataTable dtRights = oHuDDAL.getDataTable(strSQL, param);
            foreach (DataRow dr in dtRights.Rows)
            {
                string strCodeKey = dr["CodeKey"].ToString();
                lRightCodeKeys.Add(strCodeKey);
            }
        }

        /// <summary>
        /// Erzeugt ein RightTypeDictionary welches für jeden RechteTypCodeKey eine RightCollection
        /// enthällt.
        /// </summary>
        private void createRightTypeDictionary()
        {
            // Add on the underlying Hashtable throws on a duplicate key, so each CodeKey in
            // TBL_RECHTETYPEN must be unique for the refresh to finish.
            rtDict.Clear();
            foreach (string rightTypeCodeKey in lRightTypeCodeKeys)
            {
                RightCollection rc = createRightCollection(rightTypeCodeKey);
                rtDict.Add(rightTypeCodeKey, rc);
            }
        }

        /// <summary>
        /// Erstellt eine RightCollection welches die Rechte für einen speziellen RechteTypCodeKey enthält
        /// </summary>
        private RightCollection createRightCollection(string strRightTypeCodeKey)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            RightCollection rc = new RightCollection();

            // Only the first call in a refresh runs the join, and later calls for the other type
            // keys filter the same cached rows.
            if (Global.dtBerechtigungen == null)
            {
                // Walks the chain from user to groups, group permissions, permissions, rights and
                // right types, and keeps only active groups. DISTINCT ensures that a right reached
                // through two groups yields one row.
                string strSQL = "SELECT DISTINCT TBL_RECHTE.CodeKey, TBL_BERECHTIGUNGEN.ObjektID, TBL_RECHTETYPEN.CodeKey AS RechteTypCode FROM TBL_GRUPPEN_BERECHTIGUNGEN INNER JOIN TBL_BERECHTIGUNGEN ON TBL_GRUPPEN_BERECHTIGUNGEN.BerechtigungsID = TBL_BERECHTIGUNGEN.ID INNER JOIN TBL_BENUTZER INNER JOIN TBL_BENUTZER_GRUPPEN ON TBL_BENUTZER.ID = TBL_BENUTZER_GRUPPEN.BenutzerID INNER JOIN TBL_GRUPPEN ON dbo.TBL_BENUTZER_GRUPPEN.GruppenID = TBL_GRUPPEN.ID ON  TBL_GRUPPEN_BERECHTIGUNGEN.GruppenID = TBL_GRUPPEN.ID INNER JOIN TBL_RECHTE ON TBL_BERECHTIGUNGEN.RechteID = TBL_RECHTE.ID INNER JOIN TBL_RECHTETYPEN ON TBL_BERECHTIGUNGEN.RechteTypID = TBL_RECHTETYPEN.ID WHERE TBL_BENUTZER.ID = @BENUTZERID AND (TBL_GRUPPEN.Aktiv = 1) ";
                param.Add("@BENUTZERID", oElnoNoBenutzer.ID, SqlDbType.Int);
                Global.dtBerechtigungen = oHuDDAL.getDataTable(strSQL, param);
            }
            DataRow[] drSel;
            
            // DataTable.Select uses its own filter syntax, so apostrophes are doubled; a key O'X
            // becomes the literal 'O''X'.
            drSel = Global.dtBerechtigungen.Select("RechteTypCode = '" + strRightTypeCodeKey.Replace("'", "''") + "'");
            foreach (DataRow dr in drSel)
            {
                RightType rt = new RightType();
                // Object IDs are trimmed when loaded, so a stored "12 " matches a lookup for "12".
                rt.ObjectID = dr["ObjektID"].ToString().Trim();
                rt.RightCodeKey = dr["CodeKey"].ToString();
                rc.Add(rt);
            }
            return rc;
        }

        /// <summary>
        /// Zuweisung von einem Objekt Berechtigung
        /// </summary>
        public bool setObjectRight(string strRightTypeCodeKey, string strRightCodeKey, string strObjectID)
        {
            lock (this)
            {
                return this.setObjectRight(strRightTypeCodeKey, strRightCodeKey, strObjectID, 0);
            }
        }

        /// <summary>
        /// Weist einem Objekt alle verfügbaren Rechte eines bestimmten Rechte Typs zu
        /// </summary>
        public bool setObjectRight(string strRightTypeCodeKey, string strObjectID)
        {
            lock (this)
            {
                return this.setObjectRight(strRightTypeCodeKey, "", strObjectID, 0);
            }
        }

        /// <summary>
        /// ermittelt alle Rechte für einen bestimmtenRechte Typ (z.B. alle Rechte für Menu Rechte)
        /// </summary>
        private DataTable getRightsByRightTypeCodeKey(string strRightTypeCodeKey)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string strSQL = "SELECT TBL_RECHTE.ID, TBL_RECHTE.Name FROM TBL_RECHTE INNER JOIN TBL_RECHTETYPEN_RECHTE ON TBL_RECHTE.ID = TBL_RECHTETYPEN_RECHTE.RechteID INNER JOIN TBL_RECHTETYPEN ON TBL_RECHTETYPEN_RECHTE.RechteTypID = TBL_RECHTETYPEN.ID WHERE TBL_RECHTETYPEN.CodeKey = @RIGHTTYPECODEKEY";
            param.Add("@RIGHTTYPECODEKEY", strRightTypeCodeKey, SqlDbType.VarChar);
            DataTable dtRights = oHuDDAL.getDataTable(strSQL, param);
            return dtRights;
        }

        /// <summary>
        /// Erzeugt die Parameter für RechteTypCodeKey, RechteCodeKey und ObjektID
        /// </summary>
        private DataAccessParameterCollection createParameters(string strRightTypeCodeKey, string strRightCodeKey, string strObjectID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@RIGHTTYPECODEKEY", strRightTypeCodeKey ?? "", SqlDbType.VarChar);
            param.Add("@RIGHTCODEKEY", strRightCodeKey ?? "", SqlDbType.VarChar);
            param.Add("@OBJECTID", strObjectID ?? "", SqlDbType.VarChar);
            return param;
        }

        /// <summary>
        /// Erzeugt eine Berechtigung bestehend aus RechteTypID, RechteID und BerechtigungsObjektID
        /// </summary>
        public bool setObjectRight(string strRightTypeCodeKey, string strRightCodeKey, string strObjectID, int iGroupID)
        {
            lock (this)
            {
                DataAccessParameterCollection param = new DataAccessParameterCollection();
                // The type key must have been known at the last refresh, so a type added to the
                // database since then is rejected until refreshRights runs.
                if (lRightTypeCodeKeys.Contains(strRightTypeCodeKey) && (rtDict.Contains(strRightTypeCodeKey)))
                {
                    // An empty right key means every right of the type; for example, a type with
                    // three rights creates or reuses three permission rows and links each one.
                    if (strRightCodeKey.Equals(""))
                    {
                        DataTable dtRightCodes = this.getRightsByRightTypeCodeKey(strRightTypeCodeKey);

                        foreach (DataRow drCodes in dtRightCodes.Rows)
                        {
                            string strRightCodeID = drCodes["ID"].ToString();

                            string strSQL;

                            strSQL = "SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = @RIGHTTYPECODEKEY";
                            string strRightTypeCodeID = oHuDDAL.getScalar(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));

                            // Looks up the permission row first, so each (type, object, right)
                            // combination gets a single row and is reused across grants.
                            strSQL = "SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID=" + strRightTypeCodeID + " AND ObjektID=@OBJECTID AND RechteID=" + strRightCodeID;
                            string strBerechtigungsID = oHuDDAL.getScalar(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));
                            if (strBerechtigungsID == null)
                            {
                                strSQL = "INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID,RechteID,ObjektID) VALUES (" + strRightTypeCodeID + "," + strRightCodeID + ",@OBJECTID)";
                                oHuDDAL.sendStatement(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));
                                // The row is read back after the insert to get its ID for the
                                // group link.
                                strSQL = "SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID=" + strRightTypeCodeID + " AND ObjektID=@OBJECTID AND RechteID=" + strRightCodeID;
                                strBerechtigungsID = oHuDDAL.getScalar(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));
                            }
                            // Group ID 0 links the permission to every row in TBL_GRUPPEN,
                            // including inactive groups; the group link is inserted without
                            // checking for an existing one.
                            if (iGroupID == 0)
                            {
                                string strSQLGruppen = "SELECT * FROM TBL_GRUPPEN";
                                DataTable dt = oHuDDAL.getDataTable(strSQLGruppen, param);
                                foreach (DataRow dr in dt.Rows)
                                {
                                    int id = Convert.ToInt32(dr["ID"].ToString());
                                    strSQL = "INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID,BerechtigungsID) VALUES (" + id.ToString() + "," + strBerechtigungsID + ")";
                                    oHuDDAL.sendStatement(strSQL, param);
                                }
                            }
                            else
                            {
                                strSQL = "INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID,BerechtigungsID) VALUES (" + iGroupID.ToString() + "," + strBerechtigungsID + ")";
                                oHuDDAL.sendStatement(strSQL, param);
                            }
                        }
                    }
                    else
                    {
                        string strSQL;
                        strSQL = "SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = @RIGHTTYPECODEKEY";
                        string strRightTypeCodeID = oHuDDAL.getScalar(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));

                        strSQL = "SELECT ID FROM TBL_RECHTE WHERE CodeKey = @RIGHTCODEKEY";
                        string strRightCodeID = oHuDDAL.getScalar(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));
                        // A right key missing from TBL_RECHTE stops the grant before anything is
                        // written, and no refresh follows.
                        if (strRightCodeID == null) return false;

                        strSQL = "SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID=" + strRightTypeCodeID + " AND ObjektID=@OBJECTID AND RechteID=" + strRightCodeID;
                        string strBerechtigungsID = oHuDDAL.getScalar(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));
                        if (strBerechtigungsID == null)
                        {
                            strSQL = "INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID,RechteID,ObjektID) VALUES (" + strRightTypeCodeID + "," + strRightCodeID + ",@OBJECTID)";
                            oHuDDAL.sendStatement(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));
                            strSQL = "SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID=" + strRightTypeCodeID + " AND ObjektID=@OBJECTID AND RechteID=" + strRightCodeID;
                            strBerechtigungsID = oHuDDAL.getScalar(strSQL, createParameters(strRightTypeCodeKey, strRightCodeKey, strObjectID));
                        }
                        // Same group rule as the all-rights branch: 0 means every group, any other
                        // value means that group only.
                        if (iGroupID == 0)
                        {
                            string strSQLGruppen = "SELECT * FROM TBL_GRUPPEN";
                            DataTable dt = oHuDDAL.getDataTable(strSQLGruppen, param);
                            foreach (DataRow dr in dt.Rows)
                            {
                                int id = Convert.ToInt32(dr["ID"].ToString());
                                strSQL = "INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID,BerechtigungsID) VALUES (" + id.ToString() + "," + strBerechtigungsID + ")";
                                oHuDDAL.sendStatement(strSQL, param);
                            }
                        }
                        else
                        {
                            strSQL = "INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID,BerechtigungsID) VALUES (" + iGroupID.ToString() + "," + strBerechtigungsID + ")";
                            oHuDDAL.sendStatement(strSQL, param);
                        }
                    }
                }
                else
                {
                    // An unknown type key writes nothing; the arguments are attached to the
                    // GarbeRa for the handler, and the method returns false.
                    GarbeRaHandler hdeh = new GarbeRaHandler();
                    GarbeRa.GarbeRa hde = new GarbeRa.GarbeRa("Fehler bei der Parameteruebergabe!", GarbeRa.GarbeRaLevel.ERROR, null);
                    if (strRightTypeCodeKey != null) hde.Data.Add("strRightTypeCodeKey", strRightTypeCodeKey);
                    if (strRightCodeKey != null) hde.Data.Add("strRightCodeKey", strRightCodeKey);
                    if (strObjectID != null) hde.Data.Add("strObjectID", strObjectID);
                    hde.Data.Add("iGroupID", iGroupID);
                    hdeh.Handle(hde);
                    return false;
                }
                // Refreshes so the cache shows the new grants; the instance lock is still held,
                // which works because the lock is reentrant.
                refreshRights();
                return true;
            }
        }
        
        
        /// <summary>
        /// Answers from the cache only: true when the user holds exactly this right code on exactly
        /// this object ID within the type, compared case-sensitively.
        /// </summary>
        public bool hasObjectRight(string strRightTypeCodeKey, string strRightCodeKey, string strObjectID)
        {
            lock (this)
            {
                // Both keys must have been known at the last refresh, otherwise the arguments are
                // reported and false is returned, just as when the right is absent.
                if (lRightTypeCodeKeys.Contains(strRightTypeCodeKey) && lRightCodeKeys.Contains(strRightCodeKey) && rtDict.Contains(strRightTypeCodeKey))
                {
                    RightCollection rc = rtDict[strRightTypeCodeKey];
                    foreach (RightType rt in rc)
                    {
                        string strObjID = rt.ObjectID;
                        string strCodeKey = rt.RightCodeKey;
                        if (strObjID.Equals(strObjectID) && strCodeKey.Equals(strRightCodeKey))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    GarbeRaHandler hdeh = new GarbeRaHandler();
                    GarbeRa.GarbeRa hde = new GarbeRa.GarbeRa("Fehler bei der Parameteruebergabe. RechteTypCodeKey und RechteCodeKey ueberpruefen!", GarbeRa.GarbeRaLevel.ERROR, null);
                    if (strRightTypeCodeKey != null) hde.Data.Add("strRightTypeCodeKey", strRightTypeCodeKey);
                    if (strRightCodeKey != null) hde.Data.Add("strRightCodeKey", strRightCodeKey);
                    if (strObjectID != null) hde.Data.Add("strObjectID", strObjectID);
                    hdeh.Handle(hde);
                    return false;
                }
            }
        }

        /// <summary>
        /// Requires the "open" right on the department and the product group. The cost centre is
        /// checked only when one is set, so an item without one passes on the first two checks
        /// alone.
        /// </summary>
        public bool hasInventarRight(Inventar inventar)
        {
            // A null item returns false before locking; a null Abteilung or Warengruppe on a
            // non-null item is not checked here.
            if (inventar == null) return false;

            lock (this)
            {
                bool bResult = true;

                if (hasObjectRight("ZenraVo.BLL.Abteilung", "open", inventar.Abteilung.ID.ToString()))
                {
                    if (hasObjectRight("ZenraVo.BLL.Warengruppe", "open", inventar.Warengruppe.ID.ToString()))
                    {
                        if (inventar.Kostenstelle != null)
                        {
                            if (hasObjectRight("ZenraVo.BLL.Kostenstelle", "open", inventar.Kostenstelle.ID.ToString()))
                            {
                                bResult = true;
                            }
                            else
                            {
                                bResult = false;
                            }
                        }
                        else
                        {
                            bResult = true;
                        }
                    }
                    else
                    {
                        bResult = false;
                    }
                }
                else
                {
                    bResult = false;
                }
                return bResult;
            }
        }

        /// <summary>
        /// Queries TBL_FUNKTIONALITAETEN directly on every call, uses neither the cache nor the
        /// instance lock, and is true when at least one row has this CodeKey.
        /// </summary>
        public bool isCodeKeyExisting(string pCodeKey)
        {
            DataAccessParameterCollection sqlparam = new DataAccessParameterCollection();
            int intCountResult = 0;

            try
            {
                string sql = "SELECT Count(CodeKey) FROM dbo.TBL_FUNKTIONALITAETEN where CodeKey = @CODEKEY";
                sqlparam.Add("@CODEKEY", pCodeKey, System.Data.SqlDbType.VarChar);
                

                // The count is read as text and parsed, and any exception from the query or the
                // conversion is passed to the handler; either path returns false.
                if (int.TryParse(oHuDDAL.getScalar(sql, sqlparam).ToString(), out intCountResult))
                {
                    return intCountResult > 0;
                }

                return false;
                
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa hde = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.ERROR, e);
                hde.Data.Add("Parameter", sqlparam);
                hde.Data.Add("CodeKey", pCodeKey);
                
                GarbeRa.GarbeRaHandler hdeh = new GarbeRa.GarbeRaHandler();
                hdeh.Handle(hde);

                return false;
            }
        }

        /// <summary>
        /// Whether the right type code key was loaded at the last refresh; answers from the cache only.
        /// </summary>
        public bool isRightTypeCodeKeyExisting(string strRightTypeCodeKey)
        {
            lock (this)
            {
                return lRightTypeCodeKeys.Contains(strRightTypeCodeKey);
            }
        }

        /// <summary>
        /// Returns, in cache order, the object IDs on which the user holds this right code within
        /// the type. If either key is unknown, the call is reported and the list is empty.
        /// </summary>
        public List<string> getObjectIDs(string strRightTypeCodeKey, string strRightCodeKey)
        {
            lock (this)
            {
                List<string> lObjIDs = new List<string>();

                if (lRightTypeCodeKeys.Contains(strRightTypeCodeKey) && lRightCodeKeys.Contains(strRightCodeKey) && rtDict.Contains(strRightTypeCodeKey))
                {
                    RightCollection rc = rtDict[strRightTypeCodeKey];

                    // The indexer returns null for a missing key; the Contains check above means
                    // the key is present, and this check guards only a stored null.
                    if (rc != null)
                    {
                        foreach (RightType rt in rc)
                        {
                            string strObjID = rt.ObjectID;
                            string strCodeKey = rt.RightCodeKey;
                            if (strCodeKey.Equals(strRightCodeKey))
                            {
                                lObjIDs.Add(strObjID);
                            }
                        }
                    }
                }
                else
                {
                    GarbeRaHandler hdeh = new GarbeRaHandler();
                    GarbeRa.GarbeRa hde = new GarbeRa.GarbeRa("Fehler bei der Parameteruebergabe. RechteTypCodeKey und RechteCodeKey ueberpruefen!", GarbeRa.GarbeRaLevel.ERROR, null);
                    if (strRightTypeCodeKey != null) hde.Data.Add("strRightTypeCodeKey", strRightTypeCodeKey);
                    if (strRightCodeKey != null) hde.Data.Add("strRightCodeKey", strRightCodeKey);
                    hdeh.Handle(hde);
                }
                return lObjIDs;
            }
        }

        /// <summary>
        /// Same as getObjectIDs, but every object ID is converted to int.
        /// </summary>
        public List<int> getObjectIDsAsInt(string strRightTypeCodeKey, string strRightCodeKey)
        {
            lock (this)
            {
                List<int> lObjIDs = new List<int>();

                if (lRightTypeCodeKeys.Contains(strRightTypeCodeKey) && lRightCodeKeys.Contains(strRightCodeKey) && rtDict.Contains(strRightTypeCodeKey))
                {
                    RightCollection rc = rtDict[strRightTypeCodeKey];

                    if (rc != null)
                    {
                        foreach (RightType rt in rc)
                        {
                            // The conversion runs before the right code is compared, so every
                            // object ID stored under the type must be numeric, not only the ones
                            // returned.
                            int intObjID = Convert.ToInt32(rt.ObjectID);
                            string strCodeKey = rt.RightCodeKey;
                            if (strCodeKey.Equals(strRightCodeKey))
                            {
                                lObjIDs.Add(intObjID);
                            }
                        }
                    }
                }
                else
                {
                    GarbeRaHandler hdeh = new GarbeRaHandler();
                    GarbeRa.GarbeRa hde = new GarbeRa.GarbeRa("Fehler bei der Parameteruebergabe. RechteTypCodeKey und RechteCodeKey ueberpruefen!", GarbeRa.GarbeRaLevel.ERROR, null);
                    if (strRightTypeCodeKey != null) hde.Data.Add("strRightTypeCodeKey", strRightTypeCodeKey);
                    if (strRightCodeKey != null) hde.Data.Add("strRightCodeKey", strRightCodeKey);
                    hdeh.Handle(hde);
                }
                return lObjIDs;
            }
        }
    }   // END class Rights

    /// <summary>
    /// One cached grant: an object ID paired with a right code key; both are empty strings by
    /// default.
    /// </summary>
    public class RightType
    {
        private string strObjectID = "";
        private string strRightCodeKey = "";

        public RightType(string objectID, string rightCodeKey)
        {
            this.strObjectID = objectID;
            this.strRightCodeKey = rightCodeKey;
        }

        public RightType()
        {
        }

        public string ObjectID
        {
            set { strObjectID = value; }
            get { return strObjectID; }
        }
        public string RightCodeKey
        {
            set { strRightCodeKey = value; }
            get { return strRightCodeKey; }
        }

    }

    /// <summary>
    /// Typed list of RightType over CollectionBase. Contains and Remove compare by reference,
    /// because RightType does not override Equals.
    /// </summary>
    public class RightCollection : System.Collections.CollectionBase
    {
        public RightType this[int index]
        {
            get { return (RightType)List[index]; }
            set { List[index] = value; }
        }

        public bool Contains(RightType rightType)
        {
            return List.Contains(rightType);
        }

        public void Add(RightType rightType)
        {
            List.Add(rightType);
        }
        public void Remove(RightType rightType)
        {
            List.Remove(rightType);
        }
    }   // END class RightCollection

    /// <summary>
    /// Typed map from type key to RightCollection over DictionaryBase; the indexer returns null for
    /// an absent key, and Add throws when the key already exists.
    /// </summary>
    public class RightTypeDictionary : System.Collections.DictionaryBase
    {
        public RightCollection this[string righttypecodekey]
        {
            get { return (RightCollection)Dictionary[righttypecodekey]; }
            set { Dictionary[righttypecodekey] = value; }
        }

        public void Add(string righttypecodekey, RightCollection rightcollection)
        {
            Dictionary.Add(righttypecodekey, rightcollection);
        }

        public bool Contains(string righttypecodekey)
        {
            return Dictionary.Contains(righttypecodekey);
        }

        public System.Collections.ICollection RightTypeCodeKeys
        {
            get { return Dictionary.Keys; }
        }
    }   // END class RightTypeDictionary
}
