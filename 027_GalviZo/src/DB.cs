namespace GalviZo
{
    /// <summary>
    /// The type of GlobalData.DB. The first commit holds no SQL of this module and nothing reads
    /// GlobalData.DB, so the class has no members.
    /// </summary>
    public class DB
    {
    }
}
