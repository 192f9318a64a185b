/*
 * Static event handlers that adapt WPF combo boxes to a Win32-style host. Selection and text
 * changes are forwarded to the owning WPFCWindow as WM_COMMAND messages that carry the control ID
 * and a notification code. An emptied selection is pushed to the native control after a short
 * timer. For editable read-only boxes, the mouse-down and mouse-capture handlers decide whether to
 * open or close the dropdown, and the key handlers add first-letter type-ahead and Space/Return
 * commit of the focused item. Two static fields are shared by every instance: the open flag kept
 * by OnDropDownOpened/OnDropDownClosed, and the sender of the last GotFocus, which
 * OnPreviewMouseDown reads and then clears.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;


namespace WPFC
{
    public class WPFCComboBox : ComboBox
    {
        /// <summary>
        /// Set by OnDropDownOpened and cleared by OnDropDownClosed. Because it is static, it
        /// reflects the last open or close event of any combo box, not of the box being handled, so
        /// the mouse handlers check it together with the box's own IsDropDownOpen.
        /// </summary>
        private static bool mMyIsDropDownOpen = false;

        /// <summary>
        /// Holds the sender of the most recent GotFocus. It is cleared by OnLostFocus, by
        /// OnDropDownClosed and at the end of every OnPreviewMouseDown, so during a mouse-down it
        /// is non-null only if focus arrived since the previous mouse-down.
        /// </summary>
        private static Object mObjectGotFocusBeforeMouseDown = null;

        /// <summary>
        /// Map type that makes MapVirtualKey return the unshifted character for a virtual key, or 0
        /// when the key has none; letter keys come back as uppercase codes, e.g. the A key gives
        /// 65.
        /// </summary>
        private const UInt32 MAPVK_VK_TO_CHAR = 2;


        [DllImport("user32.dll", EntryPoint = "MapVirtualKeyW")]
        private static extern UInt32 MapVirtualKey(UInt32 uCode, UInt32 uMapType);


        public WPFCComboBox() : base()
        {
        }


        /// <summary>
        /// Does nothing for empty boxes. Otherwise it sends the selection-change notification,
        /// gives the box keyboard focus and, when the selection was cleared to -1, schedules a
        /// one-shot timer to mirror that on the native side.
        /// </summary>
        public static void OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            ComboBox cbox = sender as ComboBox;

            if (cbox != null && cbox.Items.Count != 0)
            {
                SendSelectionChangedMsg(cbox);

                Keyboard.Focus(cbox);

                if (cbox.SelectedIndex == -1)
                {
                    // The timer is not a direct call: after the delay, OnUpdateEmptySelectionTimer
                    // reads SelectedIndex again and acts only if it is still -1, so a selection
                    // that is restored in the meantime is not cleared natively.
                    DispatcherTimer updateEmptySelection = new DispatcherTimer(DispatcherPriority.Render);

                    // Requires the sender to be a WPFCComboBox; for any other ComboBox this cast
                    // throws InvalidCastException.
                    updateEmptySelection.Tick += new EventHandler(((WPFCComboBox)cbox).OnUpdateEmptySelectionTimer);
                    // 0.05 * 1000 gives a 50 ms interval.
                    updateEmptySelection.Interval = TimeSpan.FromMilliseconds(0.05 * 1000);

                    updateEmptySelection.Start();
                }
            }
        }


        /// <summary>
        /// Re-sends the selection notification when the mouse is released on the item that is
        /// already selected. In that case SelectionChanged does not fire because the selection did
        /// not change.
        /// </summary>
        public static void ComboBoxItem_MouseUp(Object sender, RoutedEventArgs e)
        {
            ComboBoxItem cboxItem = sender as ComboBoxItem;

            if (cboxItem != null)
            {
                ComboBox cbox = ItemsControl.ItemsControlFromItemContainer(cboxItem) as ComboBox;

                if (cbox != null && cbox.Items.Count > 0 && cbox.SelectedIndex >= 0)
                {
                    ItemContainerGenerator generator = cbox.ItemContainerGenerator;

                    // ContainerFromIndex returns null when no container has been generated for the
                    // index; the comparison below then fails and nothing is sent.
                    Object container = generator.ContainerFromIndex(cbox.SelectedIndex);

                    if (container as ComboBoxItem == cboxItem)
                    {
                        SendSelectionChangedMsg(cbox);
                    }
                }
            }
        }
 

        /// <summary>
        /// Pairs with OnLostFocus. Together they record which box received focus, so
        /// OnPreviewMouseDown can tell a click that follows a focus change from one on an
        /// already-focused box.
        /// </summary>
        public static void OnGotFocus(Object sender, System.Windows.RoutedEventArgs e)
        {
            mObjectGotFocusBeforeMouseDown = sender;
        }


        public static void OnLostFocus(Object sender, System.Windows.RoutedEventArgs e)
        {
            mObjectGotFocusBeforeMouseDown = null;
        }


        /// <summary>
        /// Sends WM_COMMAND with notification code 5 in the high word (the Win32 CBN_EDITCHANGE
        /// value). It is skipped until the host window has loaded.
        /// </summary>
        public static void OnTextChanged(Object sender, TextChangedEventArgs e)
        {
            ComboBox cbox = sender as ComboBox;

            if (cbox != null)
            {
                int objectID = WPFCHelper.GetObjectID(cbox);

                unsafe
                {
                    NativeWindowHandle * handle = WPFCHelper.GetObjectHwnd(cbox);

                    Window window = WPFCHelper.GetWindow(cbox) as Window;

                    if (window.IsLoaded)
                    {
                        WPFCWindow wpf = window as WPFCWindow;

                        // The wParam packs the control ID into the low 16 bits and the code into
                        // the high 16. ID 1001 (0x03E9) gives 0x000503E9. The ushort cast cuts the
                        // ID to 16 bits, so -1 becomes 0xFFFF.
                        wpf.DispatchMessage(WindowsMessages.WM_COMMAND, (uint)(ushort)objectID | 0x00050000, handle, false, cbox);
                    }
                }
            }
        }


        /// <summary>
        /// Applies only to editable read-only boxes, where a click on the text area does not open
        /// the list by itself. It hit-tests the click point and opens or closes the dropdown
        /// depending on which part was hit, on focus history and on the shared open flag.
        /// </summary>
        public static void OnPreviewMouseDown(Object sender, MouseButtonEventArgs e)
        {
            ComboBox cbox = sender as ComboBox;

            if (cbox != null && cbox.IsEditable == true && cbox.IsReadOnly == true)
            {
                Point mousePnt = e.GetPosition(cbox);

                HitTestResult hitResult = VisualTreeHelper.HitTest(cbox, mousePnt);

                DependencyObject textBox = null;

                if (hitResult != null)
                {
                    Type borderType = typeof(Border);

                    // The exact-type check means only a plain Border counts, not a subclass. A
                    // Border outside any ToggleButton toggles the list: it opens when no focus
                    // change was recorded and both flags say closed, and it closes when both say
                    // open and the box holds mouse capture.
                    if (hitResult.VisualHit.GetType() == borderType)
                    {
                        Type toggleButtonType = typeof(ToggleButton);

                        ToggleButton tButton = WPFCHelper.FindVisualParent(hitResult.VisualHit, toggleButtonType) as ToggleButton;

                        if (tButton == null)
                        {
                            if (mObjectGotFocusBeforeMouseDown == null && mMyIsDropDownOpen == false && cbox.IsDropDownOpen == false)
                            {
                                cbox.IsDropDownOpen = true;
                            }
                            else if (mMyIsDropDownOpen == true && cbox.IsDropDownOpen == true && Mouse.Captured == cbox)
                            {
                                cbox.IsDropDownOpen = false;
                            }
                        }
                    }

                    Type textBoxType = typeof(TextBox);
                    // Non-null when the click landed inside the box's TextBox.
                    textBox = WPFCHelper.FindVisualParent(hitResult.VisualHit, textBoxType);
                }


                DependencyObject tButton2 = null;
                if (hitResult != null)
                {
                    Type toggleButtonType2 = typeof(ToggleButton);
                    tButton2 = WPFCHelper.FindVisualParent(hitResult.VisualHit, toggleButtonType2);
                }

                // Looks for an enclosing ComboBox only when the hit is neither in the TextBox nor
                // in the ToggleButton, so clicks on the arrow are left to the control's own
                // handling.
                DependencyObject wCbox = null;
                if (hitResult != null && textBox == null && tButton2 == null)
                {
                    Type comboBoxType = typeof(ComboBox);

                    wCbox = WPFCHelper.FindVisualParent(hitResult.VisualHit, comboBoxType);
                }


                // Opens the list in two cases, each needing no mouse capture and the shared flag
                // closed. First: this same box received focus since the last mouse-down, and the
                // hit is in its TextBox or elsewhere in the box. Second: no focus change was
                // recorded and the hit is in the TextBox.
                if ((mObjectGotFocusBeforeMouseDown == sender && Mouse.Captured == null && mMyIsDropDownOpen == false && (textBox != null || wCbox != null)) ||
                     (mObjectGotFocusBeforeMouseDown == null && Mouse.Captured == null && mMyIsDropDownOpen == false && textBox != null))
                {
                    cbox.IsDropDownOpen = true;
                }
            }

            // Cleared for every sender, including boxes that are not editable read-only, so a
            // recorded focus change counts only for the next mouse-down.
            mObjectGotFocusBeforeMouseDown = null;
        }


        /// <summary>
        /// Letter and digit keys go to TypeAheadSimulator, and the event is marked handled when it
        /// reports that it handled the key. Space and Return commit the item that has focus in the
        /// open list.
        /// </summary>
        public static void OnPreviewKeyDown(Object sender, KeyEventArgs e)
        {
            // MapVirtualKey returns 0 for keys without a character, and 0 falls outside every
            // range tested below.
            UInt32 keyChar = MapVirtualKey((UInt32)KeyInterop.VirtualKeyFromKey(e.Key), MAPVK_VK_TO_CHAR);

            ComboBox cbox = sender as ComboBox;

            if ((keyChar >= 48 && keyChar <= 57) ||   //digit
                (keyChar >= 97 && keyChar <= 122) ||  //a-z
                (keyChar >= 65 && keyChar <= 90))     //A-Z
            {
                if (TypeAheadSimulator(cbox, (char)keyChar))
                {
                    // Marking the preview event handled keeps the key from reaching the ComboBox's
                    // own key handling.
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Space || e.Key == Key.Return)
            {
                // Only acts while the list is open. If no item container has focus,
                // GetFocusedItemInDropDown gives -1 and the key passes through unhandled.
                if (cbox != null && cbox.IsDropDownOpen == true)
                {
                    int focusItem = GetFocusedItemInDropDown(cbox);

                    if (focusItem != -1)
                    {
                        cbox.SelectedIndex = focusItem;
                        e.Handled = true;
                    }
                }
            }
        }


        public static void OnDropDownOpened(Object sender, EventArgs e)
        {
            mMyIsDropDownOpen = true;
        }


        public static void OnDropDownClosed(Object sender, EventArgs e)
        {
            mMyIsDropDownOpen = false;
            // A closed list also drops any recorded focus change, so the next mouse-down is
            // treated as having no pending focus change.
            mObjectGotFocusBeforeMouseDown = null;
        }


        /// <summary>
        /// For editable read-only boxes, opens the list when the mouse is captured by an object of
        /// exactly type TextBox while the list is closed by both the box's state and the shared
        /// flag.
        /// </summary>
        public static void OnGotMouseCapture(Object sender, MouseEventArgs e)
        {
            ComboBox cbox = sender as ComboBox;

            if (cbox != null && cbox.IsEditable == true && cbox.IsReadOnly == true)
            {
                IInputElement capturedrel = Mouse.Captured;

                if (capturedrel != null)
                {
                    Type textBoxType = typeof(TextBox);

                    if (capturedrel.GetType() == textBoxType && cbox.IsDropDownOpen == false && mMyIsDropDownOpen == false)
                    {
                        cbox.IsDropDownOpen = true;
                    }
                }
            }
        }


        /// <summary>
        /// Each call builds a new delegate, but delegates to the same static method compare equal,
        /// so disabling removes one earlier subscription. Enabling twice subscribes twice and then
        /// needs two disables. The U1 marshalling makes the flag a one-byte boolean for native
        /// callers.
        /// </summary>
        public void EnableSelectionChangedEvent([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            SelectionChangedEventHandler selidChangedHandler = new SelectionChangedEventHandler(WPFCComboBox.OnSelectionChanged);

            if (enable)
            {
                this.SelectionChanged += selidChangedHandler;
            }
            else
            {
                this.SelectionChanged -= selidChangedHandler;
            }
        }


        /// <summary>
        /// One-shot handler: it stops the timer and unsubscribes before doing anything else. If the
        /// selection is still empty, it finds the native window for this box and sets its current
        /// selection to -1 through WPFCComboBoxCtl.SetCurSel.
        /// </summary>
        public unsafe void OnUpdateEmptySelectionTimer(Object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer ;

            timer.Stop();
            // Removal works with a new delegate because it has the same target and method as the
            // one added in OnSelectionChanged.
            timer.Tick -= new EventHandler(this.OnUpdateEmptySelectionTimer);

            if (this != null && this.SelectedIndex == -1)
            {
                NativeWindowHandle * handle = WPFCHelper.GetObjectHwnd(this);

                NativeWindow* wnd = NativeWindow.FromHandle(handle);

                if (wnd != null)
                {
                    WPFCComboBoxCtl.SetCurSel((WPFCComboBoxCtl*)wnd, -1);
                }
            }

            // Keeps this box reachable until this point, after the raw native pointers derived
            // from it have been used.
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Same packing as OnTextChanged, with notification code 1 (the Win32 CBN_SELCHANGE value).
        /// ID 1001 gives wParam 0x000103E9. Nothing is sent until the host window has loaded.
        /// </summary>
        private static void SendSelectionChangedMsg(ComboBox cbox)
        {
            int objectID = WPFCHelper.GetObjectID(cbox);

            unsafe
            {
                NativeWindowHandle * handle = WPFCHelper.GetObjectHwnd(cbox);

                Window window = WPFCHelper.GetWindow(cbox) as Window;

                if (window.IsLoaded)
                {
                    WPFCWindow wpf = window as WPFCWindow;

                    wpf.DispatchMessage(WindowsMessages.WM_COMMAND, (uint)(ushort)objectID | 0x00010000, handle, false, cbox);
                }
            }
        }


        /// <summary>
        /// Simulates first-letter search for non-editable or editable read-only boxes; for editable
        /// writable boxes it returns false so the key reaches the text box. It searches from the
        /// item after the current one to the end, then wraps from 0 up to just before the current
        /// one. With items Apple, Banana, Berry, Cherry, current 1 and key b, it picks 2; pressed
        /// again from 2, Cherry fails and the wrap finds 1.
        /// </summary>
        private static bool TypeAheadSimulator(ComboBox cbox, char ch)
        {
            int focusIndex;

            String str;
            int commboxFocused;

            int curIndex = 0;

            int new_index = -1;

            int firstMatch = -1;

            ComboBoxItem comboboxItem;


            commboxFocused = GetFocusedItemInDropDown(cbox);

            if (commboxFocused != -1)
            {
                curIndex = commboxFocused;
            }
            else
            {
                // With no focused item and no selection, curIndex is -1. The forward search then
                // starts at 0 and the wrap loop does not run.
                curIndex = cbox.SelectedIndex;
            }


            if (cbox.IsEditable == false || (cbox.IsEditable == true && cbox.IsReadOnly == true))
            {
                firstMatch = -1;

                focusIndex = curIndex + 1;

                while (focusIndex < cbox.Items.Count)
                {
                    str = GetComboBoxItemText(cbox, focusIndex);

                    if (str != null)
                    {
                        str = str.Trim() ;

                        if (str.Length > 0)
                        {
                            // Matches the first character of the trimmed text against both case
                            // forms of the key, so B and b both match Banana and banana.
                            if (Char.ToUpper(ch) == str[0] || Char.ToLower(ch) == str[0])
                            {
                                firstMatch = focusIndex ;
                            }
                        }
                    }

                    focusIndex++;

                    if (firstMatch != -1)
                    {
                        break;
                    }
                }

                int focusIndex2 = 0;

                if (firstMatch == -1)
                {
                    // The wrap stops before curIndex, so the current item never matches itself; if
                    // it is the only item with that letter, nothing changes.
                    for (focusIndex2 = 0; focusIndex2 < curIndex; focusIndex2++)
                    {
                        str = GetComboBoxItemText(cbox, focusIndex2);

                        if (str != null)
                        {
                            str = str.Trim();

                            if (str.Length > 0)
                            {
                                if (Char.ToUpper(ch) == str[0] || Char.ToLower(ch) == str[0])
                                {
                                    firstMatch = focusIndex2;
                                }
                            }
                        }

                        if (firstMatch != -1)
                        {
                            break;
                        }
                    }

                    if (firstMatch == -1)
                    {
                        // No match still returns true, so the key is consumed with no effect.
                        return true;
                    }
                }

                new_index = firstMatch;


                // A closed list changes the selection right away. An open list only moves keyboard
                // focus to the item, and Space or Return then commits it.
                if (cbox.IsDropDownOpen == false)
                {
                    cbox.SelectedIndex = new_index;
                }
                else
                {
                    // No container exists for an item that has not been generated, and then
                    // nothing happens.
                    comboboxItem = cbox.ItemContainerGenerator.ContainerFromIndex(new_index) as ComboBoxItem;

                    if (comboboxItem != null)
                    {
                        comboboxItem.Focus();
                    }
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Gives text only for items that are ComboBoxItem instances. Content of exactly type
        /// String is returned as is. Content of exactly type StackPanel yields the text of the
        /// TextBlock found by FindChildFromVisualTree. Every other case, including a bad index,
        /// returns null, so such items never match in type-ahead.
        /// </summary>
        private static String GetComboBoxItemText(ComboBox cbox, int index)
        {
            Object objContent; 

            String result = null;

            if (cbox != null && index >= 0 && index < cbox.Items.Count)
            {
                ComboBoxItem cboxItem = cbox.Items[index] as ComboBoxItem ;

                if (cboxItem != null)
                {
                    objContent = cboxItem.Content;
                }
                else
                {
                    objContent = null;
                }

                if (objContent != null)
                {
                    Type stringType = typeof(String);

                    if (objContent.GetType() == stringType)
                    {
                        result = objContent as String;
                    }
                    else
                    {
                        Type stackpanelType = typeof(System.Windows.Controls.StackPanel);

                        if (objContent.GetType() == stackpanelType)
                        {
                            Type textblockType = typeof(System.Windows.Controls.TextBlock);

                            TextBlock textBlock = WPFCHelper.FindChildFromVisualTree(objContent, textblockType) as TextBlock;

                            if (textBlock != null)
                            {
                                result = textBlock.Text;
                            }
                        }
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Returns the index of the first generated item container that has keyboard focus, or -1
        /// when the list is closed or none has focus.
        /// </summary>
        private static int GetFocusedItemInDropDown(ComboBox cbox)
        {
            int i;

            int result = -1;

            ComboBoxItem cboxItem;

            if (cbox.IsDropDownOpen == true)
            {
                for (i = 0; i < cbox.Items.Count; i++)
                {
                    cboxItem = cbox.ItemContainerGenerator.ContainerFromIndex(i) as ComboBoxItem;

                    if (cboxItem != null && cboxItem.IsFocused == true)
                    {
                        result = i;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
