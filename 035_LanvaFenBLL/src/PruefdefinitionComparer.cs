/*
 * Orders inspection definitions by their description text, ignoring case, through a
 * CaseInsensitiveComparer kept in a field.
 */
using System.Collections.Generic;
using System.Collections;


namespace LanvaFen.BLL
{
    public class PruefdefinitionComparer : IComparer<PruefDefinition>
    {
        private CaseInsensitiveComparer comparer = new CaseInsensitiveComparer();
        public int Compare(PruefDefinition x, PruefDefinition y)
        {

            return comparer.Compare(x.Beschreibung, y.Beschreibung);
        }

    }
}
