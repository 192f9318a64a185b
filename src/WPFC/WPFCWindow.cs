/*
 * Hosts a WPF window driven from native code: messages go to a native delegate window, and native
 * child windows are created or destroyed to mirror the logical tree. Closing has two routes, told
 * apart by mCloseByCommand. A user or system close is cancelled and turned into a posted message
 * so native code decides. CloseWindow clears the flag so the close proceeds and OnClosed posts the
 * message. OnLoaded marks the window open, which CloseWindow needs before it calls Close. Focus,
 * the default button, a lazily created drawing canvas and accelerator keys are kept in fields and
 * looked up through the visual and logical trees.
 */
namespace WPFC
{
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Threading;

    public partial class WPFCWindow : Window
    {
        [MarshalAs(UnmanagedType.U1)]
        private bool mContextHelp = false;

        [MarshalAs(UnmanagedType.U1)]
        private bool mCloseButton = false;

        [MarshalAs(UnmanagedType.U1)]
        private bool mSystemMenu = false;

        [MarshalAs(UnmanagedType.U1)]
        private bool mTabWindow = false;

        [MarshalAs(UnmanagedType.U1)]
        private bool mPanelWindow = false;

        [MarshalAs(UnmanagedType.U1)]
        private bool mIsModal = false;

        [MarshalAs(UnmanagedType.U1)]
        private bool mAllowControlKillFocus = true;
        private UIElement mNextFocusObject = null;

        [MarshalAs(UnmanagedType.U1)]
        private bool mIsOpen = false;
        /// <summary>
        /// Counts CloseWindow calls in progress across every window; it rises on entry and falls on
        /// exit, so it is nonzero only while a programmatic close is running.
        /// </summary>
        public static int nClosingCount = 0;
        private Grid mGrid = null;
        private TabControl mTabControl = null;
        private WPFCCanvas mCanvas = null;
        /// <summary>
        /// Last focused element recorded by SetFocusedObject and OnClosed; GetFocusedObject falls
        /// back to it when the grid's focus scope reports nothing.
        /// </summary>
        private UIElement mFocusedObject = null;

        /// <summary>
        /// Set by MoveAndResize so OnLoaded keeps an explicit position instead of centering on the
        /// owner.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        private bool mMovedAndResized = false;

        /// <summary>
        /// True when a close did not start from CloseWindow; OnClosing uses it to decide whether to
        /// cancel the close and hand it to native code, and CloseWindow clears it only around its
        /// own Close call.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        private bool mCloseByCommand = true;

        [MarshalAs(UnmanagedType.U1)]
        private bool mUseCustomWindowIcon = false;
        /// <summary>
        /// Created on the first RedrawObject call and reused for every later queued redraw.
        /// </summary>
        private Delegate mRefreshDelegate = null;
        private unsafe NativeWindowHandle* mDelegateHwnd = null;
        /// <summary>
        /// Command ID posted as the WM_COMMAND wParam when OnClosing redirects a user close; starts
        /// at 2 until SetCancelObjectID changes it.
        /// </summary>
        private int mCancelObjectID = 2;
        private Button mCancelButton = null;
        private Button mDefaultButton = null;
        /// <summary>
        /// Accelerators in registration order; OnKeyDown and GetAcceleratorCmd scan it front to
        /// back, so the earliest match wins.
        /// </summary>
        private readonly Collection<RegisteredAcceleratorKey> mAccKeys = new Collection<RegisteredAcceleratorKey>();

        /// <summary>
        /// Resets every flag through its property; ContextHelp and CloseButton start true here even
        /// though their field initializers say false. Loaded and KeyDown are hooked so that
        /// OnLoaded marks the window open and OnKeyDown fires accelerators.
        /// </summary>
        public unsafe WPFCWindow(
            [MarshalAs(UnmanagedType.U1)] bool useCustomIcon)
        {
            this.ContextHelp = true;
            this.CloseButton = true;
            this.SystemMenu = false;
            this.TabWindow = false;
            this.PanelWindow = false;
            this.IsModal = false;
            this.AllowControlKillFocus = true;
            this.NextFocusObject = null;
            this.IsOpen = false;
            this.mGrid = null;
            this.mTabControl = null;
            this.mCanvas = null;
            this.mFocusedObject = null;
            this.mMovedAndResized = false;
            this.mCloseByCommand = true;
            this.mUseCustomWindowIcon = useCustomIcon;
            this.mRefreshDelegate = null;
            this.mDelegateHwnd = null;
            this.mCancelObjectID = 2;
            this.mCancelButton = null;
            this.mDefaultButton = null;
            this.Loaded += new RoutedEventHandler(this.OnLoaded);
            this.KeyDown += new KeyEventHandler(this.OnKeyDown);
        }

