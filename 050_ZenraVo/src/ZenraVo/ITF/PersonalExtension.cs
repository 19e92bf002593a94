/*
 * Base UserControl for extension panels about a Personal: the two setters store a Personal and a
 * DataAccessSQLClient, and derived controls reach them through the read-only properties.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Drawing;

namespace ZenraVo.ITF
{
    public class PersonalExtension : UserControl
    {
        private Personal personal;
        private DataAccessSQLClient dal;

        public virtual event EventHandler Close;

        public Personal oPersonal { get { return this.personal; } }
        public DataAccessSQLClient oDal { get { return this.dal; } }

        public PersonalExtension()
        {
        }

        public void SetPersonal(Personal oPersonal)
        {
            personal = oPersonal;
        }

        /// <summary>
        /// Until this runs, oDal returns null, so derived code needing data access depends on it
        /// being called first.
        /// </summary>
        public void SetDAL(DataAccessSQLClient oDal)
        {
            dal = oDal;
        }

        public virtual bool Sichtbar()
        {
            return true;
        }

        public virtual Image TabImage { get { return null; } }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // PersonalExtension
            this.ResumeLayout(false);
        }
    }
}
