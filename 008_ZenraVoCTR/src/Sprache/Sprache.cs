using System;

namespace ZenraVo.CTR.Sprache
{
	/// <summary>
	/// Summary description for Sprache.
	/// </summary>
	public class Sprache
	{
		private object Name;
		private object CultureCode;
		private object htValues;

		/// <summary>
		/// Konstruktor mit Name, CultureCode und Werten
		/// </summary>
		public Sprache(object pName, object pCultureCode, object phtValues)
		{
			// All three fields are kept as object, so callers must cast them to whatever type they
			// stored.
			Name = pName;
            CultureCode = pCultureCode;
			htValues = phtValues;
		}

		/// <summary>
		/// alle Werte DBNull
		/// </summary>
		public Sprache()
		{
			// DBNull marks every field as unset, which differs from null for callers that test
			// against DBNull.
			Name = System.DBNull.Value;
			CultureCode = System.DBNull.Value;
			htValues=System.DBNull.Value;
        }

		/// <summary>
		/// Name der Sprache
		/// </summary>
		public object _Name 
		{
			get { return Name; }
			set 
			{ 
				// The comparison is by reference on object, so an equal but separately boxed value
				// is still assigned.
				if (Name != value)
				{
					Name = value;
				}
			}
		}

		/// <summary>
		/// CultureCode der Sprache
		/// </summary>
		public object _CultureCode 
		{
			get { return CultureCode; }
			set 
			{ 
				if (CultureCode != value)
				{
					CultureCode = value;
				}
			}
		}

		/// <summary>
		/// Werte der Sprache
		/// </summary>
		public object _htValues 
		{
			get { return htValues; }
			set 
			{ 
				if (htValues != value)
				{
					htValues = value;
				}
			}
		}
	}
}
