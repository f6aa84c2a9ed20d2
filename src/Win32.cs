/*
 * Declares the native calls used to get a file's shell icon: SHGetFileInfo from shell32 fills an
 * SHFILEINFO whose hIcon is then released with DestroyIcon from user32.
 */
using System;

using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Darjeeling2
{
    // Win32.dllラッパークラス
    class Win32
    {
        public const uint SHGFI_ICON = 0x100; // get icon
        /// <summary>
        /// Large has the value 0, so it applies whenever SHGFI_SMALLICON is absent; SHGFI_ICON |
        /// SHGFI_SMALLICON gives 0x101.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x000000000; // get large icon
        public const uint SHGFI_SMALLICON = 0x000000001; // get small icon

        //Win32.dllラッパー
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags);

        // Frees the icon handle that SHGetFileInfo hands out with SHGFI_ICON.
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);
    }

    // SHGetFileInfoの結果を受け取る構造体
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// The sizes 260 and 80 match the native struct's fixed character arrays, so field order
        /// and sizes must not change.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

}
