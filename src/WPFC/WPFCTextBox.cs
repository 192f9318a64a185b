/*
 * Static event handlers that connect WPF TextBox and PasswordBox controls to a window's native
 * message dispatch. Text changes, password changes and pastes that would exceed MaxLength are
 * reported as WM_COMMAND notifications whose low word is the control ID. Gaining focus is
 * forwarded as WM_SETFOCUS. A static flag, set when IME composition starts and cleared on the next
 * previewed text input, stops text changes during composition from being reported. Password boxes
 * also show a Caps Lock warning icon while they have focus.
 */
using System;

using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;

namespace WPFC
{
    public class WPFCTextBox : System.Windows.Controls.TextBox
    {
        /// <summary>
        /// Shared by all text boxes. It is true from the start of an IME composition until the next
        /// previewed text input.
        /// </summary>
        private static Boolean mComposingIMEText = false;
        public WPFCTextBox()
        {
        }

        unsafe public static void OnGotKeyboardFocus(Object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // The native side learns of the focus change through a WM_SETFOCUS sent to the
                // box's own handle.
                User32.SendMessageW(WPFCHelper.GetObjectHwnd(sender), WindowsMessages.WM_SETFOCUS, IntPtr.Zero, IntPtr.Zero);

                if (e.KeyboardDevice.IsKeyDown(Key.Tab))
                {
                    // we are select all the text, so user can move to other control without caring about losing letters.
                    tb.SelectAll();
                }
            }
        }
        unsafe public static void OnTextChanged(Object sender, TextChangedEventArgs e)
        {
            Debug.Assert(sender as TextBox != null);
            TextBox tb = sender as TextBox;
            // Recorded before dispatching, because the dispatched message may move focus.
            Boolean hasFocus = Keyboard.FocusedElement == tb ? true : false;

            if (!mComposingIMEText)
            {
                WPFCWindow wWindow = WPFCHelper.GetWindow(tb) as WPFCWindow;

                NativeWindowHandle* hwnd = WPFCHelper.GetObjectHwnd(tb);
                // High word 0x300 with the ID in the low word, so ID 7 gives 0x3000007.
                UInt64 wParam = (UInt64)(0x3000000 + (UInt16)WPFCHelper.GetObjectID(tb));

                wWindow.DispatchMessage(WindowsMessages.WM_COMMAND, wParam, hwnd, false, sender);
            }

            // If dispatching took focus away, it is given back to the box.
            if (hasFocus && Keyboard.FocusedElement != tb)
                Keyboard.Focus(tb);
        }

        public static void OnPreviewTextInput(Object sender, TextCompositionEventArgs e)
        {
            WPFCTextBox.mComposingIMEText = false;
        }
        public static void OnTextCompInputStart(Object sender, TextCompositionEventArgs e)
        {
            WPFCTextBox.mComposingIMEText = true;
        }
        unsafe public static void CheckPastedSize(Object sender, DataObjectPastingEventArgs e)
        {
            if (e.SourceDataObject.GetDataPresent(DataFormats.Text, true))
            {
                TextBox tb = sender as TextBox;

                String str = e.SourceDataObject.GetData(DataFormats.Text) as String;
                // A MaxLength of 0 means no limit, so the check is skipped.
                if (tb.MaxLength > 0)
                {
                    // Pasted text replaces the selection. With 8 characters present, 2 selected,
                    // MaxLength 10 and a 5-character paste, 8 + 3 = 11 exceeds the limit and the
                    // paste is cancelled.
                    int newStrLength = str.Length - tb.SelectedText.Length;
                    if (tb.Text.Length + newStrLength > tb.MaxLength)
                    {
                        e.CancelCommand();
                        WPFCWindow wWindow = WPFCHelper.GetWindow(tb) as WPFCWindow;

                        NativeWindowHandle* hwnd = WPFCHelper.GetObjectHwnd(tb);
                        // Reports the rejected paste with high word 0x501 and the control ID as
                        // the low word.
                        UInt64 wParam = (UInt64)(0x5010000 + (UInt16)WPFCHelper.GetObjectID(tb));

                        wWindow.DispatchMessage(WindowsMessages.WM_COMMAND, wParam, hwnd, true, sender);
                    }
                }
            }
        }

