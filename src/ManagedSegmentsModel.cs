/*
 * ManagedSegmentsModel.cs
 */

using System;
using System.Collections.Generic;
using System.ComponentModel;

using ClientUI_ButtonBar;
using WindowsUI;

/// <summary>
/// <para type="name">
/// ManagedSegmentsInteropModel
/// </para>
/// 
/// <para type="related">WindowsUI::IManagedSegmentsModel</para>
/// 
/// <para type="description">
/// <para>
/// ManagedSegmentsInteropModel is the concrete wrapper class  
/// for the C++ SegmentedBarModel and implements the IManagedSegmentsModel interface.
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
  ManagedSegmentsInteropModel
: IManagedSegmentsModel,
  INotifyPropertyChanged, IDisposable
{
  // Public events
  public virtual event PropertyChangedEventHandler PropertyChanged;

  // Private Data
  unsafe SegmentedBarModel* mCppModel;                  // This only points to a C++ object that's destructed 
                                                        //  when this managed object is destructed
  unsafe SegmentsController* mCppController;            // This only points to a C++ object that's destructed 
                                                        //  when this managed object is destructed

  // Available segment types
  // Make C# wrappers around the objects since a List won't take pointers
  private List<SegmentTypeListItemModel> mManagedAvailableTypes;

  ///////////////////////////////////////////////////////////////////////////
  // ManagedSegmentsInteropModel public methods

  /// <summary>
  /// <para type="description">
  /// Class constructor
  /// </para>
  /// </summary>
  public unsafe
         ManagedSegmentsInteropModel
         ( SegmentedBarModel* cppModel        ///< pointer to C++ object to wrap
         )
  {
    mCppModel = cppModel;

    // Wrap each available segment type the C++ model offers
    mManagedAvailableTypes = new List<SegmentTypeListItemModel>();
    // The type list is a snapshot from the constructor's model; a null model leaves it empty, and
    // SetCppModel does not rebuild it.
    if ( mCppModel != null )
      for ( Int32 i = 0; i < SegmentedBarModel_NumSegmentTypes(cppModel); i++ )
        mManagedAvailableTypes.Add(new SegmentTypeListItemModel(SegmentedBarModel_SegmentTypeAt(cppModel, i)));

  }// ManagedSegmentsInteropModel

  /// <summary>
  /// <para type="description">
  /// Set the pointer to the corresponding C++ object that we're wrapping.
  /// </para>
  /// </summary>
  public unsafe
         void
         SetCppModel
         ( SegmentedBarModel* cppModel        ///< pointer to C++ object to wrap
         )
  {
    // Replaces the pointer only; AvailableTypes still lists the types read at construction.
    mCppModel = cppModel;
  }// SetCppModel

  /// <summary>
  /// <para type="description">
  /// Set the pointer to the corresponding C++ object that we're wrapping.
  /// </para>
  /// </summary>
  public unsafe
         void
         SetCppController
         ( SegmentsController* cppController        ///< pointer to C++ object to wrap
         )
  {
    // Stored as given; Disconnect clears it again.
    mCppController = cppController;
  }// SetCppController

  ///////////////////////////////////////////////////////////////////////////
  // Property getters and setters
  public
            List<SegmentTypeListItemModel>
            AvailableTypes
  {
    get
    {
      return mManagedAvailableTypes;

    }// get
  }
  
  // Count
  public unsafe
            Int32
            Count
  {
    get
    {
      // 0 when disconnected, which makes HasPreviousNextObject false.
      Int32 nValue = 0;

      if ( mCppModel != null )
        nValue = SegmentedBarModel_NumSegments(mCppModel);
      
      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return nValue;
    }
  } 

  // Current index
  public unsafe
            Int32
            CurrentIndex
  {
    get
    {
      // Reads the same native selection as the segmented bar's SelectedSegmentIndex; 0 when
      // disconnected.
      Int32 nValue = 0;

      if ( mCppModel != null )
        nValue = SegmentedBarModel_SelectedSegmentIndex(mCppModel);
      
      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return nValue;
    }
  } 
  
  #region Properties with no setters
  public unsafe
            bool
            CanAddObject
  {
    get
    {
      // False while disconnected, so adding is never offered without a native model.
      bool bRet = false;
      if ( mCppModel != null )
        if ( (bool)SegmentedBarModel_CanAddSegment(mCppModel) == true ) 
          bRet = true;

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return bRet;
    }
  }

  public
            bool
            CanRemoveObject
  {
    get
    {
      // Always true, whether or not a native model is attached and whatever Count is.
      bool bRet = true;
      return bRet;
    }
  }

  public unsafe
            bool
            HasPreviousNextObject
  {
    get
    {
      bool bRet = false;
      // Needs at least two segments: Count 1 gives false, Count 3 gives true. Count makes its own
      // native call.
      if ( mCppModel != null )
        bRet = ((Count > 1) ? true : false);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return bRet;
    }
  }
  #endregion Properties with no setters

  ///////////////////////////////////////////////////////////////////////////
  // ManagedSegmentsInteropModel - interface methods

  public unsafe
         void
         Disconnect()
  {
    // Disconnect from the C++ model
    mCppModel = null;
    // Both pointers go; AvailableTypes keeps the list built at construction.
    mCppController = null;

  }// Disconnect

  // Methods
  public
    void
    OnPropertyChanged
       ( string propertyName             ///< [in] name of property
       )
  {
    // Handle interdependent properties
    if ( string.Compare(propertyName, nameof(CurrentIndex)) == 0 )
    {
      // Dependents are raised before the property itself; NavigatorText depends on both
      // CurrentIndex and Count, so it is raised for either.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CurrentType"));
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("NavigatorText"));
    }
    else if ( string.Compare(propertyName, nameof(Count)) == 0 )
    {
      // A segment count change can alter navigation and add or remove availability, so all three
      // are re-raised.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasPreviousNextObject)));
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanAddObject)));
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanRemoveObject)));
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("NavigatorText"));
    }

    // This needs to push this changed property up to the
    // primary view model listener
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  }

  protected virtual
            void
            Dispose( Boolean disposing
                   )
  {
    if ( disposing )
    {
      // After this AvailableTypes returns null; native pointers are left for Disconnect to clear.
      mManagedAvailableTypes = null;
    }
  }

  public
    void
    Dispose()
  {
    // Standard dispose pattern; nothing native is released.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);

  }// Dispose


}// ManagedSegmentsInteropModel
