/*
 * Holds one record of 29 untyped values whose names match the columns of a DataTable, and tracks
 * whether any value was changed through its property. The parameterless constructor fills the
 * fields with defaults and calls CreateDataRow, which rebuilds the class-wide static table and
 * prepares a matching detached row with the same defaults. The other constructor copies every
 * value from a given DataRow and keeps that row. Properties read and write only the fields and
 * never touch Datarow, so after a setter runs, a field and its row column can hold different
 * values.
 */
using System;
using System.Data;

namespace DalveDor.BLL
{
	public class clsBestellung
	{
	#region Felder


		/// <summary>
		/// Each field is typed object so it can hold either a value or DBNull.Value, as a DataRow
		/// cell does; unset values are DBNull rather than null.
		/// </summary>
		object ID;

		object BenutzerID;

		object Datum;

		object AngebotVom;

		object AngebotsNummer;

		object AktenzeichenID;

		object MwStNormal;

		object MwStReduziert;

		object Summe;

		object FirmaID;

		object KostenstellenID;

		object PSPElementID;

		object COAuftragID;

		object StatusID;

		object ZahlungsbedingungID;

		object Belegdatum;

		object Kopftext;

		object Fusstext;

		object Notiz;

		object RabattProzent;

		object Rabatt;

		object SendToSAP;

		object SendToSAPOk;

		object SendToSAPBenutzerID;

		object SAPError;

		object SAPErrorMessage;

		object Deleted;

		object WareneingangErfolgt;

		object SachkontoID;

		/// <summary>
		/// Neither constructor nor any property changes status, so it stays insert unless code
		/// outside the class sets it.
		/// </summary>
		public enum Status
		{
			insert,
			update,
		}

		public Status status = Status.insert;

		/// <summary>
		/// Set to true only by a property setter whose new value is a different reference; both
		/// constructors leave it false.
		/// </summary>
		public bool Changed = false;

		/// <summary>
		/// This initializer runs for every instance and takes a new row from whatever static table
		/// exists at that moment. Both constructors then replace Datarow: the parameterless one
		/// through CreateDataRow, the other with the passed row. NewRow creates a detached row that
		/// is not added to the table's Rows.
		/// </summary>
		public System.Data.DataRow Datarow = Datatable.NewRow();
		#endregion

		public clsBestellung() 
		{			

			ID = System.DBNull.Value;

			BenutzerID = System.DBNull.Value;

			Datum = System.DBNull.Value;

			AngebotVom = System.DBNull.Value;

			AngebotsNummer = System.DBNull.Value;

			AktenzeichenID = System.DBNull.Value;

			MwStNormal = System.DBNull.Value;

			MwStReduziert = System.DBNull.Value;

			// Summe starts at a boxed integer 0 and RabattProzent at true, while the other values
			// start as DBNull. The flags SendToSAP, SendToSAPOk, SAPError, Deleted and
			// WareneingangErfolgt start false.
			Summe = 0;

			FirmaID = System.DBNull.Value;

			KostenstellenID = System.DBNull.Value;

			PSPElementID = System.DBNull.Value;

			COAuftragID = System.DBNull.Value;

			StatusID = System.DBNull.Value;

			ZahlungsbedingungID = System.DBNull.Value;

			Belegdatum = System.DBNull.Value;

			Kopftext = System.DBNull.Value;

			Fusstext = System.DBNull.Value;

			Notiz = System.DBNull.Value;

			RabattProzent = true;

			Rabatt = System.DBNull.Value;

			SendToSAP = false;

			SendToSAPOk = false;

			SendToSAPBenutzerID = System.DBNull.Value;

			SAPError = false;

			SAPErrorMessage = System.DBNull.Value;

			Deleted = false;

			WareneingangErfolgt = false;

            SachkontoID = System.DBNull.Value;

			// CreateDataRow does not read these fields; it writes its own literal defaults into
			// the row, so changing a default above needs the matching change there.
			CreateDataRow();

			// The fields above are assigned directly rather than through the properties, so they
			// never set Changed; this line restates the unmodified state for a fresh object.
			Changed = false;

		}


