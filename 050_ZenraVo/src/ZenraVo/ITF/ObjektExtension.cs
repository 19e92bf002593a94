/*
 * Base UserControl for extension panels about an Objekt: the two setters store an Objekt and a
 * DataAccessSQLClient, which derived controls read through the read-only properties.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Drawing;

namespace ZenraVo.ITF
{
    public class ObjektExtension : UserControl
    {
        private Objekt objekt;
        private DataAccessSQLClient dal;

        public virtual event EventHandler Close;

        public Objekt oObjekt { get { return this.objekt; } }
        public DataAccessSQLClient oDal { get { return this.dal; } }

        public ObjektExtension()
        {
        }

        /// <summary>
        /// Until this runs, oObjekt returns null; a later call replaces the stored reference.
        /// </summary>
        public void SetObjekt(Objekt oObjekt)
        {
            objekt = oObjekt;
        }

        public void SetDAL(DataAccessSQLClient oDal)
        {
            dal = oDal;
        }

        public virtual bool Sichtbar()
        {
            return true;
        }

        /// <summary>
        /// Null by default, so a subclass must override it to show an image.
        /// </summary>
        public virtual Image TabImage { get { return null; } }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // ObjektExtension
            this.ResumeLayout(false);
        }
    }
}
