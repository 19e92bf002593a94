/*
 * Keeps the DataAccessSQLClient given at construction in the public Dal field.
 */
using ZenraVo.DAL;

namespace IxviVia.BLL
{
    public class UmbuchenDB
    {

        public DataAccessSQLClient Dal;

        public UmbuchenDB(DataAccessSQLClient pDal)
        {
            Dal = pDal;
        }
    }
}
