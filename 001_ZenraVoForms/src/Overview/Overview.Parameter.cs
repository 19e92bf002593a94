/*
 * Holds the nested helper types of the Overview docking form, which carry data and callback
 * signatures. FillListViewParameter bundles the options for one list fill into a single object.
 * GetInventarResult wraps a loaded DataSet. CounterParameter bundles a set of filter values. The
 * two delegate types describe methods taking one FillListViewParameter or no arguments. An
 * instance of either can be passed wherever a Delegate is expected, such as Control.Invoke.
 */
#region

using System.Collections.Generic;
using System.Data;
using ElnoNoIvActionManager;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ElnoNoIvCTRInventar.Contract;
using ZenraVo.ITF;
using ZenraVo.LIC;
using ZenraVo.ICO;
using HuDREPORTS;
using Infralution.Controls.VirtualTree;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;

#endregion

namespace ZenraVo.Forms.Overview
{
	public partial class Overview : DockContent, IContentNotifier
	{
		#region Delegates

		/// <summary>
		/// Matches a method that takes a whole FillListViewParameter, so one object can carry every
		/// fill option instead of nine separate arguments.
		/// </summary>
		private delegate void FillListViewInventarDelegate(FillListViewParameter p);

		private delegate void setInventarDataDelegate();

		#endregion

		/// <summary>
		/// Most values are fixed by the constructor and exposed through get-only properties.
		/// Bezeichnung and the two search lists also have setters, so only those can change after
		/// construction.
		/// </summary>
		private class FillListViewParameter
		{
			private string bezeichnung;

			public string Bezeichnung
			{
				get
				{
					return bezeichnung;
				}
				set
				{
					bezeichnung = value;
				}
			}

			/// <summary>
			/// There is no setter, so a different page needs a new FillListViewParameter.
			/// </summary>
			private int pageIndex;
			public int PageIndex
			{
				get { return pageIndex; }
			}

			private string orderby;
			public string OrderBy
			{
				get { return orderby; }
			}

			private string orderbydirection;
			public string OrderByDirection
			{
				get { return orderbydirection; }
			}

			private VirtualTreeBuilderInventar.Sicht darstellung;
			public VirtualTreeBuilderInventar.Sicht Darstellung
			{
				get { return darstellung; }
			}

			private bool activeOnly;
			public bool ActiveOnly
			{
				get { return activeOnly; }
			}

			private bool show0MengenInventare;
			public bool Show0MengenInventare
			{
				get { return show0MengenInventare; }
			}

			/// <summary>
			/// Assigning a List only stores its reference, so later changes made through the
			/// caller's list are also seen here.
			/// </summary>
			private List<DynamicSearchParameter> erweitertesuchparameter;
			public List<DynamicSearchParameter> Erweitertesuchparameter
			{
				get { return erweitertesuchparameter; }
				set { erweitertesuchparameter = value; }
			}

			private List<SelectedSearchParameter> selectedSuchparameter;
			public List<SelectedSearchParameter> SelectedSuchparameter
			{
				get { return selectedSuchparameter; }
				set { selectedSuchparameter = value; }
			}

			/// <summary>
			/// Copies each argument straight into its field without checks, so null strings or
			/// lists are stored as given.
			/// </summary>
			public FillListViewParameter(string pBezeichnung, int pPageIndex, string pOrderBy, string pOrderByDirection, VirtualTreeBuilderInventar.Sicht pDarstellung, bool pAktiveOnly, bool pShow0MengenInventare, List<DynamicSearchParameter> pErweitertesuchparameter, List<SelectedSearchParameter> pSelectedSuchparameter)
			{
				bezeichnung = pBezeichnung;
				pageIndex = pPageIndex;
				orderby = pOrderBy;
				orderbydirection = pOrderByDirection;
				darstellung = pDarstellung;
				activeOnly = pAktiveOnly;
				show0MengenInventare = pShow0MengenInventare;
				erweitertesuchparameter = pErweitertesuchparameter;
				selectedSuchparameter = pSelectedSuchparameter;
			}
		}

		/// <summary>
		/// Exposes the wrapped DataSet through a get-only property, so the reference cannot be
		/// swapped after construction. The DataSet's own tables can still change.
		/// </summary>
		private class GetInventarResult
		{

			private DataSet dsInventar;
			public DataSet DSInventar
			{
				get { return dsInventar; }
			}

