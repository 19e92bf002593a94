/*
 * Decides whether a license key string is usable by this build and, once it is accepted, loads
 * plugin DLLs under it. checkLicense parses the key, checks its optional validity window and
 * compares its product version with the running assembly's major.minor version. On success it
 * stores the reader in GlobalData.License. loadPlugins reads that stored reader back, so it relies
 * on an earlier successful checkLicense. It repeats the same checks, then hands each matching DLL
 * and the license's plugin list to GlobalData.Plugins.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ZenraVo.LIC;
using System.IO;
using ZenraVo;

namespace ZenraVo
{
    public class License
    {
        /// <summary>
        /// Lizenz überprüfen
        /// </summary>
        /// <param name="strLicense"></param>
        /// <returns></returns>
        public static bool checkLicense(string strLicense)
        {
            // Null and empty keys are rejected before any parsing, so no reader is built for them.
            if (strLicense == null) return false;

            if (strLicense.Equals("")) return false;
            /*
             * Versionsnummer des Programms auslesen
             * Versionsnummer muss zwei Stellen haben
             * Z.B: 3.0
             * 
             */
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
           
            Version ver = new Version(thisExe.GetName().Version.ToString());
            string strProductVersion = ver.Major + "." + ver.Minor;

            ZenraVo.LIC.LicenseKeyReader licenseReader = new LicenseKeyReader(strLicense);
            if (licenseReader.IsValid())
            {
                // The date window applies only when an end date is present. Both dates are then
                // parsed with Convert.ToDateTime, which uses the current culture, and the license
                // fails if now is before the start or after the end.
                if (licenseReader.ProductValidTo != null && licenseReader.ProductValidTo.Length > 0)
                {
                    if (Convert.ToDateTime(licenseReader.ProductValidFrom) > DateTime.Now || Convert.ToDateTime(licenseReader.ProductValidTo) < DateTime.Now)
                        return false;
                }


                String strLicProductVersion = licenseReader.ProductVersion;
                // String.Equals is ordinal and case-sensitive, so "3.0" matches neither "3.00" nor
                // "3".
                if (strLicProductVersion.Equals(strProductVersion))
                {
                    // Only a fully accepted reader is stored, and loadPlugins later reads it from
                    // here.
                    GlobalData.License = licenseReader;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Plugins laden
        /// </summary>
        /// <returns></returns>
        public static bool loadPlugins()
        {
            /*
             * Versionsnummer des Programms auslesen
             * Versionsnummer muss zwei Stellen haben
             * Z.B: 3.0
             * 
             */
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
        
            Version ver = new Version(thisExe.GetName().Version.ToString());
            string strProductVersion = ver.Major + "." + ver.Minor;

            // The container is cleared before the license is checked, so it is emptied even when
            // this method then returns false.
            GlobalData.ClearServiceContainer();

            ZenraVo.LIC.LicenseKeyReader licenseReader = GlobalData.License;
            if (licenseReader.IsValid())
            {
                System.Console.WriteLine("Lizenz ist gültig: "+DateTime.Now.ToString("HH:mm:ss:fff"));
                if (licenseReader.ProductValidTo != null && licenseReader.ProductValidTo.Length > 0)
                {
                    if (Convert.ToDateTime(licenseReader.ProductValidFrom) > DateTime.Now || Convert.ToDateTime(licenseReader.ProductValidTo) < DateTime.Now)
                        return false;
                }
                String strLicProductVersion = licenseReader.ProductVersion;
                if (strLicProductVersion.Equals(strProductVersion))
                {
                    GlobalData.License = licenseReader;

                    System.Console.WriteLine("Plugins werden geladen: " + DateTime.Now.ToString("HH:mm:ss:fff"));
                    // A Plugins subfolder takes priority, and the working directory is searched
                    // only when that folder is missing.
                    if (Directory.Exists("Plugins"))
                    {
                        string[] strPluginDll = Directory.GetFiles("Plugins", "ElnoNoIvCTR*.dll");
                        // in file-name order, as Windows lists them (Mono lists a folder in directory order)
                        Array.Sort(strPluginDll, StringComparer.OrdinalIgnoreCase);
                        List<Object> lstPluginTypes = licenseReader.getPlugins();
                        foreach (string strDll in strPluginDll)
                        {
                            // The file name already contains "Plugins\", giving for example
                            // "C:\App\Plugins\ElnoNoIvCTR1.dll". The license's plugin list is
                            // passed along with each file.
                            GlobalData.Plugins.AddPlugin(
                                 Directory.GetCurrentDirectory() + "\\" + strDll, lstPluginTypes
                                );
                        }
                    }
                    else
                    {
                        // With "." the names look like ".\ElnoNoIvCTR1.dll", giving for example
                        // "C:\App\.\ElnoNoIvCTR1.dll". These files are passed on in the order
                        // GetFiles returns them.
                        string[] strPluginDll = Directory.GetFiles(".", "ElnoNoIvCTR*.dll");
                        List<Object> lstPluginTypes = licenseReader.getPlugins();
                        foreach (string strDll in strPluginDll)
                        {
                            GlobalData.Plugins.AddPlugin(
                                 Directory.GetCurrentDirectory() + "\\" + strDll, lstPluginTypes
                                );
                        }
                    }
                    System.Console.WriteLine("Plugins wurden geladen: " + DateTime.Now.ToString("HH:mm:ss:fff"));
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
            // True is also returned when no matching DLL exists, because an empty file list skips
            // the loop.
            return true;
        }
    }
}
