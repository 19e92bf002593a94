/*
 * Abstract model for assigning and booking material consumption to an Einsatz. It keeps the data
 * access client, plugin host, current Einsatz, lazily loaded tables and a list of views. Vehicle
 * information is loaded through EinsatzDB with EinsatzDetails.Id. Times, personnel and dynamic
 * data come from this class's own parameterised SQL, filtered by EinsatzDetails.EinsatzNo, so Id
 * and EinsatzNo must describe the same Einsatz. Material consumption, import data and every assign
 * or booking action are empty here. Subclasses fill them in using the protected
 * GetMaterialVerbrauch and GetPreisEinheit, and call NotifyObservers themselves, since nothing in
 * this class does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;
using MiroVex.Basis.Views;

namespace MiroVex.Basis.Models
{
     public abstract class VerbrauchDetailsModel : IVerbrauchDetailsModel
     {
         #region private Felder
         
         private DataAccessSQLClient _DAL;
         private ZenraVo.ITF.IPluginHost _Host;
         private string _name;

         /// <summary>
         /// Created in the constructor. Its Id and EinsatzNo are the keys for the queries.
         /// </summary>
         private MiroVex.BLL.Einsatz.Einsatz _einsatzDetails;

         /// <summary>
         /// Caches filled on first read. A null result, for example while DAL is unset, is not
         /// cached, so the next read queries again.
         /// </summary>
         private DataTable _fahrzeugInformationen;

         private DataTable _einsatzZeiten;
         private DataTable _einsatzPersonal;
         private DataTable _einsatzDynamischeDaten;
         
         /// <summary>
         /// The list accepts duplicates. Remove drops only the first match.
         /// </summary>
         private List<IVerbrauchDetailsView> _observerList = new List<IVerbrauchDetailsView>();
         
         #endregion

         #region Constructor

         public VerbrauchDetailsModel(string pName) 
         {
            _name = pName;
            _einsatzDetails = new MiroVex.BLL.Einsatz.Einsatz();
         }
         
         #endregion

         #region public Funktionen
         
         public DataAccessSQLClient DAL
         {
             get { return _DAL; }
             set { _DAL = value; }
         }

         public ZenraVo.ITF.IPluginHost Host
         {
             get { return _Host; }
             set { _Host = value; }
         }

         public string Name 
         {
             get { return _name; }
             set { _name = value; }
         }
         
         public MiroVex.BLL.Einsatz.Einsatz EinsatzDetails {
            get { return _einsatzDetails; }
            set { _einsatzDetails = value; }
         }
         
         /// <summary>
         /// Not virtual. Used as the name of the table returned by GetMaterialVerbrauch.
         /// </summary>
         public string DataTableNameMaterialVerbrauch {
             get { return "MaterialVerbrauch"; }
         }
         
         /// <summary>
         /// Returns null here. Subclasses build the consumption data set.
         /// </summary>
         public virtual DataSet MaterialVerbrauch {
             get { return null; }
         }
         
         public virtual DataTable MaterialVerbrauchParentTable 
         {
            get { return null; }
         }
         
         /// <summary>
         /// Not virtual. Passed to EinsatzDB.GetFahrzeugInformation as the table name.
         /// </summary>
         public string DataTableNameKFZ {
             get { return "KFZ"; }
         }
         
         /// <summary>
         /// Keyed by EinsatzDetails.Id, while the three getters below use EinsatzNo.
         /// </summary>
         public virtual System.Data.DataTable FahrzeugInformationen {
            get
            {
                if (_fahrzeugInformationen == null)
                    _fahrzeugInformationen = GetFahrzeugInformation(EinsatzDetails.Id);
                
                return _fahrzeugInformationen;
            }
         }

         /// <summary>
         /// Filters by EinsatzNo through the SQL in GetEinsatzZeiten. Once loaded, the table is
         /// kept even if EinsatzDetails changes.
         /// </summary>
         public System.Data.DataTable EinsatzZeiten
         {
            get 
            {
                if(_einsatzZeiten == null)
                    _einsatzZeiten = GetEinsatzZeiten(EinsatzDetails.EinsatzNo);
                
                return _einsatzZeiten; 
            }
         }

         public System.Data.DataTable EinsatzPersonal
         {
             get 
             {
                if(_einsatzPersonal == null)
                    _einsatzPersonal = GetEinsatzPersonal(EinsatzDetails.EinsatzNo);
                
                return _einsatzPersonal; 
             }
         }

         public System.Data.DataTable DynamischeEinsatzdaten
         {
             get 
             {
                 if (_einsatzDynamischeDaten == null) 
                    _einsatzDynamischeDaten = GetDynamicEinsatzData(EinsatzDetails.EinsatzNo);
                 
                 return _einsatzDynamischeDaten;
             }
         }

        /// <summary>
        /// Returns null here, so there is no import table until a subclass supplies one.
        /// </summary>
        public virtual string DataTableNameImportdaten
        {
            get { return null; }
        }
        
        #endregion

        #region privateFunktionen

        /// <summary>
        /// Returns one row per time entry of each Fahrt of the Einsatz with this number, with the
        /// Fahrt's vehicle plate added. Because of the inner joins, a Fahrt without time entries
        /// adds no rows, and an unknown number gives an empty table.
        /// </summary>
        private DataTable GetEinsatzZeiten(string pEinsatzNummer) 
        {
            if (_DAL == null) return null;
            
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // The number is sent as a VarChar parameter instead of being written into the SQL
            // text.
            param.Add("@EINSATZNUMMER", pEinsatzNummer, System.Data.SqlDbType.VarChar);
            
            string commandText = string.Format(
                                    @"SELECT eTBL_FAHRT_ZEITEN.Id,
	                                           eTBL_FAHRT_ZEITEN.FahrtId,
	                                           eTBL_FAHRT_ZEITEN.FmsTyp,
	                                           eTBL_FAHRT_ZEITEN.Wert,
	                                           eTBL_FAHRTEN.KFZKennzeichen
                                        FROM eTBL_EINSAETZE
	                                        INNER JOIN eTBL_FAHRTEN ON eTBL_EINSAETZE.Id = eTBL_FAHRTEN.EinsatzId
	                                        INNER JOIN eTBL_FAHRT_ZEITEN ON eTBL_FAHRTEN.Id = eTBL_FAHRT_ZEITEN.FahrtId
                                        WHERE eTBL_EINSAETZE.EinsatzNummer = @EINSATZNUMMER");

            
            DataTable dt = new DataTable();
            dt = _DAL.getDataTable(commandText, param);
            // getDataTable may return null. The table is only renamed when it is not null, and
            // null is passed back to the caller.
            if (dt != null) 
                dt.TableName = "EinsatzZeiten";
            return dt;
        }

        /// <summary>
        /// One row per crew entry of each Fahrt of the Einsatz with this number. Inner joins skip
        /// Fahrten that have no crew.
        /// </summary>
        private DataTable GetEinsatzPersonal(string pEinsatzNummer) 
        {
            if (_DAL == null) return null;
            
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@EINSATZNUMMER", pEinsatzNummer, System.Data.SqlDbType.VarChar);
            
            string commandText = string.Format(
                                    @"SELECT eTBL_FAHRT_PERSONAL.Id,
	                                           eTBL_FAHRT_PERSONAL.FahrtId,
	                                           eTBL_FAHRT_PERSONAL.Nummer,
	                                           eTBL_FAHRT_PERSONAL.Funktion
                                        FROM eTBL_EINSAETZE
	                                        INNER JOIN eTBL_FAHRTEN ON eTBL_EINSAETZE.Id = eTBL_FAHRTEN.EinsatzId
	                                        INNER JOIN eTBL_FAHRT_PERSONAL ON eTBL_FAHRTEN.Id = eTBL_FAHRT_PERSONAL.FahrtId
                                        WHERE eTBL_EINSAETZE.EinsatzNummer = @EINSATZNUMMER");

            
            DataTable dt = new DataTable();
            dt = _DAL.getDataTable(commandText, param);
            if (dt != null)
                dt.TableName = "EinsatzPersonal";
            
            return dt;
        }        

        /// <summary>
        /// The data belongs to the Einsatz itself, not to a Fahrt, so only one join is needed. Each
        /// row carries a name and a value.
        /// </summary>
        private DataTable GetDynamicEinsatzData(string pEinsatzNummer) 
        {
            if (_DAL == null) return null;
            
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@EINSATZNUMMER", pEinsatzNummer, System.Data.SqlDbType.VarChar);

            string commandText = string.Format(
                                    @"SELECT eTBL_EINSATZ_DATEN.Id,
	                                           eTBL_EINSATZ_DATEN.Name,
	                                           eTBL_EINSATZ_DATEN.Wert
                                        FROM eTBL_EINSAETZE
                                            INNER JOIN eTBL_EINSATZ_DATEN ON eTBL_EINSAETZE.Id = eTBL_EINSATZ_DATEN.EinsatzId
                                        WHERE eTBL_EINSAETZE.EinsatzNummer = @EINSATZNUMMER");
            
            DataTable dt = new DataTable();
            dt = _DAL.getDataTable(commandText, param);
            if (dt != null) 
                dt.TableName = "DynamischeEinsatzDaten";
            
            return dt;
        }

        /// <summary>
        /// Returns null while DAL is unset, and FahrzeugInformationen then tries again on its next
        /// read.
        /// </summary>
        private System.Data.DataTable GetFahrzeugInformation(int pEinsatzId)
        {
            if (_DAL == null) return null;

            MiroVex.BLL.Einsatz.EinsatzDB einsatzDB = new MiroVex.BLL.Einsatz.EinsatzDB(_DAL);
            if (einsatzDB == null) return null;
            return einsatzDB.GetFahrzeugInformation(pEinsatzId, DataTableNameKFZ);
        }

        #endregion



        /// <summary>
        /// Empty here, like the assign and booking methods below. Subclasses override them.
        /// </summary>
        public virtual void Complete()
        {
        }

        public virtual void Zuweisen(int pFahrtId, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart)
        {
        }

        public virtual void ZuweisungLoeschen(int pDatensatzId)
        {
        }
        
        public virtual void VerbrauchHinzufuegen(int pFahrtId, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart)
        {
        }

        public virtual void VerbrauchLoeschen(int pDatensatzId)
        {
        }

        /// <summary>
        /// Looks up the PreisEinheit of the Warengruppe for the code flag and inventory item.
        /// Parsing uses the invariant culture with NumberStyles.Any, so "1,234.5" becomes 1234.5 on
        /// any machine. A database null becomes an empty string, TryParse fails, and the method
        /// returns null. An empty code flag also returns null, without a query.
        /// </summary>
        protected double? GetPreisEinheit(string pCodeFlag, int pInventarId)
        {
            if(_DAL == null || String.IsNullOrEmpty(pCodeFlag)) return null;

            MiroVex.BLL.Einsatz.EinsatzDB einsatzDB = new MiroVex.BLL.Einsatz.EinsatzDB(_DAL);
            object preisEinheit = einsatzDB.GetWarengruppenValue(pCodeFlag, "PreisEinheit", pInventarId);

            double result = 0;
            if (Double.TryParse(preisEinheit.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out result))
                return result;

            return null;
        }
        
        /// <summary>
        /// Not cached, so each call queries the database. The result has one row per consumption
        /// record of each Fahrt of the Einsatz, with the Fahrt id and plate, quantity, unit, unit
        /// price, consumption type and assignment data. The LEFT JOIN keeps records whose
        /// InventarId matches no inventory row, with null description and number. The location name
        /// comes from dbo.fnGetStandortName.
        /// </summary>
        protected DataTable GetMaterialVerbrauch(string pEinsatzNummer) 
        {
            if (_DAL == null) return null;
            
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@EINSATZNUMMER", pEinsatzNummer, System.Data.SqlDbType.VarChar);
            
            string commandText = string.Format(
                                    @"SELECT 
		                                eTBL_EINSAETZE.Id,
		                                eTBL_EINSAETZE.Einsatznummer,
		                                eTBL_EINSAETZE.Einsatzdatum,
                                        eTBL_FAHRTEN.Id as FahrtId,
	                                    eTBL_FAHRTEN.KFZKennzeichen,
				                        eTBL_FAHRTEN.FahrzeugId,
                                        eTBL_MATERIALVERBRAUCH.Id as MaterialVerbrauchId,
	                                    eTBL_MATERIALVERBRAUCH.InventarId,
	                                    TBL_INVENTAR.Bezeichnung as InventarBezeichnung,
                                        TBL_INVENTAR.Inventarnummer as InventarNummer,
				                        eTBL_MATERIALVERBRAUCH.StandortId,
				                        dbo.fnGetStandortName('', eTBL_MATERIALVERBRAUCH.StandortId) as StandortName,
	                                    eTBL_MATERIALVERBRAUCH.Menge as Verbrauchsmenge,
	                                    eTBL_MATERIALVERBRAUCH.Einheit,
				                        eTBL_MATERIALVERBRAUCH.PreisEinheit,
	                                    eTBL_MATERIALVERBRAUCH.Verbrauchsart,
				                        eTBL_MATERIALVERBRAUCH.ZugewiesenAm,
				                        eTBL_MATERIALVERBRAUCH.ZugewiesenVon
                                FROM
	                                eTBL_EINSAETZE 
		                                INNER JOIN eTBL_FAHRTEN ON eTBL_Einsaetze.Id = eTBL_FAHRTEN.EinsatzId
		                                INNER JOIN eTBL_MATERIALVERBRAUCH ON eTBL_FAHRTEN.Id = eTBL_MATERIALVERBRAUCH.FahrtId
		                                LEFT JOIN TBL_INVENTAR ON eTBL_MATERIALVERBRAUCH.InventarId = TBL_INVENTAR.Id
                                WHERE
                                        eTBL_EINSAETZE.EinsatzNummer = @EINSATZNUMMER");
            
            DataTable dt = new DataTable();
            dt = _DAL.getDataTable(commandText, param);
            // Renamed only when the query returned a table. Callers look it up by
            // DataTableNameMaterialVerbrauch.
            if (dt != null) 
                dt.TableName = DataTableNameMaterialVerbrauch;
            
            return dt;
        }

        #region Observer
            
        public void AddObserver(IVerbrauchDetailsView pView) 
        {
            _observerList.Add(pView);
        }

        public void RemoveObserver(IVerbrauchDetailsView pView) 
        {
            _observerList.Remove(pView);
        }

        /// <summary>
        /// Changing the list inside a view's Update throws InvalidOperationException during the
        /// foreach.
        /// </summary>
        public void NotifyObservers() 
        {
            foreach (IVerbrauchDetailsView view in _observerList) 
            {
                view.Update(this);
            }
        }
        #endregion
    }
}
