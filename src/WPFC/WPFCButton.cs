/*
 * Handles mouse events from a button's dropdown part. Mouse-down is marked handled so routing
 * stops there. Mouse-up finds the nearest Button ancestor of the sender and passes it to
 * OpenDropdownMenu.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;


namespace WPFC
{
    public partial class WPFCButton : Button
    {
        public WPFCButton() : base()
        {
        }


        public static void OnDropdownMouseDown(Object sender, System.Windows.RoutedEventArgs e)
        {
            e.Handled = true;
        }


        public static void OnDropdownMouseUp(Object sender, System.Windows.RoutedEventArgs e)
        {
            Type buttonType = typeof(Button);

            // If no Button ancestor is found, OwnerButton is null and is passed on as is.
            Button OwnerButton = WPFCHelper.FindVisualParent(sender as DependencyObject, buttonType) as Button;

            OpenDropdownMenu(OwnerButton);
        }
    }
}