        /// <summary>
        /// Builds a new table with the 29 column names and a detached row holding the same defaults
        /// as the parameterless constructor.
        /// </summary>
        private void CreateDataRow()
        {
            // Assigns the static field, so every instance shares the new table from here on; rows
            // made earlier keep belonging to the table they came from.
            Datatable = new DataTable();

            // Columns.Add with only a name creates columns of type string, so the numeric and
            // boolean defaults below go into string columns.
            Datatable.Columns.Add("ID");
			Datatable.Columns.Add("BenutzerID");
			Datatable.Columns.Add("Datum");
			Datatable.Columns.Add("AngebotVom");
			Datatable.Columns.Add("AngebotsNummer");
			Datatable.Columns.Add("AktenzeichenID");
			Datatable.Columns.Add("MwStNormal");
			Datatable.Columns.Add("MwStReduziert");
			Datatable.Columns.Add("Summe");
			Datatable.Columns.Add("FirmaID");
			Datatable.Columns.Add("KostenstellenID");
			Datatable.Columns.Add("PSPElementID");
			Datatable.Columns.Add("COAuftragID");
			Datatable.Columns.Add("StatusID");
			Datatable.Columns.Add("ZahlungsbedingungID");
			Datatable.Columns.Add("Belegdatum");
			Datatable.Columns.Add("Kopftext");
			Datatable.Columns.Add("Fusstext");
			Datatable.Columns.Add("Notiz");
			Datatable.Columns.Add("RabattProzent");
			Datatable.Columns.Add("Rabatt");
			Datatable.Columns.Add("SendToSAP");
			Datatable.Columns.Add("SendToSAPOk");
			Datatable.Columns.Add("SendToSAPBenutzerID");
			Datatable.Columns.Add("SAPError");
			Datatable.Columns.Add("SAPErrorMessage");
			Datatable.Columns.Add("Deleted");
			Datatable.Columns.Add("WareneingangErfolgt");
			Datatable.Columns.Add("SachkontoID");

            // The row takes its columns from the table at this moment, so all columns must be
            // added first; writing to a name not added above throws ArgumentException.
            Datarow = Datatable.NewRow();

            Datarow["ID"] = DBNull.Value;
			Datarow["BenutzerID"] = DBNull.Value;
			Datarow["Datum"] = DBNull.Value;
			Datarow["AngebotVom"] = DBNull.Value;
			Datarow["AngebotsNummer"] = DBNull.Value;
			Datarow["AktenzeichenID"] = DBNull.Value;
			Datarow["MwStNormal"] = DBNull.Value;
			Datarow["MwStReduziert"] = DBNull.Value;
			Datarow["Summe"] = 0;
			Datarow["FirmaID"] = DBNull.Value;
			Datarow["KostenstellenID"] = DBNull.Value;
			Datarow["PSPElementID"] = DBNull.Value;
			Datarow["COAuftragID"] = DBNull.Value;
			Datarow["StatusID"] = DBNull.Value;
			Datarow["ZahlungsbedingungID"] = DBNull.Value;
			Datarow["Belegdatum"] = DBNull.Value;
			Datarow["Kopftext"] = DBNull.Value;
			Datarow["Fusstext"] = DBNull.Value;
			Datarow["Notiz"] = DBNull.Value;
			Datarow["RabattProzent"] = true;
			Datarow["Rabatt"] = DBNull.Value;
			Datarow["SendToSAP"] = false;
			Datarow["SendToSAPOk"] = false;
			Datarow["SendToSAPBenutzerID"] = DBNull.Value;
			Datarow["SAPError"] = false;
			Datarow["SAPErrorMessage"] = DBNull.Value;
			Datarow["Deleted"] = false;
			Datarow["WareneingangErfolgt"] = false;
			Datarow["SachkontoID"] = DBNull.Value;

         }

