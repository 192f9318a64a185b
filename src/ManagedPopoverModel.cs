/*
 * ManagedPopoverModel.cs
 */

using System;
using System.ComponentModel;

using ClientUI_ButtonBar;
using WindowsUI;

/// <summary>
/// <para type="name">
/// ManagedPopoverInteropModel
/// </para>
/// 
/// <para type="related">ClientUI_ButtonBar::PopoverModel</para>
/// 
/// <para type="description">
/// <para>
/// ManagedPopoverInteropModel is a concrete wrapper class for the 
/// C++ PopoverModel and implements the IManagedPopoverModel
/// interface.
/// </para>
///
/// <para>
/// This class has a non-reference counted pointer, mCppModel,
/// back to the ClientUI_ButtonBar::PopoverModel C++ object that 
/// it's wrapping. This allows the managed object to make calls
/// back into C++.
/// </para>
/// </para>
/// </summary>
partial class
  ManagedPopoverInteropModel
: IManagedPopoverModel,
  INotifyPropertyChanged, IDisposable
{
  // Public events
  public virtual event PropertyChangedEventHandler PropertyChanged;

  // Private Data
  unsafe PopoverModel* mCppModel;                // This only points to a C++ object that's destructed 
                                                 // when this managed object is destructed
  
  ManagedCalcPropertiesInteropModel mManagedCalcProperties;

  ///////////////////////////////////////////////////////////////////////////
  // ManagedPopoverInteropModel - public methods

  /// <summary>
  /// <para type="description">
  /// Class constructor
  /// </para>
  /// </summary>
  public unsafe
         ManagedPopoverInteropModel
         ( PopoverModel* cppModel               ///< C++ popover model
         )
  {
    // Cache these pointers to the C++ object
    mCppModel = cppModel;
    // Reinterprets the popover model's address as a CalcPropertiesModel without adjustment, so
    // both wrappers hold one native object and Disconnect clears both.
    mManagedCalcProperties = new ManagedCalcPropertiesInteropModel((CalcPropertiesModel*)cppModel);

  }// ManagedPopoverInteropModel

  ///////////////////////////////////////////////////////////////////////////
  // Property getters and setters

  // Edge direction
  public unsafe
            PopoverEdge
            EdgeDirection
  {
    get
    {
      // Disconnected reads report Bottom; the native integer is cast unchecked, so unknown values
      // become unnamed PopoverEdge values.
      Int32 nValue = (Int32)PopoverEdge.Bottom;

      if ( mCppModel != null )
        nValue = PopoverModel_GetEdgeDirection(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return (PopoverEdge)nValue;
    }

    set
    {
      // Without a native model the new edge is dropped and no notification is raised.
      if ( mCppModel != null )
      {
        PopoverModel_SetEdgeDirection(mCppModel, (Int32)value);
        OnPropertyChanged(nameof(EdgeDirection));
      }
    }
  }

  // Show title bar
  public unsafe
            Boolean
            ShowTitleBar
  {
    get
    {
      // Reads as false when no native model is attached.
      Boolean bValue = false;

      if ( mCppModel != null )
        bValue = PopoverModel_ShowTitleBar(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return bValue;
    }

    set
    {
      // Dropped silently while disconnected; only a connected write raises ShowTitleBar.
      if ( mCppModel != null )
      {
        PopoverModel_SetShowTitleBar(mCppModel, value);
        OnPropertyChanged(nameof(ShowTitleBar));
      }
    }
  }

  // Component models
  public
            ICalcValidationWrapper
            CalcValidationModel
  {
    get
    {
      // Returns null after Dispose, since disposing drops this reference.
      return mManagedCalcProperties;

    }// get
  }

  ///////////////////////////////////////////////////////////////////////////
  // ManagedPopoverInteropModel - interface methods

  public unsafe
         void
         Disconnect()
  {
    // These members we can safely access
    mManagedCalcProperties?.Disconnect();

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

  }// OnPropertyChanged

  protected virtual
            void
            Dispose( Boolean disposing
                   )
  {
    if ( disposing )
    {
      // Only the managed reference goes; mCppModel stays set, so getters still reach native code
      // until Disconnect.
      mManagedCalcProperties = null;
    }
  }

  public
    void
    Dispose()
  {
    // Standard dispose pattern; no native object is released here.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);

  }// Dispose

}// ManagedPopoverInteropModel
