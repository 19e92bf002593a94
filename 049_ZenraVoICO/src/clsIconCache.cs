using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;



namespace ZenraVo.ICO
{
    /// <summary>
    /// Process-wide singleton; the nested class defers creating the instance until Instance is
    /// first read.
    /// </summary>
    public sealed class clsIconCache
    {
        public static clsIconCache Instance { get { return Nested.instance; } }

        private clsIconCache()
        {
            _icons = new Dictionary<string, Icon>();
        }

        public Icon GetByExtension(string key, bool bIsDirectory)
        {
           
            // Only reads the dictionary; lookups always go to the shell as the code stands.
            if (_icons.ContainsKey(key)) return _icons[key];
            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_LARGEICON;
            uint attributes=0;
            if (bIsDirectory==false)
            {
             attributes = Shell32.FILE_ATTRIBUTE_NORMAL;
                  flags = flags | Shell32.SHGFI_USEFILEATTRIBUTES;
            }
            else 
            {
                attributes=0;
            }
            

            Shell32.SHFILEINFO shinfo = new Shell32.SHFILEINFO();

            // The shell returns a fresh icon handle each call, owned by the caller; DestroyIcon in
            // clsUser32 matches the IntPtr handle type.
            try
            {
                int result = Shell32.SHGetFileInfo(key, (int)attributes, ref shinfo, Marshal.SizeOf(shinfo), (int)flags);
            }
            catch (DllNotFoundException)
            {
                // No Windows shell (Mono): no system icon, hIcon stays 0.
            }

            // A blank icon where the system has none for the extension.
            if (shinfo.hIcon == IntPtr.Zero) return Icon.FromHandle(new Bitmap(32, 32).GetHicon());
            Icon icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
            clsUser32.DestroyIcon(shinfo.hIcon);
            return icon;
        }

        private class Nested
        {
            internal static readonly clsIconCache instance = new clsIconCache();
        }

        private Dictionary<string, Icon> _icons;
    }
}
