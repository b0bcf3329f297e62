/*
 * Extension methods that turn a Win32 control's painting off and back on by sending it the redraw
 * message through user32. Call SuspendDrawing before a batch of changes and ResumeDrawing after
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BatchCapture.Communication.Dll
{
    public static class DrawingControl
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(System.IntPtr hWnd,
              Int32 wMsg, bool wParam, Int32 lParam);

        private const int WM_SETREDRAW = 11;

        public static void SuspendDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            // Turning redraw back on does not repaint what changed while it was off, so the
            // control is refreshed here.
            parent.Refresh();
        }
    }
}