        public bool ContextHelp
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mContextHelp;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mContextHelp = value;
            }
        }

        public bool CloseButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mCloseButton;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mCloseButton = value;
            }
        }

        public bool SystemMenu
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mSystemMenu;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mSystemMenu = value;
            }
        }

        public bool TabWindow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mTabWindow;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mTabWindow = value;
            }
        }

        public bool PanelWindow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mPanelWindow;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mPanelWindow = value;
            }
        }

        public bool IsModal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mIsModal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mIsModal = value;
            }
        }

        public bool AllowControlKillFocus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mAllowControlKillFocus;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mAllowControlKillFocus = value;
            }
        }

        public UIElement NextFocusObject
        {
            get
            {
                return this.mNextFocusObject;
            }
            set
            {
                this.mNextFocusObject = value;
            }
        }

        public bool IsOpen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mIsOpen;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mIsOpen = value;
            }
        }

        /// <summary>
        /// Clearing mCloseByCommand first makes OnClosing let the close proceed and OnClosed post
        /// the close message instead of cancelling. When the window was never opened, Close is
        /// skipped but the flags are still reset.
        /// </summary>
        public void CloseWindow([MarshalAs(UnmanagedType.U1)] bool result)
        {
            ++nClosingCount;
            this.mCloseByCommand = false;
            if (this.IsOpen)
            {
                // A modal window gets the result only if no DialogResult was set earlier.
                if (this.IsModal && !this.DialogResult.HasValue)
                {
                    this.DialogResult = result;
                }
                this.Close();
            }
            this.mCloseByCommand = true;
            this.IsOpen = false;
            --nClosingCount;
        }

        /// <summary>
        /// Picks a target: the delegate hwnd by default, or the parent of the given object's own
        /// hwnd when it has one. The message is posted, returning the post result at once, or sent,
        /// returning the handler's result; with no live target nothing is dispatched and 0 is
        /// returned.
        /// </summary>
        public unsafe long DispatchMessage(uint message, ulong wParam, long lParam, [MarshalAs(UnmanagedType.U1)] bool post, object @object)
        {
            NativeWindowHandle* delegateHwnd = this.GetDelegateHwnd();
            if (@object != null)
            {
                NativeWindowHandle* objectHwnd = WPFCHelper.GetObjectHwnd(@object);
                if (objectHwnd != null)
                {
                    delegateHwnd = Module1.GetParent(objectHwnd);
                }
            }
            // The IsWindow check skips a stored handle that no longer names a window.
            if ((delegateHwnd != null) && (Module1.IsWindow(delegateHwnd) != 0))
            {
                if (post)
                {
                    long posted = Module1.PostMessageW(delegateHwnd, message, wParam, lParam);
                    // KeepAlive holds this window reachable until the native call has returned;
                    // the same pattern recurs in the methods below.
                    GC.KeepAlive(this);
                    return posted;
                }
                long result = Module1.SendMessageW(delegateHwnd, message, wParam, lParam);
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return 0L;
        }

        /// <summary>
        /// Walks the logical tree under the object in pre-order, creating a native hwnd for each
        /// FrameworkElement before visiting its children, so a parent's hwnd exists when its
        /// children are created. The root object itself gets no hwnd, and children that are not
        /// FrameworkElements are skipped together with their subtrees.
        /// </summary>
        public unsafe void MapObjectToHwnd(object @object, NativeWindowHandle* hNativeParent)
        {
            if (@object != null)
            {
                IEnumerator enumerator = LogicalTreeHelper.GetChildren((DependencyObject) @object).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        object current = enumerator.Current;
                        if ((current != null) && (current is FrameworkElement))
                        {
                            FrameworkElement element = current as FrameworkElement;
                            this.CreateNativeControlHwnd(element, hNativeParent);
                            this.MapObjectToHwnd(current, hNativeParent);
                        }
                    }
                }
                finally
                {
                    // The non-generic enumerator is disposed by hand, matching what foreach would
                    // do.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Mirrors MapObjectToHwnd in post-order: each child's descendants are destroyed before the
        /// child itself, so children go before their parents. The root object keeps its hwnd.
        /// </summary>
        public unsafe void DestroyHwndByObject(object @object, NativeWindowHandle* hNativeParent)
        {
            if (@object != null)
            {
                IEnumerator enumerator = LogicalTreeHelper.GetChildren((DependencyObject) @object).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        object current = enumerator.Current;
                        if ((current != null) && (current is FrameworkElement))
                        {
                            FrameworkElement element = current as FrameworkElement;
                            this.DestroyHwndByObject(current, hNativeParent);
                            this.DestroyNativeControlHwnd(element, hNativeParent);
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// True allows resizing with a grip; false fixes the size.
        /// </summary>
        public void SetResizable([MarshalAs(UnmanagedType.U1)] bool bValue)
        {
            base.ResizeMode = bValue ? ResizeMode.CanResizeWithGrip : ResizeMode.NoResize;
        }

        /// <summary>
        /// FindName only resolves names in this window's namescope; on a miss WPFCHelper is
        /// searched, with GetObject once visual children exist and GetObjectEx otherwise.
        /// </summary>
        public object GetObject(string name)
        {
            object found = base.FindName(name);
            if (found == null)
            {
                if (VisualTreeHelper.GetChildrenCount(this) > 0)
                {
                    return WPFCHelper.GetObject(this, name);
                }
                return WPFCHelper.GetObjectEx(this, name);
            }
            return found;
        }

        /// <summary>
        /// Looks up a tagged object inside one tab page; returns null unless the window is a tab
        /// window with a tab control and the item at tabItemIndex is a TabItem.
        /// </summary>
        public object GetObject(int nTag, int tabItemIndex)
        {
            object objectEx = null;
            if (this.TabWindow)
            {
                TabControl control = this.mTabControl;
                if (control != null)
                {
                    TabItem item = control.Items.GetItemAt(tabItemIndex) as TabItem;
                    if (item != null)
                    {
                        objectEx = WPFCHelper.GetObjectEx(item, nTag);
                    }
                }
            }
            GC.KeepAlive(this);
            return objectEx;
        }

        public object GetObject(int nTag)
        {
            return WPFCHelper.GetObjectEx(this, nTag);
        }

        /// <summary>
        /// NextFocusObject, when set, overrides the real focus. Otherwise the grid is made a focus
        /// scope so its logical focus can be read, and the element stored by SetFocusedObject or
        /// OnClosed stands in when the scope reports none. Requires mGrid to be set.
        /// </summary>
        public UIElement GetFocusedObject()
        {
            if (this.NextFocusObject != null)
            {
                return this.NextFocusObject;
            }
            FocusManager.SetIsFocusScope(this.mGrid, true);
            IInputElement focusedElement = FocusManager.GetFocusedElement(this.mGrid);
            if (focusedElement == null)
            {
                focusedElement = this.mFocusedObject;
            }
            return (focusedElement as UIElement);
        }

        /// <summary>
        /// Sets both logical focus within the grid scope and keyboard focus, and remembers the
        /// element so GetFocusedObject can return it after focus leaves; a null element is ignored.
        /// </summary>
        public void SetFocusedObject(UIElement newFocus)
        {
            if (newFocus != null)
            {
                FocusManager.SetIsFocusScope(this.mGrid, true);
                FocusManager.SetFocusedElement(this.mGrid, newFocus);
                newFocus.InvalidateArrange();
                this.mFocusedObject = newFocus;
                Keyboard.Focus(newFocus);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Depth-first search for a Button whose named flag is set, first through the visual tree
        /// and then through the logical tree. In the visual pass a non-matching button is still
        /// searched into; in the logical pass it is skipped. Returns null when nothing matches or
        /// propertyName is neither IsDefault nor IsCancel.
        /// </summary>
        public Button GetButton(object parent, string propertyName)
        {
            Button btn = null;
            DependencyObject parentObject = (DependencyObject) parent;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parentObject); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parentObject, i);
                if (child != null)
                {
                    FrameworkElement element = child as FrameworkElement;
                    if (element != null)
                    {
                        Button button = element as Button;
                        if (this.ButtonWithProperty(button, propertyName))
                        {
                            return button;
                        }
                    }
                }
                btn = this.GetButton(child, propertyName);
                if (btn != null)
                {
                    return btn;
                }
            }
            IEnumerator enumerator = LogicalTreeHelper.GetChildren(parentObject).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    object current = enumerator.Current;
                    if ((current != null) && (current is FrameworkElement))
                    {
                        Button button = current as Button;
                        if (button != null)
                        {
                            if (!this.ButtonWithProperty(button, propertyName))
                            {
                                continue;
                            }
                            GC.KeepAlive(this);
                            return button;
                        }
                        btn = this.GetButton(current, propertyName);
                        if (btn != null)
                        {
                            GC.KeepAlive(this);
                            return btn;
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            GC.KeepAlive(this);
            return btn;
        }

        /// <summary>
        /// A button stored by SetDefaultButton wins; otherwise the tree under parent is searched
        /// for one with IsDefault set.
        /// </summary>
        public Button GetDefaultButton(object parent)
        {
            Button defaultButton = this.mDefaultButton;
            if (defaultButton != null)
            {
                return defaultButton;
            }
            return this.GetButton(parent, "IsDefault");
        }

        /// <summary>
        /// Returns the stored cancel button without searching; OnClosing treats a non-null result
        /// as a reason to redirect the close as a cancel command.
        /// </summary>
        public Button GetCancelButton(object parent)
        {
            return this.mCancelButton;
        }

        /// <summary>
        /// Keeps at most one tracked default: with A as default, SetDefaultButton(B, true) clears
        /// A.IsDefault and stores B. Clearing drops the stored reference only when btn is the
        /// stored one, so clearing another button leaves the tracked default in place. btn must not
        /// be null.
        /// </summary>
        public void SetDefaultButton(Button btn, [MarshalAs(UnmanagedType.U1)] bool isDefault)
        {
            Button defaultButton;
            Debug.Assert(btn != null);
            if (isDefault)
            {
                defaultButton = this.mDefaultButton;
                if (defaultButton != null)
                {
                    defaultButton.IsDefault = false;
                }
                this.mDefaultButton = btn;
            }
            else if (this.mDefaultButton == btn)
            {
                this.mDefaultButton = null;
            }
            btn.IsDefault = isDefault;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears IsDefault on the current default, whether stored or found by search, and then
        /// makes the button tagged nID the default. If no Button carries that tag, the window is
        /// left with no button marked default.
        /// </summary>
        public void SetDefaultButton(int nID)
        {
            Button defaultButton = this.mDefaultButton;
            if (defaultButton == null)
            {
                defaultButton = this.GetDefaultButton(this);
            }
            if (defaultButton != null)
            {
                defaultButton.IsDefault = false;
            }
            Button button = this.GetObject(nID) as Button;
            if (button != null)
            {
                button.IsDefault = true;
                this.mDefaultButton = button;
            }
        }

        /// <summary>
        /// The new ID is used the next time OnClosing redirects a user close.
        /// </summary>
        public void SetCancelObjectID(int nID)
        {
            this.mCancelObjectID = nID;
        }

        public int GetCancelObjectID()
        {
            return this.mCancelObjectID;
        }

        /// <summary>
        /// Inserting at the old index before removing keeps the new control in the same place in
        /// the grid's child order. oldControl must be a direct child of mGrid, since IndexOf gives
        /// -1 otherwise and Insert rejects that index.
        /// </summary>
        public void ReplaceControl(Control oldControl, Control newControl)
        {
            UIElementCollection children = this.mGrid.Children;
            int index = this.mGrid.Children.IndexOf(oldControl);
            children.Insert(index, newControl);
            this.mGrid.Children.Remove(oldControl);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passing -1 for width and height leaves the size untouched.
        /// </summary>
        public void Move(double left, double top)
        {
            this.MoveAndResize(left, top, -1.0, -1.0);
        }

        /// <summary>
        /// Passing -1 for left and top leaves the position untouched.
        /// </summary>
        public void Resize(double width, double height)
        {
            this.MoveAndResize(-1.0, -1.0, width, height);
        }

        /// <summary>
        /// Left and top are skipped only when exactly -1, since other negative coordinates are
        /// valid positions; width and height are skipped for any negative value. Resize(300, 200)
        /// therefore sets only Width and Height. Every call marks the window as placed and switches
        /// to Manual startup location, so OnLoaded will not center it.
        /// </summary>
        public void MoveAndResize(double left, double top, double width, double height)
        {
            if (left != -1.0)
            {
                this.Left = left;
            }
            if (top != -1.0)
            {
                this.Top = top;
            }
            if (width >= 0.0)
            {
                base.Width = width;
            }
            if (height >= 0.0)
            {
                base.Height = height;
            }
            this.mMovedAndResized = true;
            base.WindowStartupLocation = WindowStartupLocation.Manual;
        }

        /// <summary>
        /// Creates the canvas on first use and adds it to the grid, which must exist; later calls
        /// return the same instance until DeleteDrawingCanvas drops it.
        /// </summary>
        public WPFCCanvas DrawingCanvas()
        {
            if (this.mCanvas == null)
            {
                this.mCanvas = new WPFCCanvas();
                this.mGrid.Children.Add(this.mCanvas);
            }
            GC.KeepAlive(this);
            return this.mCanvas;
        }

        /// <summary>
        /// Forgets the canvas so the next DrawingCanvas call creates and adds a new one; disposal
        /// runs only if the canvas implements IDisposable.
        /// </summary>
        public void DeleteDrawingCanvas()
        {
            WPFCCanvas canvas = this.mCanvas;
            if (canvas != null)
            {
                IDisposable disposable = canvas as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                this.mCanvas = null;
            }
        }

        /// <summary>
        /// Positions the image with Canvas attached properties, so x and y are offsets from the
        /// canvas's top-left corner, then adds it, creating the canvas if needed.
        /// </summary>
        public void DrawImage(int x, int y, System.Windows.Controls.Image image)
        {
            WPFCCanvas canvas = this.DrawingCanvas();
            Canvas.SetLeft(image, x);
            Canvas.SetTop(image, y);
            canvas.Children.Add(image);
            GC.KeepAlive(this);
        }

        public TabControl GetTabControl()
        {
            return this.mTabControl;
        }

        /// <summary>
        /// Queues RedrawDispatchProc on the object's own dispatcher at Render priority, so it runs
        /// asynchronously after queued work of higher priority.
        /// </summary>
        public void RedrawObject(UIElement @object)
        {
            if (this.mRefreshDelegate == null)
            {
                this.mRefreshDelegate = new RefreshDelegate(this.RedrawDispatchProc);
            }
            @object.Dispatcher.BeginInvoke(DispatcherPriority.Render, this.mRefreshDelegate);
            GC.KeepAlive(this);
        }

        public void RedrawDispatchProc()
        {
        }

        /// <summary>
        /// Stores the native virtual-key code as a WPF Key so OnKeyDown can compare it directly.
        /// modifier must use the bits built by GetCurrentModifier (Alt 1, Ctrl 2, Shift 4, Win 8);
        /// duplicate registrations are kept, and the earliest wins.
        /// </summary>
        public virtual unsafe void RegisterAcceleratorKey(int modifier, int key, int cmd, NativeWindowHandle* hwnd)
        {
            RegisteredAcceleratorKey accKey = new RegisteredAcceleratorKey {
                mModifierKey = modifier,
                mAcceleratorKey = KeyInterop.KeyFromVirtualKey(key),
                mCommandID = cmd,
                mHwnd = hwnd
            };
            this.mAccKeys.Add(accKey);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removing works with a new delegate instance because delegates compare equal by target
        /// and method. Each call with true adds another subscription, so enabling twice runs the
        /// handler twice per change.
        /// </summary>
        public void EnableTabSelectionChangedEvent([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            TabControl tabControl = this.mTabControl;
            if (tabControl != null)
            {
                if (enable)
                {
                    tabControl.SelectionChanged += new SelectionChangedEventHandler(this.OnTabSelectionChanged);
                }
                else
                {
                    tabControl.SelectionChanged -= new SelectionChangedEventHandler(this.OnTabSelectionChanged);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// False while CloseWindow is closing the window, letting closing code tell a programmatic
        /// close from a user or system one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsClosedBySysCommand()
        {
            return this.mCloseByCommand;
        }

        /// <summary>
        /// Turns a native pointer back into its managed window through Module1.GetWPFCWindow.
        /// </summary>
        public static unsafe WPFCWindow FromPtr(void* pWPFObject)
        {
            return Module1.GetWPFCWindow((WPFCWindowHandle*) pWPFObject);
        }

        /// <summary>
        /// Each render pass posts WM_PAINT to the delegate window; posting rather than sending
        /// keeps rendering from waiting on the native handler.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            this.DispatchMessage(WindowsMessages.WM_PAINT, 0UL, 0L, true, null);
        }

        /// <summary>
        /// A close not started by CloseWindow is always cancelled and forwarded to native code. A
        /// close from CloseWindow proceeds, with native focus adjusted first.
        /// </summary>
        protected override unsafe void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (this.mCloseByCommand)
            {
                // Cancel is set before base.OnClosing, so Closing subscribers already see it as
                // true.
                e.Cancel = true;
                base.OnClosing(e);
                if (this.IsModal || (this.GetCancelButton(this) != null))
                {
                    WPFCTag tag = this.Tag as WPFCTag;
                    if (tag != null)
                    {
                        // The marker means the cancel command was already sent for this close, so
                        // it is cleared and nothing is posted a second time.
                        if (object.Equals(tag.GetUserData(), "IDCANCELSent"))
                        {
                            tag.SetUserData("");
                            return;
                        }
                    }
                    // Posts the cancel object ID as a WM_COMMAND, so the close is handled as
                    // though the cancel control had been used.
                    this.DispatchMessage(WindowsMessages.WM_COMMAND, (ulong) this.GetCancelObjectID(), 0L, true, null);
                    return;
                }
                // Without a modal state or cancel button, 0x10 is posted to the delegate window
                // instead.
                this.DispatchMessage(0x10u, 0UL, 0L, true, null);
            }
            else
            {
                base.OnClosing(e);
                if (!this.IsModal)
                {
                    // The window's own native handle is compared with the native focus; when they
                    // match, Module1.jhh is called with the handle and 0, otherwise focus is set
                    // again on the currently focused window.
                    NativeWindowHandle* newForeground = (NativeWindowHandle*) new WindowInteropHelper(this).Handle.ToPointer();
                    NativeWindowHandle* focus = Module1.GetFocus();
                    if (focus == newForeground)
                    {
                        Module1.jhh(newForeground, 0L);
                    }
                    else
                    {
                        Module1.SetFocus(focus);
                    }
                }
                else
                {
                    // Modal windows notify WindowsUI.FMWindow.appKeyGetter instead of adjusting
                    // focus.
                    WindowsUI.FMWindow.appKeyGetter.WillCloseModalWindow();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stores the focus held at close so GetFocusedObject can still return it. mCloseByCommand
        /// is false here only for a CloseWindow close, which posts 0x10 now that the window is
        /// closed; the flag is then reset for the next close.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            this.mFocusedObject = this.GetFocusedObject();
            if (!this.mCloseByCommand)
            {
                this.DispatchMessage(0x10u, 0UL, 0L, true, null);
            }
            this.mCloseByCommand = true;
        }

        /// <summary>
        /// Destroys the element's native window, if any, and clears the mapping so a later lookup
        /// finds none and a repeat call does nothing.
        /// </summary>
        private unsafe void DestroyNativeControlHwnd(FrameworkElement element, NativeWindowHandle* hNativeParent)
        {
            NativeWindowHandle* objectHwnd = WPFCHelper.GetObjectHwnd(element);
            if (objectHwnd != null)
            {
                Module1.DestroyWindow(objectHwnd);
                WPFCHelper.SetObjectHwnd(element, null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Pins MinWidth and MinHeight to the first laid-out size when the minimum is under 1: with
        /// ActualWidth 420 and MinWidth 0, MinWidth becomes 420 and the window cannot shrink below
        /// it.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if ((this.ActualWidth > 0.0) && (this.MinWidth < 1.0))
            {
                this.MinWidth = this.ActualWidth;
            }
            if ((this.ActualHeight > 0.0) && (this.MinHeight < 1.0))
            {
                this.MinHeight = this.ActualHeight;
            }
            // Sends rather than posts 0x18 with wParam 1, so the native handler finishes before
            // the window is marked open.
            this.DispatchMessage(0x18u, 1UL, 0L, false, null);
            // Without an explicit MoveAndResize, stored Left and Top are cleared and the window is
            // set to center on its owner.
            if (!this.mMovedAndResized)
            {
                base.ClearValue(Window.LeftProperty);
                base.ClearValue(Window.TopProperty);
                base.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            // Marks the window open, which CloseWindow requires before it calls Close.
            this.mCloseByCommand = true;
            this.IsOpen = true;
        }

        /// <summary>
        /// Alt combinations arrive as Key.System with the real key in SystemKey, so Alt+F gives
        /// Key.System with SystemKey F. For each registration with a matching key,
        /// GetAcceleratorCmd looks for an exact modifier match on that registration's hwnd; the
        /// first nonzero command is posted and the key marked handled, so a command ID of 0 never
        /// fires.
        /// </summary>
        private unsafe void OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            Key key = (e.Key == Key.System) ? e.SystemKey : e.Key;
            int modifier = this.GetCurrentModifier();
            foreach (RegisteredAcceleratorKey accKey in this.mAccKeys)
            {
                int cmd = (accKey.mAcceleratorKey == key) ? this.GetAcceleratorCmd(accKey.mHwnd, modifier, key) : 0;
                if (cmd != 0)
                {
                    // wParam carries 1 in the high word and the command, cut to 16 bits, in the
                    // low word: command 100 gives 0x10064.
                    Module1.PostMessageW(accKey.mHwnd, WindowsMessages.WM_COMMAND, (ulong)(0x10000 | (UInt16)cmd), 0L);
                    e.Handled = true;
                    break;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only IsDefault and IsCancel are recognized; a null button or any other name gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ButtonWithProperty(Button btn, string propName)
        {
            if (btn != null)
            {
                if ((propName == "IsDefault") && btn.IsDefault)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                if ((propName == "IsCancel") && btn.IsCancel)
                {
                    GC.KeepAlive(this);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a bit mask with Alt 1, Ctrl 2, Shift 4 and Win 8, treating left and right keys
        /// alike; Ctrl+Shift gives 2 | 4 = 6.
        /// </summary>
        private int GetCurrentModifier()
        {
            int modifier = 0;
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                modifier |= 2;
            }
            if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
            {
                modifier |= 1;
            }
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                modifier |= 4;
            }
            if (Keyboard.IsKeyDown(Key.LWin) || Keyboard.IsKeyDown(Key.RWin))
            {
                modifier |= 8;
            }
            GC.KeepAlive(this);
            return modifier;
        }

        /// <summary>
        /// Returns the command of the first registration, in order, for this key and hwnd whose
        /// modifiers equal the mask exactly, so Ctrl+Shift+X does not fire a Ctrl+X registration;
        /// returns 0 when none matches.
        /// </summary>
        private unsafe int GetAcceleratorCmd(NativeWindowHandle* hwnd, int modifier, Key key)
        {
            for (int i = 0; i < this.mAccKeys.Count; i++)
            {
                RegisteredAcceleratorKey accKey = this.mAccKeys[i];
                if ((accKey.mAcceleratorKey == key) && (accKey.mHwnd == hwnd))
                {
                    if (accKey.mModifierKey == modifier)
                    {
                        return accKey.mCommandID;
                    }
                    continue;
                }
            }
            GC.KeepAlive(this);
            return 0;
        }
    }
}
