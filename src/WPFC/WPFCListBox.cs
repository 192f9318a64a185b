/*
 * Turns WPF list box events into WM_COMMAND notifications for the owning WPFCWindow. Each handler
 * looks up the list box's numeric ID and native handle and calls DispatchMessage. The wParam
 * carries the ID in its low word and a notification code in its high word: 1 for a selection
 * change and 2 for a double click.
 */
using System;

using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Diagnostics;

namespace WPFC
{
    public class WPFCListBox : System.Windows.Controls.ListBox
    {
        public WPFCListBox()
        {
        }

        unsafe public static void OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            Debug.Assert(sender.GetType() == typeof(ListBox));
            Int32 id = WPFCHelper.GetObjectID(sender);
            NativeWindowHandle* hwnd = WPFCHelper.GetObjectHwnd(sender);

            WPFCWindow wd = WPFCHelper.GetWindow(sender) as WPFCWindow;
            // ID 5 gives wParam 0x10005. IDs above 65535 are cut to their low 16 bits by the
            // UInt16 cast, so 70000 becomes 4464.
            wd.DispatchMessage(WindowsMessages.WM_COMMAND, (UInt64)(0x10000 + (UInt16)id), hwnd, false, sender);

        }
        unsafe public static void OnMouseDoubleClick(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Debug.Assert(sender as ListBox != null);
            NativeWindowHandle* hwnd = WPFCHelper.GetObjectHwnd(sender as ListBox);
            Int32 id = WPFCHelper.GetObjectID(sender as ListBox);

            WPFCWindow bd = WPFCHelper.GetWindow(sender as ListBox) as WPFCWindow;
            // The same layout as above with high word 2, so ID 5 gives 0x20005.
            bd.DispatchMessage(WindowsMessages.WM_COMMAND, (UInt64)(0x20000 + (UInt16)id), hwnd, false, sender);
        }

        /// <summary>
        /// Strings are returned as they are, and a Label yields its Content cast to string. The
        /// type checks are exact, so subclasses fall through to ToString.
        /// </summary>
        static string GetObjectText(Object obj)
        {
            if (obj.GetType() == typeof(String))
            {
                return (String)obj;
            }
            else if (obj.GetType() == typeof(Label))
            {
                return (string)((Label)obj).Content;
            }
            else
                return obj.ToString();
        }
    }
}
