using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ObdaRex.BLL
{
    //---------------------------------------------------------------
    // SpaltenSpezifikation
    //---------------------------------------------------------------
    #region SpaltenSpezifikation
    /// <summary>
    /// Spezifikation einer einzelnen Spalte
    /// 
    /// </summary>
    internal class SpaltenSpezifikation
    {
        /// <summary>
        /// Name der Spalte
        /// </summary>
        private string spaltenname;
        private string codeFlag;
        private bool pflichtfeld;
        private Regex regel;

        public string Spaltenname
        {
            set { spaltenname = value; }
            get { return spaltenname; }
        }

        public string CodeFlag
        {
            set { codeFlag = value; }
            get { return codeFlag; }
        }

        public bool Pflichtfeld
        {
            set { pflichtfeld = value; }
            get { return pflichtfeld; }
        }

        public Regex Regel
        {
            set { regel = value; }
            get { return regel; }
        }

        /// <summary>
        /// Konstruktor zu SpaltenSpezifikation
        /// 
        /// </summary>
        /// <param name="pSpaltenname">Spaltenname</param>
        /// <param name="pCodeFlag">CodeFlag</param>
        /// <param name="pPflichtfeld">Pflichtfeld-Flag</param>
        /// <param name="pRegel">Regex als Regex-Objekt</param>
        public SpaltenSpezifikation(string pSpaltenname, string pCodeFlag, bool pPflichtfeld, Regex pRegel)
        {
            spaltenname = pSpaltenname;
            codeFlag = pCodeFlag;
            pflichtfeld = pPflichtfeld;
            regel = pRegel;
        }

        /// <summary>
        /// Konstruktor zu SpaltenSpezifikation
        /// 
        /// </summary>
        /// <param name="pSpaltenname">Spaltenname</param>
        /// <param name="pCodeFlag">CodeFlag</param>
        /// <param name="pPflichtfeld">Pflichtfeld-Flag</param>
        /// <param name="pRegel">Regex als String-Objekt</param>
        public SpaltenSpezifikation(string pSpaltenname, string pCodeFlag, bool pPflichtfeld, string pRegel)
        {
            spaltenname = pSpaltenname;
            pflichtfeld = pPflichtfeld;
            codeFlag = pCodeFlag;
            // The pattern is compiled here, so a malformed pattern string throws in the
            // constructor.
            regel = new Regex(pRegel);
        }
    }
    #endregion
    //---------------------------------------------------------------
    // SpaltenspezifikationenDict
    //---------------------------------------------------------------
    #region SpaltenspezifikationenDict

    /// <summary>
    /// Dictionary aus SpaltenSpezifikation - Elementen
    /// 
    /// </summary>
    internal class SpaltenspezifikationenDict : Dictionary<string, SpaltenSpezifikation>
    {
        /// <summary>
        /// Ereignis wenn sich Inhalt verändert hat
        /// 
        /// </summary>
        /// <param name="sender">Sender des Ereignisses</param>
        /// <param name="e">Argumentübergabe aus dem Sender</param>
        public delegate void OnChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Ereignis wenn sich Inhalt verändert hat
        /// 
        /// </summary>
        public event OnChangedDelegate OnChanged;

        #region override Functions for Change Event
        /// <summary>
        /// Überschreibeung vom Add
        /// 
        /// </summary>
        /// <param name="key">Eintrag des Dict</param>
        /// <param name="value">Spezifiaktionenelement</param>
        public new virtual void Add(string key, SpaltenSpezifikation value)
        {
            // A duplicate key is ignored silently rather than throwing, and no event fires for it.
            if (!this.ContainsKey(key))
            {
                base.Add(key, value);
                if (OnChanged != null) OnChanged(value, new EventArgs());
            }
        }

        /// <summary>
        /// OnChanged-Event wird ausgelöst
        /// 
        /// </summary>
        /// <param name="sender">Sender vom OnChanged Event</param>
        /// <param name="e">Übergabeargumente</param>
        private void value_OnChanged(object sender, EventArgs e)
        {
            if (OnChanged != null) OnChanged(sender, new EventArgs());
        }

        #endregion
        #region Wrapper
        /// <summary>
        /// Wert als Array
        /// </summary>
        public SpaltenSpezifikation[] ValuesSorted
        {
            // Despite the name, nothing is sorted: the values come back in the dictionary's
            // enumeration order. The key array is filled but never used.
            get
            {
                string[] arrKeys = new string[this.Keys.Count];
                this.Keys.CopyTo(arrKeys,0);
                SpaltenSpezifikation[] arrValues = new SpaltenSpezifikation[this.Values.Count];
                this.Values.CopyTo(arrValues,0);
                return arrValues;

            }
        }

        public new System.Collections.ICollection Keys
        {
            get
            {
                return base.Keys;
                
            }
        }

        public new System.Collections.ICollection Values
        {
            get
            {
                return base.Values;
            }
        }
        /// <summary>
        /// prüft ob der Key vorhanden ist
        /// 
        /// </summary>
        /// <param name="key">Key</param>
        public new virtual bool Contains(string key)
        {
            return this.ContainsKey(key);
        }

        /// <summary>
        /// Bekommt das Element
        /// 
        /// </summary>
        /// <param name="key">Key des gesuchten Elements</param>
        public new virtual SpaltenSpezifikation Get(string key)
        {
            return base[key];
        }
        /// <summary>
        /// Gibt einen Eintrag anhand des CodeFlags zurück
        /// 
        /// </summary>
        /// <param name="codeflag">CodeFlag des Feldes</param>
        /// <returns>SpaltenSpezifikation mit diesem CodeFlag</returns>
        public virtual SpaltenSpezifikation GetByCodeFlag(string codeflag)
        {
            // Linear search that returns the first match in enumeration order. Entries with no
            // code flag are skipped, and null means no entry has this flag.
            foreach (SpaltenSpezifikation spez in this.Values)
            {
                if (spez.CodeFlag != null)
                    if (spez.CodeFlag.Equals(codeflag)) return spez;

            }
            return null;
        }

        #region Prüfroutinen

        /// <summary>
        /// Holt alle Felder, die Pflichtfelder sind
        /// 
        /// </summary>
        public virtual SpaltenspezifikationenDict GetPflichtfelder()
        {
            SpaltenspezifikationenDict erg = new SpaltenspezifikationenDict();
            //Prüfe nun alle Felder die von der Anwendung abhängig sind
            foreach (SpaltenSpezifikation spez in this.Values)
            {
                // The required set is fixed by these six code flags, not by the Pflichtfeld
                // property. Entries with no code flag are skipped, as in GetByCodeFlag.
                if (spez.CodeFlag == null) continue;
                if (spez.CodeFlag.Equals("INVENTARNUMMER") || spez.CodeFlag.Equals("BEZEICHNUNG") || spez.CodeFlag.Equals("WARENGRUPPE") || spez.CodeFlag.Equals("ABTEILUNG") || spez.CodeFlag.Equals("STANDORT")
                    || spez.CodeFlag.Equals("MENGE")) //special für CIP alles Pflichtfelder
                {
                    erg.Add(spez.Spaltenname, spez);
                }
            }
            return erg;
        }

        #endregion
        /// <summary>
        /// Löscht ein Dictionary-Element und gibt ein Ereignis an alle Objekte, die 
        /// Datenhalter passed haben weiter
        /// 
        /// </summary>
        /// <param name="value">Das zu löschende Element</param>
        public virtual new void Remove(SpaltenSpezifikation value)
        {
            // Removal looks up by Spaltenname, so this only works while the entry is stored under
            // its own column name.
            if (this.ContainsKey(value.Spaltenname))
            {
                base.Remove(value.Spaltenname);
                if (OnChanged != null) OnChanged(value, new EventArgs());
            }

        }
        /// <summary>
        /// Indizierungshelfer
        /// 
        /// </summary>
        /// <param name="key">Key des Elements</param>
        public new virtual SpaltenSpezifikation this[string key]
        {
            get
            {
                return base[key];
            }
            set
            {
                // The setter fires OnChanged for both new and replaced keys. Unlike Add, it
                // overwrites without checking for an existing key.
                base[key] = value;
                value_OnChanged(value, new EventArgs());
            }
        }
        #endregion
    }
    #endregion
}
