/*
 * ManagedSegmentsController.cs
 */

using System;

using ClientUI_ButtonBar;
using WindowsUI;

/// <summary>
/// <para type="name">
/// ManagedSegmentsInteropController
/// </para>
/// 
/// <para type="description">
/// <para>
/// ManagedSegmentsInteropController is the concrete wrapper class for the 
/// C++ SegmentsController and implements the IManagedSegmentsController interface.
/// </para>
/// 
/// <para>
/// This class has a non-reference counted pointer, mCppController,
/// back to the ClientUI_ButtonBar::SegmentsController C++ object that 
/// it's wrapping. This allows the managed object to make calls
/// back into C++.
/// </para>
/// </para>
/// </summary>
class ManagedSegmentsInteropController : IManagedSegmentsController
                                       , IDisposable
{
  // Interop models
  ManagedSegmentsInteropModel mManagedSegmentsModel;
  ManagedSegmentedBarInteropModel mManagedSegmentedBarModel;
  ManagedButtonInteropModel mManagedButtonModel;
  ManagedPopoverInteropModel mManagedPopoverModel;

  // Private Data
  unsafe SegmentsController* mCppController;        // This only points to a C++ object that's destructed 
                                                    //  when this managed object is destructed

  ///////////////////////////////////////////////////////////////////////////
  // ManagedSegmentsInteropController public methods

  /// <summary>
  /// <para type="description">
  /// Class constructor
  /// </para>
  /// </summary>
  public unsafe
         ManagedSegmentsInteropController
         ( ManagedSegmentsInteropModel managedSegmentsModel
         , ManagedSegmentedBarInteropModel managedSegmentedBarModel
         , ManagedButtonInteropModel managedButtonModel
         , ManagedPopoverInteropModel managedPopoverModel
         , SegmentsController* cppController     ///< C++ controller
         )
  {
    // The model references may be null; every notification below checks for that, so any subset
    // can be wired up.
    mManagedSegmentsModel = managedSegmentsModel;
    mManagedSegmentedBarModel = managedSegmentedBarModel;
    mManagedButtonModel = managedButtonModel;
    mManagedPopoverModel = managedPopoverModel;
    mCppController = cppController;
  }// ManagedSegmentsInteropController

  ///////////////////////////////////////////////////////////////////////////
  // ManagedSegmentsInteropController - interface methods

  public
         void
         OnCurrentButtonTypeChanged()
  {
    // Set flags that define the change
    mManagedPopoverModel?.OnPropertyChanged("CalcString");
    // Names are literal strings the compiler does not check; listeners match them exactly, so a
    // renamed property must be renamed here too.
    mManagedPopoverModel?.OnPropertyChanged("showTitleBar");
    mManagedPopoverModel?.OnPropertyChanged("EdgeDirection");
    mManagedButtonModel?.OnPropertyChanged("hasAction");
    mManagedButtonModel?.OnPropertyChanged("ActionType");

    // This tells the compiler not to remove any managed items while
    // this function is active because it thinks that the object is not doing anything
    GC.KeepAlive(this);
  }// OnCurrentButtonTypeChanged

  /// <summary>
  /// Only clears the controller pointer; each wrapped model keeps its own native pointer until its
  /// own Disconnect is called.
  /// </summary>
  public unsafe
         void
         Disconnect()
  {
    // Disconnect from the C++ controller
    mCppController = null;

  }// Disconnect

  // Update notifications
  public
    void
    NotifyCurrentObjectChange()
  {
    // Notify segment controls
    mManagedSegmentsModel?.OnPropertyChanged("Count");
    // Raising Count and CurrentIndex also raises their dependents in the segments model, such as
    // NavigatorText and HasPreviousNextObject.
    mManagedSegmentsModel?.OnPropertyChanged("CurrentIndex");

    // Important - have to notify special selected segment change notifications
    if ( mManagedSegmentedBarModel != null )
      NotifySelectedSegmentChange();

    // Notify button controls
    mManagedButtonModel?.OnPropertyChanged("GlyphPosition");
    // GlyphPosition above also raises ButtonHasGlyph and ButtonHasLabel through the button model's
    // OnPropertyChanged.
    mManagedButtonModel?.OnPropertyChanged("GlyphSection");
    mManagedButtonModel?.OnPropertyChanged("GlyphIndex");
    mManagedButtonModel?.OnPropertyChanged("LabelText");
    mManagedButtonModel?.OnPropertyChanged("GlyphSize");
    mManagedButtonModel?.OnPropertyChanged("CalcString");
    mManagedButtonModel?.OnPropertyChanged("HasHandoverCursor");
    mManagedButtonModel?.OnPropertyChanged("ScriptStepLabel");
    mManagedButtonModel?.OnPropertyChanged("ActionType");
    mManagedButtonModel?.OnPropertyChanged("ActionScriptToolTip");
    mManagedButtonModel?.OnPropertyChanged("HasAction");
    mManagedButtonModel?.OnPropertyChanged("HasPerformScript");
    mManagedButtonModel?.OnPropertyChanged("ScriptParameter");
    mManagedButtonModel?.OnPropertyChanged("EscapedScriptParameter");

    // Notify popover controls
    mManagedPopoverModel?.OnPropertyChanged("EdgeDirection");
    mManagedPopoverModel?.OnPropertyChanged("ShowTitleBar");
    mManagedPopoverModel?.OnPropertyChanged("CalcString");

    // Restore keyboard edit focus to the Calc Edit control.
    // This allows the user to do go to the next calc edit when they
    // tab again instead of having the top of this dialog 
    // (the "next" and "previous" controls) having focus after
    // blindly navigating through calc edit controls with
    // the tab key.
    if ( mManagedSegmentsModel != null )
      mManagedSegmentsModel.OnPropertyChanged("RestoreCalcEditFocus");

    // This tells the compiler not to remove any managed items while
    // this function is active because it thinks that the object is not doing anything
    GC.KeepAlive(this);
  }// NotifyCurrentObjectChange

  /// <summary>
  /// Must run before the native selection moves so validation applies to the segment being left.
  /// </summary>
  public
    void
    NotifyCurrentObjectWillChange()
  {
    // Update calc validation on current segment before changing segments
    mManagedSegmentsModel?.OnPropertyChanged("ValidateAllCalcs");

    // This tells the compiler not to remove any managed items while
    // this function is active because it thinks that the object is not doing anything
    GC.KeepAlive(this);

  }// NotifyCurrentObjectWillChange

  /// <summary>
  /// With no segmented bar model attached this raises nothing.
  /// </summary>
  public
    void
    NotifySelectedSegmentChange()
  {
    //
    // Notify managed models that are component segment models
    //
    if ( mManagedSegmentedBarModel != null )
    {
      // The earlier flag is saved and restored rather than cleared, so a call nested inside the
      // bar's own SelectedSegmentIndex setter leaves its guard set.
      bool bUpdatingSelect = mManagedSegmentedBarModel.UpdatingSelect;
      // While true, a listener that writes SelectedSegmentIndex back in response to these events
      // is ignored instead of selecting the segment again.
      mManagedSegmentedBarModel.UpdatingSelect = true;

      mManagedSegmentedBarModel?.OnPropertyChanged("SelectSegmentOptions");

      mManagedSegmentedBarModel?.OnPropertyChanged("SelectedSegmentIndex");

      mManagedSegmentedBarModel.UpdatingSelect = bUpdatingSelect;
    }

    // This tells the compiler not to remove any managed items while
    // this function is active because it thinks that the object is not doing anything
    GC.KeepAlive(this);
  }// NotifySelectedSegmentChange

  // Methods

  protected virtual
            void
            Dispose( Boolean disposing
                   )
  {
  }

  public
    void
    Dispose()
  {
    Dispose(true);
    // Standard dispose pattern; the wrapped models and native controller are not disposed or
    // disconnected here.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);

  }// Dispose

}// ManagedSegmentsInteropController
