using ZenraVo.BLL;
using ZenraVo.DAL;
using IxnoRix;

namespace RaldaTor.Contract
{
    /// <summary>
    /// Service the plug-in registers with the host (Component.AusgabeBarcode): the issue label of an
    /// item, for its current holder or for a given person, and the printer it goes to.
    /// </summary>
    public interface IAusgabeBarcode
    {
        IBarcode GetAusgabeBarcode(DataAccessSQLClient dal, Rights userRights, int inventarID);
        IBarcode GetAusgabeBarcode(DataAccessSQLClient dal, Rights userRights, int inventarID, int personalID);
        string PrinterName { get; }
    }
}
