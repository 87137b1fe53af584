/*
 * Declares two user32 icon calls that pass IconInfo by reference, its fields laid out in order
 * like the native structure, and copies bytes between unmanaged pointers through a managed array.
 */
using System;
using System.Runtime.InteropServices;

namespace WinAPI
{
    public class USER
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        [DllImport("user32.dll")]
        public static extern IntPtr CreateIconIndirect(ref IconInfo icon);
    }

    public class Kernel
    {
        /// <summary>
        /// Copies count bytes from src to dest through a managed buffer, so it runs wherever
        /// Marshal does.
        /// </summary>
        public static void CopyMemory(IntPtr dest, IntPtr src, int count)
        {
            byte[] buf = new byte[count];
            // The whole source range is read before anything is written, so overlapping ranges
            // still copy the original bytes.
            Marshal.Copy(src, buf, 0, count);
            Marshal.Copy(buf, 0, dest, count);
        }
    }
}
