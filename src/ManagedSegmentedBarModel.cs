/*
 * ManagedSegmentedBarModel.cs
 */

using System;
using System.ComponentModel;

using ClientUI_ButtonBar;
using WindowsUI;

/// <summary>
/// <para type="name">
/// ManagedSegmentedBarInteropModel
/// </para>
/// 
/// <para type="related">WindowsUI::IManagedSegmentedBarModel</para>
/// 
/// <para type="description">
/// <para>
/// ManagedSegmentedBarInteropModel is the concrete wrapper class  
/// for the C++ SegmentedBarModel and implements the IManagedSegmentedBarModel interface.
/// </para>
/// 
/// <para>
/// This class has a non-reference counted pointer, mCppModel
/// back to the ClientUI_ButtonBar::SegmentedBarModel C++ object 
/// that it's wrapping. This allows the managed object to 
/// make calls back into C++.
/// </para>
/// </para>
/// </summary>
partial class
  ManagedSegmentedBarInteropModel
: IManagedSegmentedBarModel,
  INotifyPropertyChanged, IDisposable
{
  // Public events
  public virtual event PropertyChangedEventHandler PropertyChanged;

  // Private Data
  unsafe SegmentedBarModel* mCppModel;                  // This only points to a C++ object that's destructed 
                                                        //  when this managed object is destructed
  bool mUpdatingSelect;                                 // synchronizing for segment change
  bool mNoChangeSelectedSegmentIndex;



  ///////////////////////////////////////////////////////////////////////////
  // ManagedSegmentedBarInteropModel public methods

  /// <summary>
  /// <para type="description">
  /// Class constructor
  /// </para>
  /// </summary>
  public unsafe
         ManagedSegmentedBarInteropModel
         ( SegmentedBarModel* cppModel        //< pointer to C++ model
         )
  {
    // All three fields start cleared; a null model is accepted and leaves every getter on its
    // default.
    mCppModel = cppModel;
    mUpdatingSelect = false;
    mNoChangeSelectedSegmentIndex = false;
  }// ManagedSegmentedBarInteropModel
  
  ///////////////////////////////////////////////////////////////////////////
  // Property getters and setters

  // No change selected segment index
  public
          bool
          NoChangeSelectedSegmentIndex
  {
    get
    {
      return mNoChangeSelectedSegmentIndex;
    }

    set
    {
      mNoChangeSelectedSegmentIndex = value;
    }
  }

  // Orientation
  public unsafe
            Orientation
            Orientation
  {
    get
    {
      // 0 is reported when disconnected and is cast to Orientation unchecked, as is any native
      // value.
      Int32 nValue = 0;

      if ( mCppModel != null )
        nValue = SegmentedBarModel_GetOrientation(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return (Orientation)nValue;
    }

    set
    {
      // A write while disconnected is dropped without notification.
      if ( mCppModel != null )
      {
        SegmentedBarModel_SetOrientation(mCppModel, (Int32)value);
        OnPropertyChanged(nameof(Orientation));
      }
    }
  }

  // Selected segment index
  public unsafe
            Int32
            SelectedSegmentIndex
  {
    get
    {
      // Disconnected reads give 0, which cannot be told apart from a real first segment.
      Int32 nValue = 0;

      if ( mCppModel != null )
        nValue = SegmentedBarModel_SelectedSegmentIndex(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return nValue;
    }

    set
    {
      // The guard stops re-entry: while mUpdatingSelect is true, such as during the controller's
      // NotifySelectedSegmentChange, writes from bound listeners are ignored so SelectSegment is
      // not called again.
      if ( mCppModel != null && mUpdatingSelect == false )
      {
        mUpdatingSelect = true;
        SegmentedBarModel_SelectSegment(mCppModel, value);
        // Raises SelectSegmentOptions rather than SelectedSegmentIndex; the flag is still set, so
        // a listener writing the index back is ignored.
        OnPropertyChanged("SelectSegmentOptions");
        // Cleared rather than restored, which matches its earlier value since it had to be false
        // to reach this point.
        mUpdatingSelect = false;
      }
    }
  }

  ///////////////////////////////////////////////////////////////////////////
  // ManagedSegmentedBarInteropModel - interface methods

  public unsafe
         void
         Disconnect()
  {
    // Disconnect from the C++ model
    mCppModel = null;

  }// Disconnect

  // Methods
  public
    void
    OnPropertyChanged
       ( string propertyName             ///< [in] name of property
       )
  {
    // This needs to push this changed property up to the
    // primary view model listener
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  }

  //
  // Operations
  //
  public
          bool
          UpdatingSelect
  {
    get
    {
      return mUpdatingSelect;
    }
    // Callers that set this should restore the value they saw before, as
    // NotifySelectedSegmentChange does, so nested updates keep the guard.
    set
    {
      mUpdatingSelect = value;
    }
  }

  public virtual
                void
                WindowActivated()
  {

  }// WindowActivated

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
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);

  }// Dispose

}// ManagedSegmentedBarInteropModel
