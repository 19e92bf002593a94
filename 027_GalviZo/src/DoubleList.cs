/*
 * Gathers distinct, non-empty string keys, kept sorted, plus a separate list of non-null rows;
 * positions in the two lists do not correspond to each other.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalviZo
{
    internal class DoubleList
    {
        List<String> lst1;
        List<DataRow> lst2;


        public DoubleList()
        {
            lst1 = new List<String>();
            lst2 = new List<DataRow>();
        }

        public void Add(String key, DataRow value)
        {
            // For example, Add("b", r1) then Add("a", null) gives SortedList ["a","b"] and RowList
            // [r1].
            if (!lst1.Contains(key) && (key??"").Length>0)
            {
                lst1.Add(key);
                lst1.Sort();

            }

            if (value != null) lst2.Add(value);
        }

        public List<String> SortedList
        {
            get { return lst1; }
        }

        public List<DataRow> RowList
        {
            get { return lst2; }
        }
    }
}
