/*
 * Stores SearchDocument values under string keys on top of DictionaryBase, exposing lower-case
 * wrappers plus the Keys and Values views.
 */
using System;
using System.Collections;

namespace TelleNo.BLL {

[Serializable]
internal class SearchDocumentCollection : DictionaryBase {
	public void Add(string key, SearchDocument value)
	{
		// A duplicate key is ignored, so the first document added under that key stays.
		if (!Dictionary.Contains(key))
			Dictionary.Add(key, value);
	}

	public void remove(string key)
	{
		if (Dictionary.Contains(key))
			Dictionary.Remove(key);
	}

	public bool contains(string key)
	{
		return Dictionary.Contains(key);
	}

	public void clear()
	{
		Dictionary.Clear();
	}

	public SearchDocument get(string key)
	{
		// A missing key returns null rather than throwing.
		return (SearchDocument) Dictionary[key];
	}

	public ICollection Values
	{
		get
		{
			return Dictionary.Values;
		}
	}

	public ICollection Keys
	{
		get
		{
			return Dictionary.Keys;
		}
	}
}
}
