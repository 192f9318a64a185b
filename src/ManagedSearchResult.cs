// This class wraps a ISearchResult interop interface
internal unsafe class ManagedSearchResult
                     : WindowsUI.Scripting.ISearchResult
{
  // Wrapped native object
  private ISearchResult* m_pResult;
  
  public ManagedSearchResult(ISearchResult* result)
  {
    m_pResult = result;
  }

  /// <summary>
  /// Hands back the stored pointer itself, not a copy of the native result.
  /// </summary>
  public ISearchResult* GetResult()
  {
    return m_pResult;
  }
}
