/*
 * Adds drag feedback and mouse handling to WPF list views that sit on top of a native list
 * control. Every handler is static and shared by all list views. The row-move state (MovingSrcRow
 * and MovingDstRow, where -1 means no move) and the single drag separator adorner are shared in
 * the same way. Mouse-down handlers settle keyboard focus and report clicks to the native side.
 * Drag-icon images switch the cursor and end a move on button up. Size and scroll changes are
 * pushed to the native window wrapping the list. ListViewDragFeedbackSeparator draws the
 * horizontal insertion line shown during a drag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Diagnostics;

namespace WPFC
{
    public class ListViewDragFeedbackSeparator : Adorner
    {
        Point mCurrentPoint;

        public ListViewDragFeedbackSeparator(UIElement element)
            : base(element)
        {
            // Lets mouse events pass through the line to the list underneath.
            this.IsHitTestVisible = false;
        }

        public Point currentPoint
        {
            get { return mCurrentPoint; }
            set { mCurrentPoint = value; }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            ListView lview = AdornedElement as ListView;

            // The line runs from currentPoint to the list's right edge, shifted by currentPoint.X.
            // With ActualWidth 400, X 0 and a visible scroll bar 17 wide, it ends at x 383.
            double x1 = lview.ActualWidth + currentPoint.X;

            ScrollViewer sv = WPFCHelper.FindChildFromVisualTree(lview, typeof(ScrollViewer)) as ScrollViewer;
            // The scroll bar width is subtracted only while the vertical bar is actually shown, so
            // the line stops at the bar's left edge.
            if (sv != null && sv.ComputedVerticalScrollBarVisibility == Visibility.Visible)
            {
                ScrollBar verticalScrollBar = WPFCHelper.FindChildFromVisualTree(lview, typeof(ScrollBar)) as ScrollBar;
                if (verticalScrollBar != null)
                    x1 -= verticalScrollBar.Width;
            }

            Point startPoint = currentPoint;
            Point endPoint = new Point(x1, currentPoint.Y);
            Pen dragFeedbackLine = new Pen(SystemColors.ControlTextBrush, 1.5);

            drawingContext.DrawLine(dragFeedbackLine, startPoint, endPoint);

            GC.KeepAlive(this);
        }
    }

    public partial class WPFCListView : System.Windows.Controls.ListView
    {
        /// <summary>
        /// Static, so a single move is tracked across all list views; -1 means no row is being
        /// moved.
        /// </summary>
        private static int movingSrcRow;
        private static int movingDstRow;

        /// <summary>
        /// At most one separator exists at a time, owned by whichever list created it.
        /// </summary>
        static ListViewDragFeedbackSeparator visualFeedBackOnDrag = null;

        public WPFCListView() : base()
        {
            // Each new list view clears any pending move state.
            MovingSrcRow = -1;
            MovingDstRow = -1;

            GC.KeepAlive(this);
        }

        public static void OnPreviewMouseDown(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ListView listView = sender as ListView;
            Point pt = e.GetPosition((UIElement)listView);

            HitTestResult result = VisualTreeHelper.HitTest(listView, pt);
            // Clicks on nothing, on the scroll viewer background or on an image pull focus from a
            // focused TextBox into the list, and the event is marked handled.
            if ((result == null) || ((result.VisualHit is ScrollViewer) || (result.VisualHit is System.Windows.Controls.Image)))
            {
                if (Keyboard.FocusedElement is TextBox)
                {
                    Keyboard.Focus(listView);

                    e.Handled = true;
                }
            }
        }
        public static int MovingSrcRow
        {
            get { return movingSrcRow; }
            set { movingSrcRow = value; }
        }
        public static int MovingDstRow
        {
            get { return movingDstRow; }
            set { movingDstRow = value; }
        }

        private static int GetColumnIndex(GridView gview, string columnName)
        {
            // Linear search by header text. Returns the index of the first match, or -1 when no
            // header matches or there are no columns.
            int columnId = 0;
            if (0 < gview.Columns.Count)
            {
                do
                {
                    if (gview.Columns[columnId].Header.ToString() == columnName)
                        return columnId;
                    ++columnId;
                }
                while (columnId < gview.Columns.Count);
            }
            return -1;
        }

        private static Boolean ClickOnEmptySpace(MouseButtonEventArgs e)
        {
            // Walks up the visual tree from the clicked element. Reaching the ListView first means
            // empty space; reaching an item or column header first, or running out of parents,
            // means not. Types are compared exactly, so derived classes do not stop the walk.
            Object source = e.OriginalSource;
            while (source != null)
            {
                if (source.GetType() == typeof(ListView))
                    return true;
                if (source.GetType() == typeof(ListViewItem) || source.GetType() == typeof(GridViewColumnHeader))
                    return false;

                source = VisualTreeHelper.GetParent((DependencyObject)source);
            }
            return false;
        }

        private static Boolean ClickOnColumnHeader(MouseButtonEventArgs e)
        {
            // True when a GridViewColumnHeader is among the clicked element's visual ancestors.
            return WPFCHelper.FindVisualParent(e.OriginalSource as DependencyObject, typeof(GridViewColumnHeader)) != null;
        }

        unsafe public static void OnMouseDown(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ListView listView = sender as ListView;

            Point pt = e.GetPosition((UIElement)listView);

            HitTestResult result = VisualTreeHelper.HitTest(listView, pt);
            // Clicks inside a check box skip the focus and notification work below.
            Boolean clickCheckBox = false;
            if (result != null)
            {
                if (WPFCHelper.FindVisualParent(result.VisualHit, typeof(CheckBox)) != null)
                    clickCheckBox = true;
            }
            if (!clickCheckBox)
            {
                WPFCWindow wd = WPFCHelper.GetWindow(listView) as WPFCWindow;
                // While a TextBox in the window has focus and no next focus target is set, the
                // click is ignored entirely.
                if (wd != null && wd.GetFocusedObject() != null && wd.GetFocusedObject() is TextBox && wd.NextFocusObject == null)
                    return;
            }

            if (listView != null)
                NativeWindow.FromHandle(WPFCHelper.GetObjectHwnd(listView));

            if (!clickCheckBox)
            {
                // The native side is notified only for clicks that hit something, and only when no
                // row move is under way.
                if (result != null && movingSrcRow == -1)
                    NotifyXPALMouseDown(listView, e, -1, -1);

                if (Keyboard.FocusedElement != null)
                {
                    DependencyObject parentList = Keyboard.FocusedElement as DependencyObject;

                    // Focus moves to the list unless the focused element already sits inside this
                    // list.
                    if (WPFCHelper.FindVisualParent(parentList, typeof(ListView)) != listView)
                        Keyboard.Focus(listView);
                }
            }
        }

        public static void OnMouseLeave(Object sender, MouseEventArgs e)
        {
            Debug.Assert(sender.GetType() == typeof(ListView));

            ListView listView = sender as ListView;
            // During a left-button drag over a multiple selection, leaving the list with no item
            // under the pointer removes the drag line.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (listView.SelectionMode != SelectionMode.Single)
                {
                    if (listView.SelectedItems.Count > 1)
                    {
                        Point pt = e.GetPosition((UIElement)listView);

                        HitTestResult result = VisualTreeHelper.HitTest(listView, pt);
                        ListViewItem lvItem;
                        if (result != null)
                            lvItem = WPFCHelper.FindListViewItemByTreeMouseover((DependencyObject)result.VisualHit);
                        else
                            lvItem = null;

                        if (lvItem == null)
                            WPFCListView.RemoveDragFeedbackSeparator(listView);
                    }
                }
            }
        }

        unsafe public static void OnMouseEnterImage(Object sender, MouseEventArgs e)
        {
            Image imageCtrl = sender as Image;

            if (imageCtrl != null)
            {
                ListView listViewCtrl = (ListView)WPFCHelper.FindVisualParent(imageCtrl, typeof(ListView));
                if (listViewCtrl != null)
                {
                    // Only images recognised as drag icons switch the cursor to the drag cursor.
                    if (WPFCListView.IsDragIcon(imageCtrl))
                    {
                        listViewCtrl.Cursor = WPFCListView.GetListViewCursor(listViewCtrl, WPFCListCtrl.CURSOR4LISTVIEW.CURSORLISTVIEW_DRAG);
                    }
                }
            }
        }
        unsafe public static void OnMouseLeaveImage(Object sender, MouseEventArgs e)
        {
            Image imageCtrl = sender as Image;
            if (imageCtrl != null)
            {
                ListView listViewCtrl = (ListView)WPFCHelper.FindVisualParent(imageCtrl, typeof(ListView));
                if (listViewCtrl != null)
                {
                    // The arrow cursor comes back unless a move is in progress, meaning the left
                    // button is held and MovingSrcRow is set.
                    if (e.LeftButton != MouseButtonState.Pressed || WPFCListView.MovingSrcRow == -1)
                    {
                        listViewCtrl.Cursor = WPFCListView.GetListViewCursor(listViewCtrl, WPFCListCtrl.CURSOR4LISTVIEW.CURSORLISTVIEW_ARROW);
                    }
                }
            }
        }

        unsafe public static void OnPreviewMouseLeftButtonDownImage(Object sender, MouseButtonEventArgs e)
        {
            if (sender is Image)
            {
                ListViewItem lbItem = WPFCHelper.FindListViewItemByTreeMouseover(e.OriginalSource);
                if (lbItem != null)
                {
                    ListView list = WPFCHelper.FindVisualParent(lbItem, typeof(ListView)) as ListView;

                    // Applies only to extended selection with more than one item selected; other
                    // clicks continue to the list as usual.
                    if (list.SelectionMode == SelectionMode.Extended && list.SelectedItems.Count > 1)
                    {
                        // Bypass the dispatch of OnPreviewMouseLeftButtonDown() of the first click.
                        OnMouseLeftButtonDownImage(sender, e);

                        // Don't bubble to the parent (ListView's OnPreviewMouseLeftButtonDown)
                        e.Handled = true;
                    }
                }
            }
        }
        unsafe public static void OnMouseLeftButtonUpImage(Object sender, MouseButtonEventArgs e)
        {
            Image imageCtrl = sender as Image;

            if (imageCtrl != null)
            {
                ListView listViewCtrl = (ListView)WPFCHelper.FindVisualParent(imageCtrl, typeof(ListView));
                if (listViewCtrl != null)
                {
                    // Ending a drag restores the arrow cursor and removes the insertion line.
                    listViewCtrl.Cursor = WPFCListView.GetListViewCursor(listViewCtrl, WPFCListCtrl.CURSOR4LISTVIEW.CURSORLISTVIEW_ARROW);
                    RemoveDragFeedbackSeparator(listViewCtrl);
                }
                // Releases any mouse capture held by the image, so later mouse events follow
                // normal routing.
                imageCtrl.ReleaseMouseCapture();
            }
            // The move state is cleared on every button up, even when the sender is not an Image.
            MovingSrcRow = -1;
            MovingDstRow = -1;
        }

        public static void EnableSelectionChangedEvent(ListView lview, Boolean enable)
        {
            // A new delegate on each call still unsubscribes correctly, because delegates to the
            // same static method compare equal.
            SelectionChangedEventHandler handler = new SelectionChangedEventHandler(OnSelectionChanged);
            if (enable)
                lview.SelectionChanged += handler;
            else
                lview.SelectionChanged -= handler;
        }

        private static void CreateDragFeedbackSeparator(ListView lview)
        {
            // Does nothing while a separator already exists, even if that separator belongs to
            // another list.
            if (visualFeedBackOnDrag == null)
            {
                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(lview);
                visualFeedBackOnDrag = new ListViewDragFeedbackSeparator(lview);

                adornerLayer.Add(visualFeedBackOnDrag);
            }
        }

        private static void RemoveDragFeedbackSeparator(ListView lview)
        {
            if (visualFeedBackOnDrag != null)
            {
                // Looks up the adorner layer of the list passed in, then clears the shared
                // reference so the next drag can create a new separator.
                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(lview);
                adornerLayer.Remove(visualFeedBackOnDrag);
                visualFeedBackOnDrag = null;
            }
        }

        unsafe public static void OnSizeChanged(Object sender, SizeChangedEventArgs e)
        {
            ListView lview = sender as ListView;
            if (lview != null)
            {
                NativeWindow* wnd = NativeWindow.FromHandle(WPFCHelper.GetObjectHwnd(lview));
                if (wnd != null)
                {
                    // Width goes in the low 16 bits and height in the next 16, each truncated
                    // first. For example, 300.7 x 200 gives 0x00C8012C, and sizes above 65535 wrap
                    // through the ushort cast.
                    ulong wParam = (ulong)(ushort)(uint)e.NewSize.Width | ((ulong)(ushort)(uint)e.NewSize.Height << 16);
                    // The packed size is passed as the last argument, with 0 before it.
                    User32.SendMessageW(WPFCHelper.GetObjectHwnd(sender), 0x0005, 0, new IntPtr((Int64)wParam));
                }
            }
        }

        unsafe public static void OnScrollChanged(Object sender, System.Windows.RoutedEventArgs e)
        {
            Debug.Assert(sender as ListView != null);

            ListView lview = sender as ListView;
            ScrollChangedEventArgs changedEventArgs = e as ScrollChangedEventArgs;
            if (changedEventArgs != null)
            {
                // The offset and viewport height are truncated to whole rows, so an offset of 10.6
                // and a height of 5.9 give rows 10 to 15.
                int firstRow = (int)changedEventArgs.VerticalOffset;
                int offsetRow = (int)changedEventArgs.ViewportHeight;

                if (lview != null)
                {
                    NativeWindow* wnd = NativeWindow.FromHandle(WPFCHelper.GetObjectHwnd(lview));
                    if (wnd != null)
                    {
                        int startRow = firstRow;
                        int endRow = offsetRow + firstRow;

                        if (firstRow <= endRow)
                        {
                            // NotifyFirstVisibleRow is called once for each row from startRow to
                            // endRow inclusive, which is six calls in the example above. The
                            // native window is treated as a WPFCListCtrl.
                            do
                            {
                                ((WPFCListCtrl*)wnd)->NotifyFirstVisibleRow(startRow);
                                ++startRow;
                            }
                            while (startRow <= endRow);
                        }
                    }
                }
            }
        }
    }
}
