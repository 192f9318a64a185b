using System;

using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace WPFC
{
    public partial class WPFCListView : System.Windows.Controls.ListView
    {
        private const String kDragIconName = "DragIcon";

        unsafe public static void OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            ListView lview = sender as ListView;
            WPFCWindow wd = WPFCHelper.GetWindow(lview) as WPFCWindow;
            if (wd != null)
            {
                Int32 id = WPFCHelper.GetObjectID(lview);
                // wParam has high word 1 and, as low word, the control ID cut to 16 bits: ID 1005
                // gives 0x103ED. The list's native window goes as lParam.
                wd.DispatchMessage(WindowsMessages.WM_COMMAND, (UInt64)(0x10000 + (UInt16)id), WPFCHelper.GetObjectHwnd(lview), false, sender);
            }
        }

        // Tells the native list control of a mouse down: on a column header its column and no row, on empty
        // space no row and no column, else the row and column under the mouse where row or column is -1
        unsafe public static void NotifyXPALMouseDown(ListView listView, MouseButtonEventArgs e, int row, int column)
        {
            GridView gview = listView.View as GridView;
            if (ClickOnColumnHeader(e))
            {
                GridViewColumnHeader header = (GridViewColumnHeader)WPFCHelper.FindVisualParent(e.OriginalSource as DependencyObject, typeof(GridViewColumnHeader));
                row = -1;
                // The column is found by the header's text. Without a GridView or header content
                // it is -1.
                column = (gview != null && header.Content != null) ? GetColumnIndex(gview, header.Content.ToString()) : -1;
            }
            else if (ClickOnEmptySpace(e))
            {
                row = -1;
                column = -1;
            }
            else
            {
                // A row or column the caller gives is kept. Only -1 is looked up from the mouse.
                if (row == -1)
                {
                    ListViewItem lvItem = WPFCHelper.FindListViewItemByTreeMouseover(e.OriginalSource);
                    if (lvItem != null)
                        row = listView.ItemContainerGenerator.IndexFromContainer(lvItem);
                }

                if (column == -1 && gview != null)
                {
                    // Column widths are summed left to right: with widths 100 and 80, x = 150
                    // gives column 1, and x past the last column leaves -1.
                    double x = e.GetPosition(listView).X;
                    double right = 0;
                    for (int i = 0; i < gview.Columns.Count && column == -1; i++)
                    {
                        right += gview.Columns[i].ActualWidth;
                        if (x < right)
                            column = i;
                    }
                }
            }

            // Nothing is sent when the list has no native window recorded through SetObjectHwnd.
            NativeWindow* wnd = NativeWindow.FromHandle(WPFCHelper.GetObjectHwnd(listView));
            if (wnd != null)
                ((WPFCListCtrl*)wnd)->NotifyMouseDown(row, column);
        }

        // The image that a row is dragged by is named DragIcon in the row's template
        public static Boolean IsDragIcon(Image image)
        {
            return image != null && image.Name == kDragIconName;
        }

        internal static Cursor GetListViewCursor(ListView lview, WPFCListCtrl.CURSOR4LISTVIEW cursor)
        {
            return (cursor == WPFCListCtrl.CURSOR4LISTVIEW.CURSORLISTVIEW_DRAG) ? Cursors.SizeNS : Cursors.Arrow;
        }

        // Starts dragging the row by its drag icon, which holds the mouse until the button goes up;
        // the native list control moves it
        public static void OnMouseLeftButtonDownImage(Object sender, MouseButtonEventArgs e)
        {
            Image imageCtrl = sender as Image;
            ListViewItem lvItem = WPFCHelper.FindListViewItemByTreeMouseover(imageCtrl);
            ListView lview = (lvItem != null) ? ItemsControl.ItemsControlFromItemContainer(lvItem) as ListView : null;

            if (lview != null && IsDragIcon(imageCtrl))
            {
                MovingSrcRow = lview.ItemContainerGenerator.IndexFromContainer(lvItem);
                // The destination starts at the source row.
                MovingDstRow = MovingSrcRow;
                // Capture keeps the mouse events coming to the icon after the pointer leaves it.
                imageCtrl.CaptureMouse();
                lview.Cursor = GetListViewCursor(lview, WPFCListCtrl.CURSOR4LISTVIEW.CURSORLISTVIEW_DRAG);

                CreateDragFeedbackSeparator(lview);
                // The separator starts at the row's top left, in the list's coordinates.
                visualFeedBackOnDrag.currentPoint = lvItem.TranslatePoint(new Point(0, 0), lview);
                visualFeedBackOnDrag.InvalidateVisual();

                // Marking the press handled stops it at the icon, so handlers further up the tree
                // do not see it.
                e.Handled = true;
            }
        }
    }
}
