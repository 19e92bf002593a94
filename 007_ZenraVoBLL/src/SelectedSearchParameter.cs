/*
 * Serializable record of one chosen search criterion: table, column, value, display caption,
 * source DataRow and a visibility flag.
 */
using System;
using System.Data;

namespace ZenraVo.BLL
{
    [Serializable]
    public class SelectedSearchParameter
    {
        private DataRow datarow;
        private string tabelle;
        private string spaltenName;
        private string wert;
        private string caption;
        /// <summary>
        /// Visible by default, and the constructor sets this again. Caption is not set by the
        /// constructor and stays null until assigned.
        /// </summary>
        private bool sichtbar = true;

        public DataRow Datarow
        {
            get { return datarow; }
            set
            {
                datarow = value;
            }
        }

        public string Wert
        {
            get { return wert; }
            set
            {
                wert = value;
            }
        }

        public string Caption
        {
            get { return caption; }
            set{ caption = value;}
        }

        public string Spalte
        {
            get { return spaltenName; }
            set
            {
                spaltenName = value;
            }
        }

        public string Tabelle
        {
            get { return tabelle; }
            set
            {
                tabelle = value;
            }
        }

        public bool Sichtbar
        {
            get { return sichtbar; }
            set { sichtbar = value; }
        }

        public SelectedSearchParameter(string pTabelle, string pSpalte, string pWert, DataRow pDatarow)
        {
            this.tabelle = pTabelle;
            this.spaltenName = pSpalte;
            this.wert = pWert;
            this.datarow = pDatarow;
            this.sichtbar = true;
        }

    }
}
