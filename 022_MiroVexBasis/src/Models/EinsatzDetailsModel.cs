/*
 * Abstract model for one Einsatz record. It holds the data access client and plugin host, which
 * are set from outside, the current Einsatz object, lazily loaded tables for vehicles, times,
 * personnel and dynamic data, and a list of registered views. Each table getter queries EinsatzDB
 * with EinsatzDetails.Id on first read and keeps the result. Nothing in this class clears those
 * caches, so replacing EinsatzDetails after a load leaves the old tables in place. DAL must be set
 * before any table is read. VerbrauchLoeschen deletes a booking and then calls NotifyObservers so
 * the views refresh.
 */
using System;
using System.Collections.Generic;
using ZenraVo.DAL;
using MiroVex.BLL.Einsatz;
using System.Data;
using MiroVex.Basis.Views;
 
 namespace MiroVex.Basis.Models
 {
     public abstract class EinsatzDetailsModel : IEinsatzDetailsModel
     {
        #region Private Felder

        private DataAccessSQLClient _DAL;
        private ZenraVo.ITF.IPluginHost _Host;
        private string _name;

        /// <summary>
        /// Created in the constructor, so it is not null unless null is assigned through
        /// EinsatzDetails. Its Id is the key for every query below.
        /// </summary>
        private MiroVex.BLL.Einsatz.Einsatz _einsatzDetails;

        /// <summary>
        /// Caches filled on first read. They stay null while DAL is null, so a later read tries the
        /// query again.
        /// </summary>
        private System.Data.DataTable _einsatzZeiten;
        private System.Data.DataTable _fahrzeugInformationen;
        private System.Data.DataTable _einsatzPersonal;
        private System.Data.DataTable _dynamischeDaten;
        
        /// <summary>
        /// The list accepts duplicates, and a view added twice gets Update twice. Remove drops only
        /// the first match.
        /// </summary>
        private List<IEinsatzDetailsView> _observerList = new List<IEinsatzDetailsView>();
        
        #endregion

        #region Constructor

        public EinsatzDetailsModel(string pName) 
        {
            _name = pName;
            _einsatzDetails = new MiroVex.BLL.Einsatz.Einsatz();
        }
        
        #endregion

        public void AddObserver(IEinsatzDetailsView pView) 
        {
            _observerList.Add(pView);
        }

        public void RemoveObserver(IEinsatzDetailsView pView) 
        {
            _observerList.Remove(pView);
        }

        /// <summary>
        /// If a view's Update adds or removes an observer, the foreach throws
        /// InvalidOperationException because the list changed during enumeration.
        /// </summary>
        public void NotifyObservers() 
        {
            foreach (IEinsatzDetailsView view in _observerList) 
            {
                view.Update(this);
            }
        }

        #region Propertys
        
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

        public MiroVex.BLL.Einsatz.Einsatz EinsatzDetails
        {
            get { return _einsatzDetails; }
            set { _einsatzDetails = value; }
        }

        /// <summary>
        /// Virtual so subclasses can rename it. It is passed to GetEinsatzDetails as the table name
        /// of the detail data.
        /// </summary>
        public virtual string TableNameEinsatzDetails
        {
            get { return "EinsatzDetails"; }
        }

        public virtual string DataTableNameKFZ
        {
            get { return "KFZ"; }
        }

        /// <summary>
        /// Builds a new DataSet on every read and runs the detail query each time, while the
        /// vehicle table comes from the cache. Both tables are copied because a DataTable that
        /// already belongs to a DataSet cannot be added to another one, and the copy keeps the
        /// cached vehicle table unattached. The relation links vehicle and material rows by
        /// KFZKennzeichen. With createConstraints false, no unique key is forced on the vehicle
        /// plates. DAL must be set and both tables must have that column.
        /// </summary>
        public virtual DataSet MaterialVerbrauch
        {
            get
            {
                DataTable materialVerbrauch = GetEinsatzDetailData(EinsatzDetails.Id);
                DataTable Kfzverbrauch = FahrzeugInformationen;

                DataTable materialVerbrauchCopy = materialVerbrauch.Copy();
                DataTable kfzverbrauchCopy = Kfzverbrauch.Copy();

                DataSet ds = new DataSet("KFZ_EinsatzVerbrauch");
                ds.Tables.Add(kfzverbrauchCopy);
                ds.Tables.Add(materialVerbrauchCopy);
            
                DataRelation rel = new DataRelation("relKFZ", kfzverbrauchCopy.Columns["KFZKennzeichen"], materialVerbrauchCopy.Columns["KFZKennzeichen"], false);
                ds.Relations.Add(rel);
            
                return ds;
            }
        }
        
        /// <summary>
        /// Builds the whole DataSet again on each read, only to return the table named
        /// DataTableNameKFZ. That is the name passed to GetFahrzeugInformation.
        /// </summary>
        public virtual DataTable MaterialVerbrauchParentTable 
        {
            get {   return MaterialVerbrauch.Tables[DataTableNameKFZ];  }
        }

        public virtual System.Data.DataTable FahrzeugInformationen 
        {
            get
            {
                // Lazy load. Later reads return the same instance, even after the Einsatz in
                // EinsatzDetails changes.
                if (_fahrzeugInformationen == null)
                {
                    if (_DAL == null) return null;
                    MiroVex.BLL.Einsatz.EinsatzDB einsatzDB = new MiroVex.BLL.Einsatz.EinsatzDB(_DAL);
                    if (einsatzDB == null) return null;
                    _fahrzeugInformationen = einsatzDB.GetFahrzeugInformation(EinsatzDetails.Id, DataTableNameKFZ);
                }
            
                return _fahrzeugInformationen;
            }
        }

        public virtual System.Data.DataTable EinsatzZeiten
        {

            get
            {
                if (_einsatzZeiten == null)
                {
                    if (_DAL == null) return null;
                    MiroVex.BLL.Einsatz.EinsatzDB einsatzDB = new MiroVex.BLL.Einsatz.EinsatzDB(_DAL);
                    if (einsatzDB == null) return null;
                    _einsatzZeiten = einsatzDB.GetEinsatzZeiten(EinsatzDetails.Id);
                }
            
                return _einsatzZeiten;
            }
        }

        public virtual System.Data.DataTable EinsatzPersonal
        {
            get
            {
                if (_einsatzPersonal == null)
                {
                    if (_DAL == null) return null;
                    MiroVex.BLL.Einsatz.EinsatzDB einsatzDB = new MiroVex.BLL.Einsatz.EinsatzDB(_DAL);
                    if (einsatzDB == null) return null;
                    _einsatzPersonal = einsatzDB.GetEinsatzPersonal(EinsatzDetails.Id);
                }
            
                return _einsatzPersonal;
            }
        }

        public virtual System.Data.DataTable DynamischeEinsatzdaten 
        {
            get
            {
                if (_dynamischeDaten == null)
                {
                    if (_DAL == null) return null;
                    MiroVex.BLL.Einsatz.EinsatzDB einsatzDB = new MiroVex.BLL.Einsatz.EinsatzDB(_DAL);
                    if (einsatzDB == null) return null;
                    _dynamischeDaten = einsatzDB.GetDynamicEinsatzData(EinsatzDetails.Id);
                }
            
                return _dynamischeDaten;
            }
        }



        #endregion

        #region Private Funktionen

        /// <summary>
        /// Not cached, so each read of MaterialVerbrauch queries the database again.
        /// </summary>
        private DataTable GetEinsatzDetailData(int einsatzId) 
        {
            if (_DAL == null) return null;

            return new EinsatzDB(_DAL).GetEinsatzDetails(einsatzId, TableNameEinsatzDetails);
        }
        
        #endregion

        /// <summary>
        /// Does nothing here. Subclasses supply the booking.
        /// </summary>
        public virtual void VerbrauchHinzufuegen(int pFahrtenPK, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart)
        {
        }

        /// <summary>
        /// Without DAL or Host it returns before anything happens and no view is notified. The
        /// deletion records the current user's id. Views reading MaterialVerbrauch afterwards see
        /// fresh data, but the cached tables stay as they were.
        /// </summary>
        public virtual void VerbrauchLoeschen(int pDatensatzId) 
        {
            if(_DAL == null ||_Host == null) return;
            EinsatzDB einsatzDB = new EinsatzDB(_DAL);
            if (einsatzDB != null)
                einsatzDB.DeleteGebuchtenVerbrauch(pDatensatzId, _Host.BenutzerID);

            NotifyObservers();
        }

        /// <summary>
        /// Returns false, not an exception, when the host or its rights object is missing.
        /// </summary>
        public virtual bool IsUserRightAssigned(string pRightType, string pRight, string pCodeKey) 
        {
            if (_Host == null || _Host.UserRights == null) return false;

            return _Host.UserRights.hasObjectRight(pRightType, pRight, pCodeKey);
        }

        /// <summary>
        /// Reads the PreisEinheit value of the Warengruppe for the given code flag and inventory
        /// item. Parsing uses the current culture, unlike the invariant parse in
        /// VerbrauchDetailsModel. A database null gives an empty string from ToString, TryParse
        /// fails, and the method returns null instead of 0.
        /// </summary>
        protected double? GetPreisEinheit(string pCodeFlag, int pInventarId)
        {
            if(_DAL == null || String.IsNullOrEmpty(pCodeFlag)) return null;

            EinsatzDB einsatzDB = new EinsatzDB(_DAL);
            object preisEinheit = einsatzDB.GetWarengruppenValue(pCodeFlag, "PreisEinheit", pInventarId);

            double result = 0;
            if (Double.TryParse(preisEinheit.ToString(), out result))
                return result;

            return null;
        }
     }
 }
