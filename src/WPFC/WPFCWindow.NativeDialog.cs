/*
 * Connects a WPF window to the native dialog it stands for. It keeps the dialog's handle, gives
 * tagged controls hidden native child windows under that dialog, and forwards tab selection
 * changes as WM_COMMAND messages. It also finds the window's TabControl whenever the window's
 * content changes.
 */
namespace WPFC
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class WPFCWindow : Window
    {
        private const uint WS_CHILD = 0x40000000;

        // The native dialog that this window stands for
        public unsafe NativeWindowHandle* GetDelegateHwnd()
        {
            return this.mDelegateHwnd;
        }

        public unsafe void SetDelegateHwnd(NativeWindowHandle* hwnd)
        {
            this.mDelegateHwnd = hwnd;
        }

        /// <summary>
        /// Converts the pointer lParam to a long and hands it to the long-taking overload.
        /// </summary>
        public unsafe long DispatchMessage(uint message, ulong wParam, NativeWindowHandle* lParam, bool post, object @object)
        {
            return this.DispatchMessage(message, wParam, (long)lParam, post, @object);
        }

        // Gives a control with a control ID its native window under the native dialog, so that
        // the dialog finds it by its ID and the control's notifications come from it.
        public unsafe void CreateNativeControlHwnd(FrameworkElement element, NativeWindowHandle* hNativeParent)
        {
            // The check on GetObjectHwnd makes repeated calls for the same element create only one
            // native window. A nonzero ID means GetTag found a tag, so tag is not null below.
            int id = WPFCHelper.GetObjectID(element);
            if (id != 0 && WPFCHelper.GetObjectHwnd(element) == null)
            {
                WPFCTag tag = WPFCHelper.GetTag(element);
                // For a child window, the menu argument is taken as its control ID, so
                // GetDlgCtrlID on the new window returns id. The window is zero-sized at 0,0 and
                // is visible only if the tag's style adds WS_VISIBLE.
                NativeWindowHandle* hwnd = User32.CreateWindowExW(tag.GetExStyle(), "STATIC", element.Name, WS_CHILD | tag.GetStyle(),
                                                                  0, 0, 0, 0, hNativeParent, new IntPtr(id), IntPtr.Zero, IntPtr.Zero);
                WPFCHelper.SetObjectHwnd(element, hwnd);
            }
            GC.KeepAlive(this);
        }

        public unsafe void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from selectors nested inside the tabs, such as list
            // boxes, so only the TabControl's own changes are forwarded.
            if (e.OriginalSource == this.mTabControl)
            {
                int id = WPFCHelper.GetObjectID(this.mTabControl);
                // The high word is 1 and the low word is the control ID cut to 16 bits. For
                // example, ID 1001 (0x3E9) gives 0x103E9.
                this.DispatchMessage(WindowsMessages.WM_COMMAND, (ulong)(0x10000 + (UInt16)id), WPFCHelper.GetObjectHwnd(this.mTabControl), false, this.mTabControl);
            }
            GC.KeepAlive(this);
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            // mGrid is null unless the content is a Grid. mTabControl is the content itself or the
            // first TabControl among the Grid's direct children, and nested ones are not searched.
            this.mGrid = newContent as Grid;
            this.mTabControl = newContent as TabControl;
            if (this.mTabControl == null && this.mGrid != null)
            {
                foreach (UIElement child in this.mGrid.Children)
                {
                    if (child is TabControl)
                    {
                        this.mTabControl = (TabControl)child;
                        break;
                    }
                }
            }
        }
    }
}
