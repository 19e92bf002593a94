using System.Resources;

namespace LanvaFen.IMPORT
{
    /// <summary>
    /// The texts behind the importer's code keys, read from the resource set LanvaFen.IMPORT.CodeStrings.
    /// The texts are not shipped (the set is empty), so each lookup gives null.
    /// </summary>
    public class CodeStrings
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new ResourceManager("LanvaFen.IMPORT.CodeStrings", typeof(CodeStrings).Assembly);
                return resourceMan;
            }
        }

        public static string Pruefgereat { get { return ResourceManager.GetString("Pruefgereat"); } }
        public static string ErstellDatum { get { return ResourceManager.GetString("ErstellDatum"); } }
    }
}
