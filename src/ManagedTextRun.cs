// This class wraps a ITextRun interop interface
internal unsafe class ManagedTextRun
                     : WindowsUI.Scripting.ITextRun
{
  // Wrapped native object
  private ITextRun* m_pRun;
  
  public ManagedTextRun(ITextRun* run)
  {
    m_pRun = run;
  }

  /// <summary>
  /// Returns the same pointer given to the constructor; no copy is made.
  /// </summary>
  public ITextRun* GetRun()
  {
    return m_pRun;
  }
}
