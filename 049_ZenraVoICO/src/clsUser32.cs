using System.Runtime.InteropServices;

namespace ZenraVo.ICO
{
    class clsUser32
    {
        /// <summary>
        /// Takes the handle as IntPtr to match SHFILEINFO.hIcon.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int DestroyIcon(System.IntPtr hIcon);
    }
}
