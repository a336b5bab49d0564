/*
 * Gets shell icons from the SHGetFileInfo API, either for a file name or for a generic folder.
 * Both methods build a flag mask from the requested size and variant, then call the API. Each then
 * copies the returned native icon into a managed Icon and destroys the native handle.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace EDBtoPSTConverter
{
    /// <summary>
    /// A class which provide methods to obtain icons associated with specific files and folder
    /// </summary>
    public class IconReader
    {
        public enum IconSize
        {
            Large,
            Small
        }

        public enum FolderType
        {
            Open,
            Closed
        }

        /// <summary>
        /// Because of SHGFI_USEFILEATTRIBUTES and FILE_ATTRIBUTE_NORMAL, the icon is chosen from
        /// the name alone, so the file need not exist. linkOverlay asks for the shortcut-arrow
        /// variant.
        /// </summary>
        public static Icon GetFileIcon(string name, IconReader.IconSize size, bool linkOverlay)
        {
            Shell32.SHFILEINFO info = new Shell32.SHFILEINFO();
            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

            if (linkOverlay) flags += Shell32.SHGFI_LINKOVERLAY;

            if (IconSize.Small == size)
                flags += Shell32.SHGFI_SMALLICON;
            else
                flags += Shell32.SHGFI_LARGEICON;

            Shell32.SHGetFileInfo(name, Shell32.FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);

            // Icon.FromHandle does not own the handle, so the clone keeps a usable copy after
            // DestroyIcon frees the native icon.
            Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
            User32.DestroyIcon(info.hIcon);
            return icon;
        }

        public static Icon GetFolderIcon(IconReader.IconSize size, IconReader.FolderType folderType)
        {
            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

            if (FolderType.Open == folderType) flags += Shell32.SHGFI_OPENICON;

            if (IconSize.Small == size)
                flags += Shell32.SHGFI_SMALLICON;
            else
                flags += Shell32.SHGFI_LARGEICON;

            Shell32.SHFILEINFO info = new Shell32.SHFILEINFO();
            // A null path with the directory attribute asks for the generic folder icon rather
            // than a specific folder's icon.
            Shell32.SHGetFileInfo(null, Shell32.FILE_ATTRIBUTE_DIRECTORY, ref info, (uint)Marshal.SizeOf(info), flags);

            Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
            User32.DestroyIcon(info.hIcon);
            return icon;
        }
    }
}
