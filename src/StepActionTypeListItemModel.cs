/*
 * StepActionTypeListItemModel.cs
 */

using ClientUI_ButtonBar;

/// <summary>
/// <para type="description">
/// StepActionTypeListItemModel is the C# wrapper around one available step action type
/// of the C++ model, so that ManagedButtonInteropModel can keep it in a List.
/// </para>
/// </summary>
class StepActionTypeListItemModel
{
  // Private Data
  unsafe TypeListItem* mCppItem;                // This only points to a C++ object that's destructed 
                                                //  when the wrapping model is destructed

  public unsafe
         StepActionTypeListItemModel
         ( TypeListItem* cppItem                ///< C++ list item
         )
  {
    mCppItem = cppItem;
  }
}
