/*
 * Static helpers that link WPF elements to the native side. They read each element's WPFCTag and
 * control ID, keep each element's native window in a static map, search the visual and logical
 * trees, and load images from the running executable's resources. Entries in sObjectHwnds are
 * added by SetObjectHwnd and stay until SetObjectHwnd is called with a null handle, and
 * GetObjectHwnd only reads them. Tree searches go depth first and return the first match, or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WPFC
{
    public static class WPFCHelper
    {
        /// <summary>
        /// These are the image kinds that LoadImageW takes; LR_CREATEDIBSECTION makes it return a
        /// DIB section rather than a device-compatible bitmap.
        /// </summary>
        private const uint IMAGE_BITMAP = 0;
        private const uint IMAGE_ICON = 1;
        private const uint LR_CREATEDIBSECTION = 0x2000;

        // The native window of each element, as WPFCWindow.CreateNativeControlHwnd made it
        private static readonly Dictionary<Object, IntPtr> sObjectHwnds = new Dictionary<Object, IntPtr>();

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandleW(String moduleName);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindResourceW(IntPtr module, IntPtr name, String type);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadResource(IntPtr module, IntPtr resource);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LockResource(IntPtr resourceData);

        [DllImport("kernel32.dll")]
        private static extern uint SizeofResource(IntPtr module, IntPtr resource);

        [DllImport("gdi32.dll")]
        private static extern int DeleteObject(IntPtr gdiObject);


        /// <summary>
        /// If the Tag already holds a WPFCTag, it is returned as it is. A string Tag gets a new
        /// WPFCTag built from the element on each call, with the style dictionary initialised
        /// first. Any other Tag, and any object that is not a FrameworkElement, gives null.
        /// </summary>
        public static WPFCTag GetTag(Object obj)
        {
            FrameworkElement element = obj as FrameworkElement;
            if (element == null)
                return null;

            WPFCTag tag = element.Tag as WPFCTag;
            if (tag == null && element.Tag is String)
            {
                WPFCTag.InitStyleDictionary();
                tag = new WPFCTag(element);
            }
            return tag;
        }


        /// <summary>
        /// Zero stands for "no ID": untagged elements give 0, and CreateNativeControlHwnd skips
        /// them.
        /// </summary>
        public static int GetObjectID(Object obj)
        {
            WPFCTag tag = GetTag(obj);
            return (tag != null) ? tag.GetControlID() : 0;
        }


        /// <summary>
        /// Returns null for a null object and for any element that SetObjectHwnd never registered
        /// or later removed.
        /// </summary>
        unsafe public static NativeWindowHandle* GetObjectHwnd(Object obj)
        {
            IntPtr hwnd;
            if (obj != null && sObjectHwnds.TryGetValue(obj, out hwnd))
                return (NativeWindowHandle*)hwnd;
            return null;
        }


        /// <summary>
        /// A null handle removes the entry, so the map never holds null handles. A null obj throws
        /// from the Dictionary either way.
        /// </summary>
        unsafe public static void SetObjectHwnd(Object obj, NativeWindowHandle* hwnd)
        {
            if (hwnd != null)
                sObjectHwnds[obj] = (IntPtr)hwnd;
            else
                sObjectHwnds.Remove(obj);
        }


        public static Window GetWindow(Object obj)
        {
            DependencyObject dobj = obj as DependencyObject;
            return (dobj != null) ? Window.GetWindow(dobj) : null;
        }


        // The element itself or its nearest parent of the type
        public static DependencyObject FindVisualParent(DependencyObject obj, Type type)
        {
            // VisualTreeHelper.GetParent only accepts Visual and Visual3D, so other elements, such
            // as content elements inside text, climb through the logical tree instead. Returns
            // null when no ancestor has the type.
            while (obj != null && !type.IsInstanceOfType(obj))
            {
                if (obj is Visual || obj is System.Windows.Media.Media3D.Visual3D)
                    obj = VisualTreeHelper.GetParent(obj);
                else
                    obj = LogicalTreeHelper.GetParent(obj);
            }
            return obj;
        }


        // The first child of the type, depth first
        public static Object FindChildFromVisualTree(Object obj, Type type)
        {
            // The starting object itself is not tested, only its descendants.
            return FindVisualChild(obj, child => type.IsInstanceOfType(child));
        }


        public static ListViewItem FindListViewItemByTreeMouseover(Object obj)
        {
            // Climbs from an element inside a row, such as a mouse event's original source, to the
            // row's container, or gives null outside any row.
            return FindVisualParent(obj as DependencyObject, typeof(ListViewItem)) as ListViewItem;
        }


        public static Boolean IsWindowType(FrameworkElement element)
        {
            return element is Window;
        }


        // The element with the name below the parent, in the visual tree
        public static Object GetObject(Object parent, String name)
        {
            return FindVisualChild(parent, child => child is FrameworkElement && ((FrameworkElement)child).Name == name);
        }


        /// <summary>
        /// Goes depth first in pre-order: each child is tested, then its whole subtree, before the
        /// next sibling. For example, if a Grid has child A, which holds X named "n", followed by
        /// child B also named "n", then X is returned. A parent that is not Visual or Visual3D
        /// gives null.
        /// </summary>
        private static Object FindVisualChild(Object parent, Predicate<DependencyObject> match)
        {
            DependencyObject dparent = parent as DependencyObject;
            if (dparent == null || !(dparent is Visual || dparent is System.Windows.Media.Media3D.Visual3D))
                return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dparent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dparent, i);
                if (match(child))
                    return child;

                Object found = FindVisualChild(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }


        // The element with the name below the parent, in the logical tree
        public static Object GetObjectEx(Object parent, String name)
        {
            // Unlike GetObject, this walks LogicalTreeHelper children. Only FrameworkElement
            // children are tested or descended into.
            return FindLogicalChild(parent, element => element.Name == name);
        }


        // The element with the control ID below the parent, in the logical tree
        public static Object GetObjectEx(Object parent, int nID)
        {
            // An nID of 0 also matches the first untagged FrameworkElement, since GetObjectID
            // gives 0 for it.
            return FindLogicalChild(parent, element => GetObjectID(element) == nID);
        }


        /// <summary>
        /// Non-FrameworkElement children, such as strings, are skipped together with anything below
        /// them. The search order matches FindVisualChild.
        /// </summary>
        private static Object FindLogicalChild(Object parent, Predicate<FrameworkElement> match)
        {
            DependencyObject dparent = parent as DependencyObject;
            if (dparent == null)
                return null;

            foreach (Object child in LogicalTreeHelper.GetChildren(dparent))
            {
                FrameworkElement element = child as FrameworkElement;
                if (element == null)
                    continue;
                if (match(element))
                    return element;

                Object found = FindLogicalChild(element, match);
                if (found != null)
                    return found;
            }
            return null;
        }


        // Sets the image's source from the application's resource that its tag names
        public static void SetImageObjectWithImage(Image img)
        {
            WPFCTag tag = GetTag(img);
            if (tag == null || tag.GetImageType() == WPFCTag.kImageTypeNone)
                return;

            // A null module name gives the running executable's module, so images always come from
            // the executable's own resources.
            IntPtr module = GetModuleHandleW(null);
            IntPtr resourceID = new IntPtr(tag.GetImageID());

            // When a resource is not found, img.Source keeps whatever value it had before.
            if (tag.GetImageType() == WPFCTag.kImageTypeICO)
            {
                // Passing a size of 0 by 0 without LR_DEFAULTSIZE loads the icon at the resource's
                // own size. The icon handle is destroyed once the BitmapSource has been made from
                // it.
                IntPtr hIcon = User32.LoadImageW(module, resourceID, IMAGE_ICON, 0, 0, 0);
                if (hIcon != IntPtr.Zero)
                {
                    img.Source = Imaging.CreateBitmapSourceFromHIcon(hIcon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    User32.DestroyIcon(hIcon);
                }
            }
            else if (tag.GetImageType() == WPFCTag.kImageTypePNG)
            {
                // PNGs are stored under the custom resource type "PNG" and decoded from their raw
                // bytes. LockResource points into the loaded module, so the bytes are copied into
                // a managed array of exactly SizeofResource bytes.
                IntPtr hResource = FindResourceW(module, resourceID, "PNG");
                IntPtr data = (hResource != IntPtr.Zero) ? LockResource(LoadResource(module, hResource)) : IntPtr.Zero;
                if (data != IntPtr.Zero)
                {
                    byte[] bytes = new byte[SizeofResource(module, hResource)];
                    Marshal.Copy(data, bytes, 0, bytes.Length);
                    // BitmapCacheOption.OnLoad decodes the whole stream during the call, so the
                    // MemoryStream is not needed afterwards. Only the first frame is used.
                    img.Source = new PngBitmapDecoder(new MemoryStream(bytes), BitmapCreateOptions.None, BitmapCacheOption.OnLoad).Frames[0];
                }
            }
            else
            {
                // Any image type other than ICO and PNG is loaded as a bitmap. The GDI bitmap is
                // deleted after it has been converted.
                IntPtr hBitmap = User32.LoadImageW(module, resourceID, IMAGE_BITMAP, 0, 0, LR_CREATEDIBSECTION);
                if (hBitmap != IntPtr.Zero)
                {
                    img.Source = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    DeleteObject(hBitmap);
                }
            }
        }
    }
}
