/*
 * SegmentTypeListItemModel.cs
 */

using ClientUI_ButtonBar;

/// <summary>
/// <para type="description">
/// SegmentTypeListItemModel is the C# wrapper around one available segment type
/// of the C++ model, so that ManagedSegmentsInteropModel can keep it in a List.
/// </para>
/// </summary>
class SegmentTypeListItemModel
{
  // Private Data
  unsafe TypeListItem* mCppItem;                // This only points to a C++ object that's destructed 
                                                //  when the wrapping model is destructed

  public unsafe
         SegmentTypeListItemModel
         ( TypeListItem* cppItem                ///< C++ list item
         )
  {
    mCppItem = cppItem;
  }
}