		/// <summary>
		/// Reads each of the 29 columns by name, so dr must come from a table that has all of them;
		/// a missing column makes the indexer throw ArgumentException partway through. Null cells
		/// arrive as DBNull.Value.
		/// </summary>
		public clsBestellung(System.Data.DataRow dr)
		{
			
			ID = dr["ID"];

			BenutzerID = dr["BenutzerID"];

			Datum = dr["Datum"];

			AngebotVom = dr["AngebotVom"];

			AngebotsNummer = dr["AngebotsNummer"];

			AktenzeichenID = dr["AktenzeichenID"];

			MwStNormal = dr["MwStNormal"];

			MwStReduziert = dr["MwStReduziert"];

			Summe = dr["Summe"];

			FirmaID = dr["FirmaID"];

			KostenstellenID = dr["KostenstellenID"];

			PSPElementID = dr["PSPElementID"];

			COAuftragID = dr["COAuftragID"];

			StatusID = dr["StatusID"];

			ZahlungsbedingungID = dr["ZahlungsbedingungID"];

			Belegdatum = dr["Belegdatum"];

			Kopftext = dr["Kopftext"];

			Fusstext = dr["Fusstext"];

			Notiz = dr["Notiz"];

			RabattProzent = dr["RabattProzent"];

			Rabatt = dr["Rabatt"];

			SendToSAP = dr["SendToSAP"];

			SendToSAPOk = dr["SendToSAPOk"];

			SendToSAPBenutzerID = dr["SendToSAPBenutzerID"];

			SAPError = dr["SAPError"];

			SAPErrorMessage = dr["SAPErrorMessage"];

			Deleted = dr["Deleted"];

			WareneingangErfolgt = dr["WareneingangErfolgt"];

			SachkontoID = dr["SachkontoID"];

		// Keeps a reference to the passed row and leaves the static table as it is.
		Datarow = dr;
			// A loaded object counts as unmodified until a setter stores a different value.
			Changed = false;

		}

		#region Properties

		/// <summary>
		/// Every property follows this pattern: get returns the field, and set stores the value and
		/// sets Changed only when the new value differs.
		/// </summary>
		public object _ID
		{
			get
			{
				return ID;
			}
			set
			{
				// With both operands typed object, != compares references, not values. For
				// example, with Summe holding a boxed 0, setting _Summe = 0 boxes a new 0, the
				// references differ, and Changed becomes true. Setting DBNull.Value over
				// DBNull.Value leaves Changed alone, because DBNull.Value is a single instance.
				if (ID != value)
				{
					ID = value;
					Changed = true;
				}
			}
		}

		public object _BenutzerID
		{
			get
			{
				return BenutzerID;
			}
			set
			{
				if (BenutzerID != value)
				{
					BenutzerID = value;
					Changed = true;
				}
			}
		}

		public object _Datum
		{
			get
			{
				return Datum;
			}
			set
			{
				if (Datum != value)
				{
					Datum = value;
					Changed = true;
				}
			}
		}

		public object _AngebotVom
		{
			get
			{
				return AngebotVom;
			}
			set
			{
				if (AngebotVom != value)
				{
					AngebotVom = value;
					Changed = true;
				}
			}
		}

		public object _AngebotsNummer
		{
			get
			{
				return AngebotsNummer;
			}
			set
			{
				if (AngebotsNummer != value)
				{
					AngebotsNummer = value;
					Changed = true;
				}
			}
		}

		public object _AktenzeichenID
		{
			get
			{
				return AktenzeichenID;
			}
			set
			{
				if (AktenzeichenID != value)
				{
					AktenzeichenID = value;
					Changed = true;
				}
			}
		}

		public object _MwStNormal
		{
			get
			{
				return MwStNormal;
			}
			set
			{
				if (MwStNormal != value)
				{
					MwStNormal = value;
					Changed = true;
				}
			}
		}

		public object _MwStReduziert
		{
			get
			{
				return MwStReduziert;
			}
			set
			{
				if (MwStReduziert != value)
				{
					MwStReduziert = value;
					Changed = true;
				}
			}
		}

		public object _Summe
		{
			get
			{
				return Summe;
			}
			set
			{
				// After the parameterless constructor, Summe holds its own boxed 0, so any
				// assignment of a freshly boxed number, even 0, counts as a change.
				if (Summe != value)
				{
					Summe = value;
					Changed = true;
				}
			}
		}

		public object _FirmaID
		{
			get
			{
				return FirmaID;
			}
			set
			{
				if (FirmaID != value)
				{
					FirmaID = value;
					Changed = true;
				}
			}
		}

		public object _KostenstellenID
		{
			get
			{
				return KostenstellenID;
			}
			set
			{
				if (KostenstellenID != value)
				{
					KostenstellenID = value;
					Changed = true;
				}
			}
		}

		public object _PSPElementID
		{
			get
			{
				return PSPElementID;
			}
			set
			{
				if (PSPElementID != value)
				{
					PSPElementID = value;
					Changed = true;
				}
			}
		}

