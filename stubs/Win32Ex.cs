// Stand-in for the Win32 user32/gdi32 calls (GetDC, BitBlt, ReleaseDC) that MivoZa.ImageButton
// uses to copy its parent's pixels as a transparent background. Mono on Linux has no such
// calls, and its toolkit already paints a transparent control's parent background, so this
// copies nothing.
using System;

namespace Win32Ex
{
    public enum TernaryRasterOperations : uint
    {
        SRCCOPY = 0x00CC0020
    }

    public static class WindowAPI
    {
        public static IntPtr GetDC(IntPtr hWnd)
        {
            return IntPtr.Zero;
        }

        public static bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop)
        {
            return true;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return 1;
        }
    }
}
