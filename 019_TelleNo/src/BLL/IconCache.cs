/*
 * Supplies shell icons for file extensions or folder paths through one shared cache. Callers go
 * through clsIconCache.Instance. GetByExtension returns the stored Icon when its key is already
 * present; otherwise it asks shell32's SHGetFileInfo, using flags from Shell32, and stores the
 * result under the same key. Entries live as long as the single instance and are never removed
 * here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace TelleNo.BLL
{
    internal class clsUser32
    {
        public clsUser32()
        {
        }

        /// <summary>
        /// The handle is declared as int.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int DestroyIcon(int hIcon);
    }

    internal class Shell32
    {
        /// <summary>
        /// Flag values passed to SHGetFileInfo; SHGFI_LARGEICON is zero, so asking for SHGFI_ICON
        /// without SHGFI_SMALLICON yields the large icon.
        /// </summary>
        public const int FILE_ATTRIBUTE_NORMAL = 0x80;
        public const int SHGFI_ICON = 0x100;
        public const int SHGFI_SMALLICON = 0x1;
        public const int SHGFI_LARGEICON = 0x0;
        public const int SHGFI_EXTRALARGEICON = 0x2;
        public const int SHGFI_USEFILEATTRIBUTES = 0x000000010;
        public const int MAX_PATH = 260;

        [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
        public struct SHFILEINFO
        {
            /// <summary>
            /// Declared as IntPtr, so this layout matches the native struct
            /// for both 32-bit and 64-bit processes.
            /// </summary>
            public IntPtr hIcon;
            public int iIcon;
            public int dwAttributes;
            /// <summary>
            /// ByValTStr inlines fixed character buffers of MAX_PATH and 80 characters, so
            /// Marshal.SizeOf includes them when the struct size is passed as cbFileInfo.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;        
        };

        [DllImport("shell32.dll")]
        public static extern int SHGetFileInfo(string pszPath,
                                    int dwFileAttributes,
                                    [MarshalAs(UnmanagedType.Struct)]
                                    ref SHFILEINFO psfi,
                                    int cbFileInfo,
                                    int uFlags);
    }

     /// <summary>
     /// Singleton thread-safe class for caching icons based on extension
     /// or directory and extension
     /// </summary>
    public sealed class clsIconCache
    {
        #region Constructor-Singleton
        /// <summary>
        /// Create the icon cache
        /// </summary>
        private clsIconCache()
        {
            _icons = new Dictionary<string, Icon>();
        }

        //just to ensure 'instance' is created before accessing it.
        class Nested
        {
            /// <summary>
            /// Created when Nested.instance is first read; the runtime's type initialization runs
            /// this once, even when several threads reach it together.
            /// </summary>
            internal static readonly clsIconCache instance = new clsIconCache();
        }

        /// <summary>
        /// Singleton - single instance of the icon cache
        /// </summary>
        public static clsIconCache Instance
        {
            get
            {
                return Nested.instance;
            }
        }
        #endregion
        #region Methods
        public Icon GetByExtension(string key, bool bIsDirectory)
        {
            // The key string is used exactly as given, so ".txt" and "a.txt" become separate
            // entries even when they resolve to the same icon.
            if(_icons.ContainsKey(key)==true)
                return _icons[key];

            int dwFileAttributes=0;
            int dwUFlags=Shell32.SHGFI_ICON;

            // For files, FILE_ATTRIBUTE_NORMAL plus SHGFI_USEFILEATTRIBUTES lets the shell choose
            // the icon from the name alone, without the file having to exist; for directories, the
            // key is passed as a real path that the shell must look up.
            if(bIsDirectory==false)
            {
               dwFileAttributes = Shell32.FILE_ATTRIBUTE_NORMAL;
               dwUFlags |= Shell32.SHGFI_USEFILEATTRIBUTES;
            }
            else
            {
               dwFileAttributes = 0;
            }
            Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
            int rval = Shell32.SHGetFileInfo(key,
                dwFileAttributes,
                ref shfi,
                Marshal.SizeOf(shfi),
                dwUFlags);

            Icon icon = Icon.FromHandle(shfi.hIcon);
            _icons[key] = icon;
            return icon;
        }
        #endregion
        #region Variables
        private Dictionary<string, Icon> _icons;
        #endregion
    }
}
