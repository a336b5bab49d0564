using System;
using System.Runtime.InteropServices;

namespace EDBtoPSTConverter
{
    /// <summary>
    /// The user32.dll call that IconReader uses.
    /// </summary>
    public static class User32
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool DestroyIcon(IntPtr hIcon);
    }
}