			public GetInventarResult(DataSet pDSInventar)
				: base()
			{
				dsInventar = pDSInventar;
			}

		}

		#region CounterParameter

		/// <summary>
		/// Every property is get-only and set only by the constructor, so the filter values stay
		/// fixed after construction. The exception is the contents of the SuchTextDetailDaten list.
		/// </summary>
		internal class CounterParameter
		{
			#region Fields

			private bool gruppierteDaten;

			private string standorte;

			/// <summary>
			/// Each UserSelected flag sits beside its filter string, so the two can be passed on
			/// together and read side by side.
			/// </summary>
			private bool userSelectedStandorte;

			private string personal;

			private bool userSelectedPersonal;

			private string abteilungen;

			private string warengruppen;

			private string kostenstellen;

			private bool userSelectedKostenstelle;

			private string status;

			private List<DynamicSearchParameter> suchTextDetailDaten;

			private string suchText;

			private bool aktiveOnly;

			private bool show0MengenInventare;

			#endregion

			#region Constructors and Destructors

			/// <summary>
			/// Most arguments map to the field of the same name. pSearchText becomes SuchText,
			/// pSearchFields becomes SuchTextDetailDaten, and pNurAktiveInventare becomes
			/// AktiveOnly.
			/// </summary>
			internal CounterParameter(
				bool pGruppierteDaten,
				string pStandorte,
				bool pUserSelectedStandorte,
				string pPersonal,
				bool pUserSelectedPersonal,
				string pAbteilungen,
				string pWarengruppen,
				string pKostenstellen,
				bool pUserSelectedKostenstelle,
				string pStatus,
				string pSearchText,
				bool pNurAktiveInventare,
				bool pShow0MengenInventare,
				Dictionary<int, string> pDynamicFeldDefSelect,
				List<DynamicSearchParameter> pSearchFields)
			{
				this.gruppierteDaten = pGruppierteDaten;
				this.standorte = pStandorte;
				this.userSelectedStandorte = pUserSelectedStandorte;
				this.personal = pPersonal;
				this.userSelectedPersonal = pUserSelectedPersonal;
				this.abteilungen = pAbteilungen;
				this.warengruppen = pWarengruppen;
				this.kostenstellen = pKostenstellen;
				this.userSelectedKostenstelle = pUserSelectedKostenstelle;
				this.status = pStatus;
				this.personal = pPersonal;
				// Only the reference is stored, so the instance shares this search list with
				// whoever built it.
				this.suchTextDetailDaten = pSearchFields;
				this.suchText = pSearchText;
				this.aktiveOnly = pNurAktiveInventare;
				this.show0MengenInventare = pShow0MengenInventare;
			}

			#endregion

			#region Properties

			public bool GruppierteDaten
			{
				get
				{
					return this.gruppierteDaten;
				}
			}

			public string Standorte
			{
				get
				{
					return this.standorte;
				}
			}

			public bool UserSelectedStandorte
			{
				get
				{
					return userSelectedStandorte;
				}
			}

			public string Personal
			{
				get
				{
					return this.personal;
				}
			}

			public bool UserSelectedPersonal
			{
				get
				{
					return userSelectedPersonal;
				}
			}

			public string Status
			{
				get
				{
					return this.status;
				}
			}

			/// <summary>
			/// Returns the stored reference itself, so callers that add to or remove from this list
			/// change the data this instance holds.
			/// </summary>
			public List<DynamicSearchParameter> SuchTextDetailDaten
			{
				get
				{
					return this.suchTextDetailDaten;
				}
			}

			public string SuchText
			{
				get
				{
					return this.suchText;
				}
			}

			public string Abteilungen
			{
				get
				{
					return this.abteilungen;
				}
			}

			public string Warengruppen
			{
				get
				{
					return this.warengruppen;
				}
			}

			public string Kostenstellen
			{
				get
				{
					return kostenstellen;
				}
			}

			public bool UserSelectedKostenstelle
			{
				get
				{
					return userSelectedKostenstelle;
				}
			}

			public bool AktiveOnly
			{
				get
				{
					return aktiveOnly;
				}
			}

			/// <summary>
			/// Passed through exactly as given to the constructor; nothing here combines it with
			/// AktiveOnly or the other filters.
			/// </summary>
			public bool Show0MengenInventare
			{
				get
				{
					return show0MengenInventare;
				}
			}

			#endregion
		}

		#endregion
	}
}
