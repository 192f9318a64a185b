using System;

// This class wraps a IEditWorkspaceModel interop interface
internal unsafe class EditWorkspaceManagedModel
                     : WindowsUI.Scripting.IEditWorkspaceManagedModel
{
  // Wrapped native object
  private IEditWorkspaceModel* m_pEditWorkspaceMixedModel;

  /// <summary>
  /// Keeps the native pointer as given, null included; this class never frees it.
  /// </summary>
  public EditWorkspaceManagedModel(IEditWorkspaceModel* model)
  {
    m_pEditWorkspaceMixedModel = model;
  }

  public virtual void ClosingWindow(IntPtr hwnd, IntPtr hwndToFocus)
  {
    // Convert hwnds into native window handles
    NativeWindowHandle* hwndToFocusHandle = (NativeWindowHandle*)hwndToFocus.ToPointer();
    // The IntPtr values are reinterpreted in place, not copied; the static call takes the closing
    // window first, then the one to focus.
    NativeWindowHandle* hwndHandle = (NativeWindowHandle*)hwnd.ToPointer();

    // Call the static method with these handles
    EditWorkspaceInterop.ClosingWindow_Static(hwndHandle, hwndToFocusHandle);

    // This tells the compiler not to remove any managed items while
    // this function is active because it thinks that the object is not doing anything
    GC.KeepAlive(this);

  }// ClosingWindow
}// EditWorkspaceManagedModel
