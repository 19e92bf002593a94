/*
 * Abstract base for a consumption model. It stores a name and an import table name given to the
 * constructor, plus a list of views that NotifyObservers tells of changes. Unlike the detail
 * models, it keeps no data access client, and GetImportData takes one as an argument instead.
 */
using System.Collections.Generic;
using ZenraVo.DAL;
using MiroVex.Basis.Views;
using System.Data;
 
 namespace MiroVex.Basis.Models
 {
     public abstract class VerbrauchModel : IVerbrauchModel
     {
        #region private Felder
       
        private string _name;

        private string _importTableName;
        
        /// <summary>
        /// The list accepts duplicates, and a view added twice gets Update twice.
        /// </summary>
        private List<IVerbrauchView> _observerList = new List<IVerbrauchView>();
        
        #endregion

        #region Constructor

        public VerbrauchModel(string pName, string pImportTableName   ) 
        {
            _name = pName;
            _importTableName = pImportTableName;
        }
        
        #endregion

        #region public Funktionen
         
        public string Name 
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ImportTableName
        {
            get { return _importTableName; }
            set { _importTableName = value; }
        }
        
        /// <summary>
        /// Returns null here. Subclasses load the import data through the given client.
        /// </summary>
        public virtual DataTable GetImportData(DataAccessSQLClient pDAL) 
        {
            return null;
        }


        #endregion



        #region Observer
            
        public void AddObserver(IVerbrauchView pView) 
        {
            _observerList.Add(pView);
        }

        public void RemoveObserver(IVerbrauchView pView) 
        {
            _observerList.Remove(pView);
        }

        public void NotifyObservers() 
        {
            foreach (IVerbrauchView view in _observerList) 
            {
                view.Update(this);
            }
        }
        #endregion
    }
}
