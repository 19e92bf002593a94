/*
 * Represents one node in a tree of qualifications, linking upward through Parent and downward
 * through a Childs dictionary, and raises Changed when Parent or Bezeichnung takes a new value.
 * The two links are stored independently, so setting Parent does not add or remove this node in
 * any Childs dictionary.
 */
using System;

namespace ZenraVo.BLL
{
    public class Qualifikation : IHuDatenfeldType
    {
        public delegate void ChangedDelegate(object sender, EventArgs e);
        public event ChangedDelegate Changed;

        private int id;
        private Qualifikation parent;
        private string bezeichnung;

        /// <summary>
        /// The constructor replaces this empty dictionary with its argument, so Childs returns
        /// whatever was passed in, including null.
        /// </summary>
        private QualifikationsDictionary childs = new QualifikationsDictionary();

        public int ID
        {
            get
            {
                return id;
            }

        }
        
        public Qualifikation Parent
        {
            get
            {
                return parent;
            }
            set
            {
                if (parent != value)
                {
                    parent = value;
                    if (Changed != null)
                        Changed(this, new EventArgs());
                }
            }
        }

        public QualifikationsDictionary Childs
        {
            get
            {
                return childs;
            }
        }

        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                if (bezeichnung != value)
                {
                    bezeichnung = value;
                    if (Changed != null)
                        Changed(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Returns the same field as Bezeichnung, with no text from any parent added.
        /// </summary>
        public string BezeichnungKomplett
        {
            get
            {
                return bezeichnung;
            }
        }
        public Qualifikation(int pID, string pBezeichnung, Qualifikation pParent, QualifikationsDictionary pChilds)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            parent = pParent;
            childs = pChilds;
        }
    }
}
