/*
 * Declares the shell32 SHGetFileInfo call, the flag values passed to it, and the SHFILEINFO struct
 * it fills with an icon handle, icon index, attributes and names.
 */
using System.Runtime.InteropServices;

namespace ZenraVo.ICO
{
    class Shell32
    {
        public const int FILE_ATTRIBUTE_NORMAL = 0x80;
        public const int SHGFI_ICON = 0x100; // get icon
        public const int SHGFI_SMALLICON = 0x1; // get small icon
        public const int SHGFI_LARGEICON = 0x0; // get large icon
        public const int SHGFI_EXTRALARGEICON = 0x2;
        /// <summary>
        /// With this flag the shell uses the attributes argument as given and does not access the
        /// path, so a lookup works for files that don't exist.
        /// </summary>
        public const int SHGFI_USEFILEATTRIBUTES = 0x000000010;
        public const int MAX_PATH = 260;

        [DllImport("shell32.dll")]
        public static extern int SHGetFileInfo(string pszPath, int dwFileAttributes,
        [MarshalAs(UnmanagedType.Struct)] ref SHFILEINFO psfi, int cbFileInfo, int uFlags);

        public struct SHFILEINFO
        {
            /// <summary>
            /// Declared as IntPtr, so the layout fits 32-bit and 64-bit processes.
            /// </summary>
            public System.IntPtr hIcon;
            public int iIcon;
            public int dwAttributes;
            /// <summary>
            /// Strings are marshalled as inline fixed-size buffers, matching the native struct
            /// layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };
    } 
}
