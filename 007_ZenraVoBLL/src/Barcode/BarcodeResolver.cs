using System;
using ZenraVo.DAL;

namespace ZenraVo.BLL.Barcode
{
    /// <summary>
    /// Klasse für die Auslösung von Buchungsmöglichkeiten anhand eines Barcodes.
    /// </summary>
    public class BarcodeResolver
    {
        private DataAccessSQLClient _dal;
        private Rights _rights;

        private InventarDB _invdb;
        private PersonalDB _pdb;
        private KostenstellenDB _kdb;

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeResolver"/> class.
        /// </summary>
        /// <param name="dal">The dal.</param>
        /// <param name="rights">The rights.</param>
        public BarcodeResolver(DataAccessSQLClient dal, Rights rights)
        {
            if (dal == null)
                throw new ArgumentNullException("dal");
            if (rights == null)
                throw new ArgumentNullException("rights");

            _dal = dal;
            _rights = rights;

            _invdb = new InventarDB(_dal, _rights);
            _pdb = new PersonalDB(_dal);
            _kdb = new KostenstellenDB(_dal);
        }

        /// <summary>
        /// Gets the business object by barcode.
        /// </summary>
        /// <param name="barcode">The barcode.</param>
        /// <returns></returns>
        public Object GetBusinessObject(string barcode)
        {
            // Checked in order staff, cost centre, inventory; the first match wins, so a code
            // matching several kinds resolves to the earliest.
            Personal personal;
            if (IsPersonalBarcode(barcode, out personal))
                return personal;

            Kostenstelle kst;
            if (IsKostenstellenBarcode(barcode, out kst))
                return kst;

            Inventar inv;
            if (IsInventarBarcode(barcode, out inv))
                return inv;

            return null;
        }

        /// <summary>
        /// Determines whether the specified barcode is a personal barcode. Personal barcodes have to start with "PO".
        /// </summary>
        /// <param name="barcode">The barcode.</param>
        /// <returns>
        /// 	<c>true</c> if the specified barcode is personal barcode; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPersonalBarcode(String barcode)
        {
            bool retVal = false;

            // The prefix check ignores case, but the remainder after the two characters is passed
            // on unchanged; a null barcode throws.
            if (barcode.ToUpper().StartsWith("PO"))
            {
                string BC = barcode.Substring(2);
                if (_pdb != null)
                {
                    retVal = _pdb.ExistsPersonal(BC);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Determines whether the specified barcode is personal barcode.
        /// </summary>
        /// <param name="barcode">The barcode.</param>
        /// <param name="personal">The personal.</param>
        /// <returns>
        /// 	<c>true</c> if the specified barcode is personal barcode; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPersonalBarcode(String barcode, out Personal personal)
        {
            bool retVal = false;
            personal = null;

            if (barcode.ToUpper().StartsWith("PO"))
            {
                string BC = barcode.Substring(2);
                if (_pdb != null)
                {
                    personal = _pdb.GetPersonal(BC);
                    if (personal != null)
                        retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Determines whether [is kostenstellen barcode] [the specified barcode].
        /// </summary>
        /// <param name="barcode">The barcode.</param>
        /// <param name="kostenstelle">The Kostenstelle.</param>
        /// <returns>
        /// 	<c>true</c> if [is kostenstellen barcode] [the specified barcode]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsKostenstellenBarcode(String barcode, out Kostenstelle kostenstelle)
        {
            bool retVal = false;
            kostenstelle = null;

            // Same pattern with a three-character prefix, e.g. "kst100" looks up "100".
            if (barcode.ToUpper().StartsWith("KST"))
            {
                string BC = barcode.Substring(3);
                if (_kdb != null)
                {
                    kostenstelle = _kdb.GetKostenstelle(BC);
                    if (kostenstelle != null)
                        retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Determines whether [is inventar barcode] [the specified barcode].
        /// </summary>
        /// <param name="barcode">The barcode.</param>
        /// <returns>
        /// 	<c>true</c> if [is inventar barcode] [the specified barcode]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInventarBarcode(String barcode)
        {
            bool retVal = false;

            if (_invdb != null)
            {
                int result;
                // This overload only accepts numeric barcodes, whereas the out overload passes the
                // raw string to getInventar, so the two can disagree.
                if (Int32.TryParse(barcode, out result))
                    retVal = _invdb.existsInventar(result);
            }
            return retVal;
        }

        /// <summary>
        /// Determines whether the specified barcode is inventar barcode.
        /// </summary>
        /// <param name="barcode">The barcode.</param>
        /// <param name="inventar">The inventar.</param>
        /// <returns>
        /// 	<c>true</c> if [is inventar barcode] [the specified barcode]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInventarBarcode(String barcode, out Inventar inventar)
        {
            bool retVal = false;
            inventar = null;

            if (_invdb != null)
            {
                // No prefix is checked, so any string not taken by the staff or cost-centre checks
                // is tried as an inventory barcode.
                inventar = _invdb.getInventar(barcode);
                if (inventar != null)
                    retVal = true;
            }

            return retVal;
        }
    }
}
