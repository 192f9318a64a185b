/*
 * Opens a button's ContextMenu as a drop-down anchored under the button; a null button or a button
 * without a ContextMenu does nothing.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace WPFC
{
    public partial class WPFCButton : Button
    {
        // Opens the button's drop-down menu below it
        public static void OpenDropdownMenu(Button button)
        {
            if (button != null && button.ContextMenu != null)
            {
                // Placement is set before IsOpen so that the menu opens already placed under the
                // button, rather than at the mouse pointer where a ContextMenu opens by default.
                button.ContextMenu.PlacementTarget = button;
                button.ContextMenu.Placement = PlacementMode.Bottom;
                button.ContextMenu.IsOpen = true;
            }
        }
    }
}