        public static void OnSelectionChanged(Object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender is TextBox)
            {
                // Marks selection changes as handled so they stop bubbling at this box.
                e.Handled = true;
            }
        }

        unsafe public static void OnPasswordChanged(Object sender, System.Windows.RoutedEventArgs e)
        {
            Debug.Assert(sender as PasswordBox != null);
            if(sender is PasswordBox)
            {
                WPFCWindow wWindow = WPFCHelper.GetWindow(sender as PasswordBox) as WPFCWindow;
                NativeWindowHandle* hwnd = WPFCHelper.GetObjectHwnd(sender as PasswordBox);
                // Uses the same notification code as a text box change.
                UInt64 wParam = (UInt64)(0x3000000 + (UInt16)WPFCHelper.GetObjectID(sender as PasswordBox));

                wWindow.DispatchMessage(WindowsMessages.WM_COMMAND, wParam, hwnd, false, sender); 
            }
        }

        public static void OnPasswordGotKeyboardFocus(Object sender, KeyboardFocusChangedEventArgs e)
        {
            HandleCapsLockIfNeeded(sender, true);
        }

        public static void OnPasswordLostKeyboardFocus(Object sender, KeyboardFocusChangedEventArgs e)
        {
            HandleCapsLockIfNeeded(sender, false);
        }

        protected static void HandleCapsLockIfNeeded(Object sender, Boolean focus)
        {
            Debug.Assert(sender as PasswordBox != null);

            PasswordBox tb = sender as PasswordBox;

            ImageBrush brush = null;

            // The warning icon is shown only while the box has focus and Caps Lock is on. Every
            // other case restores the plain background.
            if (Console.CapsLock && focus)
            {
                Image img = new Image();
                WPFCTag tag = img.Tag as WPFCTag;
                if (tag == null)
                {
                    tag = new WPFCTag();
                    img.Tag = tag;
                }

                // The tag's image type and ID are set before the image is handed to
                // SetImageObjectWithImage; the image's Source then feeds the brush.
                tag.SetImageType((int)XPEX_IMAGE_TYPE.XPEX_IMG_RESOURCE);
                tag.SetImageID((int)XPAL_RESOURCE_IMAGES.XPAL_SCREEN_IMAGE_LQ_WARNING);
                WPFCHelper.SetImageObjectWithImage(img);


                brush = new ImageBrush(img.Source);
                // Right-aligned and uniformly scaled, so the icon sits at the end of the box.
                brush.AlignmentX = System.Windows.Media.AlignmentX.Right;
                brush.Stretch = System.Windows.Media.Stretch.Uniform;

                Thickness padding = tb.Padding;
                // An extra 16 units of right padding keep typed characters clear of the icon.
                padding.Right += 16;
                tb.Padding = padding;
            }
            else if (tb.Background is ImageBrush)
            {
                // Takes back the 16 units added with the icon, but only while the box still shows
                // an image brush and has that much padding.
                if (tb.Padding.Right >= 16)
                {
                    Thickness padding = tb.Padding;
                    padding.Right -= 16;
                    tb.Padding = padding;
                }
            }

            if (brush != null)
            {
                // This is a workaround WindowsBlue bug.
                // WindowsBlue PasswordBox's default background is white, 
                // but its child control doesn't have background at all. 
                // So when we set brush to PasswordBox, we need to pass down 
                // brush to its child control manually.
                Grid parentGrid = WPFCHelper.FindVisualParent(tb, typeof(Grid)) as Grid;
                if (parentGrid != null && parentGrid.Tag as string == "PhantomGrid")
                {
                    parentGrid.Background = SystemColors.WindowBrush;
                }

                tb.Background = brush;
            }
            else
            {
                // Without an icon, the box returns to the system window colour.
                tb.Background = SystemColors.WindowBrush;
            }
        }
    }
}
