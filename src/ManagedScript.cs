// This class wraps a IScript interop interface
internal unsafe class ManagedScript
                     : WindowsUI.Scripting.IScript
{
  // Wrapped native object
  private IScript* m_pScript;
  
  /// <summary>
  /// Stores the native pointer without a null check; nothing in this class frees it.
  /// </summary>
  public ManagedScript(IScript* script)
  {
    m_pScript = script;
  }
}
