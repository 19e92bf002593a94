/*
 * Base UserControl for extension panels: a host passes in an Inventar and a DataAccessSQLClient
 * through the two setters, and derived controls read them back through the read-only properties.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Drawing;

namespace ZenraVo.ITF
{
    public class InventarExtension : UserControl
    {
        private Inventar inventar;
        private DataAccessSQLClient dal;

        public virtual event EventHandler Close;

        public Inventar oInventar { get { return this.inventar; } }
        public DataAccessSQLClient oDal { get { return this.dal; } }

        public InventarExtension()
        {
        }

        public void SetInventar(Inventar oInventar)
        {
            inventar = oInventar;
        }

        public void SetDAL(DataAccessSQLClient oDal)
        {
            dal = oDal;
        }

        /// <summary>
        /// Defaults to visible; this and TabImage, which is null here, are virtual so subclasses
        /// can override them.
        /// </summary>
        public virtual bool Sichtbar()
        {
            return true;
        }

        public virtual Image TabImage { get { return null; } }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // InventarExtension
            this.ResumeLayout(false);
        }
    }
}
