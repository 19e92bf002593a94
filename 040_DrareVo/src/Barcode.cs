/*
 * Resolves one scanned barcode string against four kinds of records (location, staff, cost center
 * with reason, inventory item) and bundles whichever lookups succeed into a BarcodeData.
 * BarcodeReader builds a barcode-keyed location table once at construction, then each decode
 * queries the database classes. BarcodeData tracks how many parts are present and flags itself as
 * modified whenever a part is removed. BarcodeMemo attaches a group and label string to one
 * decoded result.
 */
using System;
using System.Collections;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace DrareVo
{
	internal class BarcodeReader
	{
		private PersonalDB pdb;
		private InventarDB idb;
		private KostenstellenDB kdb;

		private Hashtable m_alleStandorte;

		internal BarcodeReader(DataAccessSQLClient dal)
		{
			pdb  = new PersonalDB  (dal);
			kdb  = new KostenstellenDB(dal);
			idb  = new InventarDB (dal,GlobalDataStandortwechsel.Host.UserRights);

			// Snapshot of the host's locations taken once. If two locations share a barcode, the
			// later one in sorted order overwrites the earlier.
			m_alleStandorte = new Hashtable();
			foreach(Standort sort in GlobalDataStandortwechsel.Host.Standorte.ValuesSorted)
				m_alleStandorte[sort.Barcode] = sort;
		}
		
		internal BarcodeData decodeBarcode(string pBarcode)
		{	
			// All four lookups run on every barcode, so one code can match several record kinds at
			// once.
			Standort sort = getStandort(pBarcode);
			Personal pers = getPersonal(pBarcode);
			Kostenstelle_mitGrund kost = getKostenstelle(pBarcode);
			Inventar invent = idb.getInventar(pBarcode);
			if (invent==null)
			{
				// Falls back to treating the code as an asset number when no item carries it as
				// its barcode.
				invent = idb.getInventarByAnlagennummer(pBarcode,
					GlobalDataStandortwechsel.Host.Warengruppen,
					GlobalDataStandortwechsel.Host.Abteilungen,
					GlobalDataStandortwechsel.Host.Kostenstellen);
			}

			return new BarcodeData(sort,pers,kost,invent);
		}

		private Standort getStandort(string pBarcode)
		{
			if(m_alleStandorte.Contains(pBarcode))
				return (Standort)m_alleStandorte[pBarcode];
			return null;
		}

		private Personal getPersonal(string pBarcode)
		{
			// The prefix check ignores case and strips the prefix, so "po123" looks up "123". Any
			// other code is looked up whole.
			if(pBarcode.ToUpper().StartsWith("PO"))
				return pdb.GetPersonal(pBarcode.Substring(2));
			else
				return pdb.GetPersonal(pBarcode);
		}

		private Kostenstelle_mitGrund getKostenstelle(string pBarcode)
		{
			Kostenstelle kost = kdb.GetKostenstelle(pBarcode);
			if (kost == null) return null;
			// The characters after the cost center's prefix and number form the reason code. For
			// example, prefix "K" with number "100" read from "K10007" gives "07".
			string grundcode = pBarcode.Substring(kost.Praefix.Length+kost.Nummer.Length);
			Grund grund = kdb.GetGrund(grundcode);
			return new Kostenstelle_mitGrund(kost,grund);
		}
	}

	internal class BarcodeData
	{
		private Standort  m_Standort;
		private Personal  m_Personal;
		private Kostenstelle_mitGrund  m_Kostenstelle;
		private Inventar  m_Inventar;
		private int	  m_count;

		internal Standort Standort
		{
			get { return m_Standort; }
		}

		internal Personal Personal
		{
			get { return m_Personal; }
		}

		internal Kostenstelle_mitGrund Kostenstelle
		{
			get { return m_Kostenstelle; }
		}

		internal Inventar Inventar
		{
			get { return m_Inventar; }
		}

		internal int Count
		{
			get { return m_count; }
		}

		internal bool Modified
		{
			get { return m_modified; }
		}

		private bool m_modified = false;

		public BarcodeData(Standort pStandort, Personal pPersonal, Kostenstelle_mitGrund pKostenstelle, Inventar pInventar)
		{
			m_Standort = pStandort;
			m_Personal = pPersonal;
			m_Kostenstelle = pKostenstelle;
			m_Inventar = pInventar;
			setCounter();
		}

		/// <summary>
		/// Sets the modified flag even if the location was already null.
		/// </summary>
		internal void deleteStandort()
		{
			m_Standort = null;
			setCounter();
			m_modified = true;
		}

		internal void deletePersonal()
		{
			m_Personal = null;
			setCounter();
			m_modified = true;
		}

		internal void deleteKostenstelle()
		{
			m_Kostenstelle = null;
			setCounter();
			m_modified = true;
		}

		internal void deleteInventar()
		{
			m_Inventar = null;
			setCounter();
			m_modified = true;
		}

		/// <summary>
		/// Count ranges from 0 to 4. Each setter must rerun this so Count stays in step with the
		/// fields.
		/// </summary>
		private void setCounter()
		{
			m_count = ((m_Standort==null)?0:1) +
				((m_Personal==null)?0:1) +
				((m_Kostenstelle==null)?0:1) +
				((m_Inventar==null)?0:1);
		}
	}


	internal class BarcodeMemo
	{
		private string m_Group;
		private string m_Bezeichnung;
		private BarcodeData m_bcd;

		internal string Group
		{
			get { return m_Group; }
		}

		internal string Bezeichnung
		{
			get { return m_Bezeichnung; }
		}

		internal BarcodeData bcd
		{
			get { return m_bcd; }
		}

		public BarcodeMemo(string pGroup, string pBezeichnung, BarcodeData bcd)
		{
			m_Group=pGroup;
			m_Bezeichnung=pBezeichnung;
			m_bcd = bcd;
		}
	}
}
