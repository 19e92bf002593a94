using System;
using System.Collections;

namespace ZenraVo.CTR.Sprache
{
    /// <summary>
    /// Summary description for SprachCollection.
    /// </summary>
    public class SprachCollection : DictionaryBase
    {
		/// <summary>
		/// fügt ein Sprachobjekt hinzu, wenn der key noch nicht vorhanden ist
		/// </summary>
		public void add(string key, Sprache value) 
        {
			// A key that is already present keeps its first entry; a second add with the same key
			// is silently ignored instead of throwing.
			if(!Dictionary.Contains (key))
				Dictionary.Add(key,value); 
		}

		/// <summary>
		/// entfernt das Sprachobjekt zum key
		/// </summary>
		public void remove(string key) 
        { 
			// Removing an absent key does nothing, so remove may be called repeatedly.
			if(Dictionary.Contains (key))
				Dictionary.Remove(key); 
		}

		/// <summary>
		/// alle Werte (Sprachobjekte)
		/// </summary>
		public ICollection Values 
		{
			get 
			{
				return Dictionary.Values;
			}
		}

		/// <summary>
		/// alle Keys
		/// </summary>
		public ICollection Keys 
		{
			get
			{
				return Dictionary.Keys;
			}
		}

		/// <summary>
		/// is object key in ObjektCollection?
		/// </summary>
		public bool contains(string key)
		{
			return Dictionary.Contains(key);
		}

		/// <summary>
		/// Inhalt der Liste(n) löschen
		/// </summary>
		public void clear()
		{
			Dictionary.Clear ();
		}

		/// <summary>
		/// liefert Sprachobjekt anhand key 
		/// </summary>
		public Sprache get(string key) 
		{
			// An unknown key yields null from the underlying Hashtable, not an exception; a stored
			// value that is not a Sprache fails the cast.
			return (Sprache)Dictionary[key];
		}
    }
}
