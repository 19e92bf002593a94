/*
 * Books stock changes for an inventory item through BestandsveraenderungDB. Each public method
 * looks up a Verbrauchsart by a fixed code and passes its Id, the item and optional assignment
 * ids, the quantity, the remark and the current user's ID to one booking call. The booking counts
 * as successful when that call returns a value. If the type lookup yields null, nothing is booked
 * and false is returned.
 */
using ZenraVo.BLL.Bestandsveraenderung;
using ZenraVo.DAL;
using ZenraVo.Forms;

namespace ZenraVo.Forms.Details.Controls
{
	public class Bestandsveraenderungsservice
	{
		private BestandsveraenderungDB _bvDB;

		public Bestandsveraenderungsservice(DataAccessSQLClient dal, ZenraVo.BLL.Rights userRights)
		{
			this._bvDB = new BestandsveraenderungDB(dal, userRights);
		}

		public bool BestandErhoehen(int inventarId, int? standortId, int? personalId, int? kostenstellenId, int? abteilungsId, decimal menge, string bemerkung)
		{
			Verbrauchsart verbrauchsart = this.GetVerbrauchsart("B_ERHOEHUNG");
			if (verbrauchsart != null && this._bvDB != null)
			{
				// The user ID is read from GlobalData at call time, not supplied by the caller.
				return this._bvDB.Bestandsveraenderung(verbrauchsart.Id, inventarId, standortId, personalId, kostenstellenId, abteilungsId, menge, GlobalData.CurrentUser.ID, bemerkung).HasValue;
			}
			return false;
		}

		public bool BestandReduzieren(int inventarId, int? standortId, int? personalId, int? kostenstellenId, int? abteilungsId, decimal menge, string bemerkung)
		{
			// Only the looked-up type differs from BestandErhoehen; menge is passed unchanged.
			Verbrauchsart verbrauchsart = this.GetVerbrauchsart("B_REDUZIERUNG");
			if (verbrauchsart != null && this._bvDB != null)
			{
				return this._bvDB.Bestandsveraenderung(verbrauchsart.Id, inventarId, standortId, personalId, kostenstellenId, abteilungsId, menge, GlobalData.CurrentUser.ID, bemerkung).HasValue;
			}
			return false;
		}

		public bool WareneingangBuchen(int inventarId, int? standortId, int? personalId, int? kostenstellenId, int? abteilungsId, decimal menge, string bemerkung)
		{
			Verbrauchsart verbrauchsart = this.GetVerbrauchsart("W_EINGANG");
			if (verbrauchsart != null && this._bvDB != null)
			{
				return this._bvDB.Bestandsveraenderung(verbrauchsart.Id, inventarId, standortId, personalId, kostenstellenId, abteilungsId, menge, GlobalData.CurrentUser.ID, bemerkung).HasValue;
			}
			return false;
		}

		/// <summary>
		/// Returns null without a data layer, which callers treat as failure.
		/// </summary>
		private Verbrauchsart GetVerbrauchsart(string CODEFLAG)
		{
			if (this._bvDB != null)
			{
				return this._bvDB.GetVerbrauchsart(CODEFLAG, true);
			}
			return null;
		}
	}
}
