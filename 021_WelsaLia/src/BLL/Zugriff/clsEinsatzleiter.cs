/*
 * Returns the EinsatzleiterGetPGs scalar. If the query throws, the default "0" is returned, while
 * a null or empty scalar passes through unchanged.
 */
using System;
using ZenraVo.DAL;

namespace WelsaLia.BLL.Zugriff
{
    class clsEinsatzleiter
    {
        public static string GetEinsatzleiterPGs()
        {
            string PGString = "0";
            try
            {
                DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
                PGString = Global.DAL.getScalar(clsSQLBefehle.EinsatzleiterGetPGs, Parameters);
            }
            catch (Exception)
            {

                
            }
            return PGString;
        }
    }
}