		public object _COAuftragID
		{
			get
			{
				return COAuftragID;
			}
			set
			{
				if (COAuftragID != value)
				{
					COAuftragID = value;
					Changed = true;
				}
			}
		}

		public object _StatusID
		{
			get
			{
				return StatusID;
			}
			set
			{
				if (StatusID != value)
				{
					StatusID = value;
					Changed = true;
				}
			}
		}

		public object _ZahlungsbedingungID
		{
			get
			{
				return ZahlungsbedingungID;
			}
			set
			{
				if (ZahlungsbedingungID != value)
				{
					ZahlungsbedingungID = value;
					Changed = true;
				}
			}
		}
		public object _Belegdatum
		{
			get
			{
				return Belegdatum;
			}
			set
			{
				if (Belegdatum != value)
				{
					Belegdatum = value;
					Changed = true;
				}
			}
		}
		public object _Kopftext
		{
			get
			{
				return Kopftext;
			}
			set
			{
				if (Kopftext != value)
				{
					Kopftext = value;
					Changed = true;
				}
			}
		}

		public object _Fusstext
		{
			get
			{
				return Fusstext;
			}
			set
			{
				if (Fusstext != value)
				{
					Fusstext = value;
					Changed = true;
				}
			}
		}

		public object _Notiz
		{
			get
			{
				return Notiz;
			}
			set
			{
				if (Notiz != value)
				{
					Notiz = value;
					Changed = true;
				}
			}
		}

		public object _RabattProzent
		{
			get
			{
				return RabattProzent;
			}
			set
			{
				// RabattProzent starts as a boxed true, so assigning true again from a bool boxes
				// a new object and still marks the record changed.
				if (RabattProzent != value)
				{
					RabattProzent = value;
					Changed = true;
				}
			}
		}

		public object _Rabatt
		{
			get
			{
				return Rabatt;
			}
			set
			{
				if (Rabatt != value)
				{
					Rabatt = value;
					Changed = true;
				}
			}
		}

		public object _SendToSAP
		{
			get
			{
				return SendToSAP;
			}
			set
			{
				if (SendToSAP != value)
				{
					SendToSAP = value;
					Changed = true;
				}
			}
		}

		public object _SendToSAPOk
		{
			get
			{
				return SendToSAPOk;
			}
			set
			{
				if (SendToSAPOk != value)
				{
					SendToSAPOk = value;
					Changed = true;
				}
			}
		}

		public object _SendToSAPBenutzerID
		{
			get
			{
				return SendToSAPBenutzerID;
			}
			set
			{
				if (SendToSAPBenutzerID != value)
				{
					SendToSAPBenutzerID = value;
					Changed = true;
				}
			}
		}

		public object _SAPError
		{
			get
			{
				return SAPError;
			}
			set
			{
				if (SAPError != value)
				{
					SAPError = value;
					Changed = true;
				}
			}
		}

		public object _SAPErrorMessage
		{
			get
			{
				return SAPErrorMessage;
			}
			set
			{
				if (SAPErrorMessage != value)
				{
					SAPErrorMessage = value;
					Changed = true;
				}
			}
		}

		public object _Deleted
		{
			get
			{
				return Deleted;
			}
			set
			{
				// Only the field and Changed are updated; nothing in this class removes Datarow or
				// acts on the flag.
				if (Deleted != value)
				{
					Deleted = value;
					Changed = true;
				}
			}
		}

		public object _WareneingangErfolgt
		{
			get
			{
				return WareneingangErfolgt;
			}
			set
			{
				if (WareneingangErfolgt != value)
				{
					WareneingangErfolgt = value;
					Changed = true;
				}
			}
		}

		public object _SachkontoID
		{
			get
			{
				return SachkontoID;
			}
			set
			{
				if (SachkontoID != value)
				{
					SachkontoID = value;
					Changed = true;
				}
			}
		}

		#endregion


		/// <summary>
		/// One table serves all instances; it is created when the class is first used and replaced
		/// by each call to CreateDataRow. Although it is declared last, it is initialized before
		/// any instance initializer runs, so the Datarow initializer never sees null.
		/// </summary>
		private static System.Data.DataTable Datatable = new System.Data.DataTable();
	}
}
