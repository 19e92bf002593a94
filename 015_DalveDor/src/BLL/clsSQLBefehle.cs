/*
 * Empty class with only a default constructor.
 */
namespace DalveDor.BLL
{
    public class clsSQLBefehle
    {
        public clsSQLBefehle()
        { }
    }
}
