using System.Runtime.InteropServices;

namespace DrarazoCLI.Native
{
    /// <summary>
    /// The Win32 window handle, declared as the Windows headers declare HWND__.
    /// </summary>
    public struct HWND__
    {
        public int unused;
    }

    /// <summary>
    /// The user32 functions that DrarazoWndCLI calls.
    /// </summary>
    public static class User32
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern unsafe bool DestroyWindow(HWND__* hWnd);
    }
}
