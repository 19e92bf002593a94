/*
 * Classifies the running Windows version from Environment.OSVersion, adds service-pack text and a
 * 32/64-bit flag, and packs all three into an OSInfo object. The Win9x platform is told apart by
 * the minor version number, the NT platform by the major and minor numbers; any other platform
 * stays undefined. Service pack and architecture are worked out only when a version was
 * recognised.
 */
using System;
using System.Net.NetworkInformation;

namespace ZenraVo.BLL.OSInfo
{
    /// <summary>
    /// All members are static, so callers use GetOsInfo.getOSInfo() without creating an instance.
    /// </summary>
    public class GetOsInfo
    {
        /// <summary>
        /// Enumeration für alle Windows Versionen
        /// </summary>
        public enum eOperatingSystem
        {
            undefined = 0,
            Win95,
            Win98SE,
            Win98,
            WinMe,
            NT3_51,
            NT4_0,
            Win2000,
            WinXP,
            WinVista,
            Win7,
            Win10,
            MacOSX
        }

        /// <summary>
        /// Enumeration der Architektur
        /// </summary>
        public enum eBitVersion
        {
            undefined = 0,
            bit32,
            bit64
        }
        /// <summary>
        /// Diese Funktion ermittelt Informationen über das auf dem PC befindliche Betriebssystem.
        /// Folgende Informationen werden erkannt: Windows Version, Service Pack, Architektur
        /// 
        /// </summary>
        /// <returns>OSInfo - objekt mit obigen Informationen</returns>
        public static OSInfo getOSInfo()
        {
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;

            eOperatingSystem win_version = eOperatingSystem.undefined;

            //Windowsversion erkennen
            if (os.Platform == PlatformID.Win32Windows)
            {
                // On the Win32Windows platform, minor versions 0, 10 and 90 give 95, 98 and Me;
                // any other minor stays undefined.
                switch (vs.Minor)
                {
                    case 0:
                        win_version = eOperatingSystem.Win95;
                        break;

                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                            win_version = eOperatingSystem.Win98SE;
                        else
                            win_version = eOperatingSystem.Win98;
                        break;

                    case 90:
                        win_version = eOperatingSystem.WinMe;
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                // On NT, major 5 with minor 0 is 2000 and any other 5.x is XP; major 6 with minor
                // 0 is Vista and any other 6.x, for example 6.2, is Win7. A major above 6 matches
                // no case and stays undefined.
                switch (vs.Major)
                {
                    case 3:
                        win_version = eOperatingSystem.NT3_51;
                        break;
                    case 4:
                        win_version = eOperatingSystem.NT4_0;
                        break;

                    case 5:
                        if (vs.Minor == 0)
                            win_version = eOperatingSystem.Win2000;
                        else
                            win_version = eOperatingSystem.WinXP;
                        break;

                    case 6:
                        if (vs.Minor == 0)
                            win_version = eOperatingSystem.WinVista;
                        else
                            win_version = eOperatingSystem.Win7;
                        break;
                }
            }


            // Stays undefined when no version was recognised. Otherwise getOSArchitecture decides:
            // it answers 64 for a 64-bit process or a 32-bit process under WOW64, and 32 in every
            // other case.
            eBitVersion osArchitecture = eBitVersion.undefined;
         
            // The text starts as "undefined" whatever version is found, and a non-empty service
            // pack is appended after a space, for example "undefined Service Pack 3".
            string win_string = "undefined";

            //ServicePack erkennen
            if (win_version != eOperatingSystem.undefined)
            {
                if(os.ServicePack != "")
                {
                    win_string += " " + os.ServicePack;
                }
                
                //Architektur auslesen
                if (getOSArchitecture() == 32)
                {
                    osArchitecture = eBitVersion.bit32;
                }
                
                else if (getOSArchitecture() == 64)
                {
                    osArchitecture = eBitVersion.bit64;
                }
                else
                    osArchitecture = eBitVersion.undefined;


            }

            OSInfo osInfo = new OSInfo(win_version, osArchitecture, win_string);

            return osInfo;
        }

        /// <summary>
        /// Dieser Aufruf ermittelt die Architektur des Betriebssystems.
        /// </summary>
        /// <returns>Stellenanzahl bspw. 32, oder 64 - Bitsystem</returns>
        private static int getOSArchitecture()
        {
            // Pointer size reflects the running process, not the OS; a 32-bit process on 64-bit
            // Windows is recognised through the WOW64 environment variable.
            if (IntPtr.Size == 8 || !String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
                return 64;
            else
                return 32;
        }
    }
}
