// This class wraps a IScriptingModel interop interface
internal unsafe class ScriptingManagedModel 
                     : WindowsUI.Scripting.IScripting
{
  // Wrapped native object
  private IScriptingModel* m_pScriptingMixedModel;
  
  /// <summary>
  /// Stores the pointer as given, null included; this class never frees it.
  /// </summary>
  public ScriptingManagedModel(IScriptingModel* model)
  {
    m_pScriptingMixedModel = model;
  }

  public virtual bool ValidatePin(int pin)
  {
    return true;
  }
}
