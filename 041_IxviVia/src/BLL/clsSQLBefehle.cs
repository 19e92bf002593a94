/*
 * Declares one public static string field, xxx, shared across the process.
 */
namespace IxviVia.BLL
{
    public class clsSQLBefehle
    {

        public static string xxx = "";
    }
}
