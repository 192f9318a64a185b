/*
 * ScriptOptionTypeListItemModel.cs
 */

using ClientUI_ButtonBar;

/// <summary>
/// <para type="description">
/// ScriptOptionTypeListItemModel is the C# wrapper around one available script option type
/// of the C++ model, so that ManagedButtonInteropModel can keep it in a List.
/// </para>
/// </summary>
class ScriptOptionTypeListItemModel
{
  // Private Data
  unsafe TypeListItem* mCppItem;                // This only points to a C++ object that's destructed 
                                                //  when the wrapping model is destructed

  public unsafe
         ScriptOptionTypeListItemModel
         ( TypeListItem* cppItem                ///< C++ list item
         )
  {
    mCppItem = cppItem;
  }
}
