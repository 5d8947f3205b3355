/*
 * Holds two latitude/longitude record types and a disposable wrapper owning a native window
 * handle. Disposing destroys that window through User32.DestroyWindow and suppresses finalization.
 */
using System;

using System.Runtime.InteropServices;
using DrarazoCLI.Native;


namespace DrarazoCLI
{
    public class CDrarazoLatlng
    {
        public double lat;
        public double lng;
        public Byte bReal;
    }
    public class tDrarazoLatlng
    {
        public double lat;
        public double lng;
        public Byte bReal;
    }
    public class DrarazoWndCLI : IDisposable
    {
        public DrarazoWndCLI(string caption)
        {
            _caption = caption;
        }

        static public CDrarazoApiCLI g_drarazoCli = null;
        /// <summary>
        /// Kept only when the parameterless constructor is used; the caption constructor overwrites
        /// it.
        /// </summary>
        private string _caption = "Sample Custom ClassName Window";
        static private tDrarazoLatlng m_tll;
        static private CDrarazoLatlng m_Latlng;
        private int _iDrarazoVer;
        private int _iAppID;
        private string _ClassName;

        private unsafe HWND__* _hWnd = null;        // HWND宣告格式  

        static GCHandle _windowProcHandle;

        public DrarazoWndCLI()
        {
        }

        private unsafe void DestroyNativeWindow()
        {
            // Nulling the handle after destroying it makes repeated Dispose calls a no-op.
            if (_hWnd != null)
            {
                User32.DestroyWindow(_hWnd);
                _hWnd = null;
            }
        }
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path destroys the window; Dispose(false) releases nothing.
            if (disposing)
                this.DestroyNativeWindow();

        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
