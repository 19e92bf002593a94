using ZenraVo.DAL;

namespace LorvaRio
{
    /// <summary>
    /// The key store's inventory queries: the clothing store's (029 RaldaTor's KleiderkammerDB),
    /// under the name this module's Global and frmMain give it.
    /// </summary>
    public class SchluesselverwaltungDB : RaldaTor.KleiderkammerDB
    {
        public SchluesselverwaltungDB(DataAccessSQLClient pDal) : base(pDal)
        {
        }
    }
}
