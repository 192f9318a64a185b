// This class wraps a IWindowModel interop interface
internal unsafe class ManagedWindowModel
                     : WindowsUI.Scripting.IWindow
{
  // Wrapped native object
  private IWindowModel* m_pWindowModel;

  /// <summary>
  /// Keeps the pointer as given, null included; this class never frees it.
  /// </summary>
  public ManagedWindowModel(IWindowModel* model)
  {
    m_pWindowModel = model;
  }
}
