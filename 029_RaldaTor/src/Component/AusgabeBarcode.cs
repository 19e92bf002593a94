/*
 * Builds the issue barcode for one inventory item. getBarcode loads the item through InventarDB.
 * It then settles which person holds the item: either the caller's personal ID, or the single
 * person-type location that AusgabeBarcodeDB.GetStandorteAnPersonal returns. For that person it
 * reads the display name and the affiliation field through PersonalDB, along with the item's
 * last-issue value, and wraps them with the item in an AusgabeBarcodeKK. Both public overloads
 * share this path.
 */
using System;

using System.Windows.Forms;
using System.Data;

using RaldaTor.Barcodes;
using RaldaTor.Contract;

using IxnoRix;
using IxnoRix.BarcodeBuilder;

using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace RaldaTor.Component
{
    public class AusgabeBarcode : IAusgabeBarcode, IContract
    {
        #region IAusgabeBarcode Member

        /// <summary>
        /// Leaves the person open, so the holder is worked out from the item's person-type
        /// locations.
        /// </summary>
        public IBarcode GetAusgabeBarcode(ZenraVo.DAL.DataAccessSQLClient dal, Rights userRights, int inventarID)
        {
            return this.getBarcode(dal, userRights, inventarID, null);
        }

        /// <summary>
        /// Uses the given personal ID directly and skips the location lookup.
        /// </summary>
        public IBarcode GetAusgabeBarcode(ZenraVo.DAL.DataAccessSQLClient dal, Rights userRights, int inventarID, int personalID)
        {
            return this.getBarcode(dal, userRights, inventarID, personalID);
        }

        /// <summary>
        /// Read from Global.Host on each access, so a changed host setting is picked up on the next
        /// call.
        /// </summary>
        public string PrinterName
        {
            get
            {
                return Global.Host.PrinterNameAusgabeKK;
            }
        }

        #endregion


        /// <summary>
        /// Returns null when the item ID yields no item, or when no person label gets set, for
        /// example when personalID is null and the item has no person-type location.
        /// </summary>
        private IBarcode getBarcode(ZenraVo.DAL.DataAccessSQLClient dal, Rights userRights, int inventarID, int? personalID)
        {
            IBarcode barcodeResult = null;

            Form frmTmp = new Form();
     
            InventarDB inventarDB = new InventarDB(dal, userRights);
            Inventar iInv = inventarDB.getInventar(inventarID);

            if (iInv != null)
            {
                AusgabeBarcodeDB ausgabeBarcodeDB = new AusgabeBarcodeDB(dal);

                string personalBezeichnung = null;
                string personalZugehoerigkeit = null;
                string letzteAusgabe = null;

                if (!personalID.HasValue)
                {
                    DataTable tblStandorte = ausgabeBarcodeDB.GetStandorteAnPersonal(inventarID);

                    if (tblStandorte != null)
                    {
                        if (tblStandorte.Rows.Count > 0)
                        {
                            // Exactly one location row names the holder. Two or more rows get only
                            // the placeholder label "*mehrere*", with affiliation and last issue
                            // left null. Zero rows leave the label null, so no barcode is built.
                            if (tblStandorte.Rows.Count == 1)
                            {
                                // The StandortID of a person-type location is passed to PersonalDB
                                // as the personal ID.
                                int useStandortID = Convert.ToInt32(tblStandorte.Rows[0]["StandortID"]);

                                PersonalDB personalDB = new PersonalDB(dal);
                                personalBezeichnung = personalDB.GetPersonal(useStandortID).BezeichnungKomplett;
                                personalZugehoerigkeit = personalDB.GetPersonalFeld(useStandortID, Global.CodeFlagZugehoerigkeit);
                                letzteAusgabe = inventarDB.getinventarDatenByCodeFlag(iInv.ID, Global.CodeFlagLetzteAusgabe);
                            }
                            else
                            {
                                personalBezeichnung = "*mehrere*";
                            }
                        }
                    }
                }
                else
                {
                    PersonalDB personalDB = new PersonalDB(dal);
                    personalBezeichnung = personalDB.GetPersonal(personalID.Value).BezeichnungKomplett;
                    personalZugehoerigkeit = personalDB.GetPersonalFeld(personalID.Value, Global.CodeFlagZugehoerigkeit);
                    letzteAusgabe = inventarDB.getinventarDatenByCodeFlag(iInv.ID, Global.CodeFlagLetzteAusgabe);
                }

                if (personalBezeichnung != null)
                {
                    if (letzteAusgabe != null)
                    {
                        // An empty string is kept as is. Otherwise Convert.ToDateTime parses it
                        // with the current culture, and only the short date goes on the barcode,
                        // so any time part is dropped.
                        if (letzteAusgabe.Length > 0)
                        {
                            letzteAusgabe = Convert.ToDateTime(letzteAusgabe).ToShortDateString();
                        }
                    }

                    IBarcode barcodeAusgabe = new AusgabeBarcodeKK(personalBezeichnung, iInv, personalZugehoerigkeit, letzteAusgabe);
                    BarcodeBuilder builder = new BarcodeBuilder();
                    barcodeResult = barcodeAusgabe;
                }
            }

            return barcodeResult;
        }
    }
}
