/*
 * Represents a course node in a tree: each course keeps a link to its parent course and a
 * dictionary of child courses. It raises Changed when Parent or Bezeichnung is set to a different
 * value.
 */
using System;

namespace ZenraVo.BLL
{
    public class Lehrgang : IHuDatenfeldType
    {
        private int id;
        private Lehrgang parent;
        private string bezeichnung;
        /// <summary>
        /// The constructor body runs after this initializer and overwrites childs with pChilds, so
        /// passing null leaves Childs null.
        /// </summary>
        private LehrgangDictionary childs = new LehrgangDictionary();
        public event ChangedDelegate Changed;
        public delegate void ChangedDelegate(object sender, EventArgs e);


        public int ID
        {
            get { return id; }
        }

        public Lehrgang Parent
        {
            get { return parent; }
            // Only the upward link changes; neither the old nor the new parent's Childs dictionary
            // is updated here.
            set
            {
                if (parent != value)
                {
                    parent = value;
                    if (Changed != null) Changed(this, new System.EventArgs());
                }
            }
        }
        public LehrgangDictionary Childs
        {
            get { return childs; }
        }
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set
            {
                if (bezeichnung != value)
                {
                    bezeichnung = value;
                    if (Changed != null) Changed(this, System.EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Returns only this course's own name, without any parent names in front.
        /// </summary>
        public string BezeichnungKomplett
        {
            get { return bezeichnung; }
        }

        public Lehrgang(int pID, string pBezeichnung, Lehrgang pParent, LehrgangDictionary pChilds)
	    {
            id = pID;
            bezeichnung = pBezeichnung;
            parent = pParent;
            childs = pChilds;
        }
    }
}
