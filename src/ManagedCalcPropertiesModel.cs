/*
 * ManagedCalcPropertiesModel.cs
 */

using System;
using System.ComponentModel;

using ClientUI_ButtonBar;
using WindowsUI;

/// <summary>
/// <para type="name">
/// ManagedCalcPropertiesInteropModel
/// </para>
/// 
/// <para type="related">ClientUI_ButtonBar::CalcPropertiesModel</para>
/// 
/// <para type="description">
/// <para>
/// ManagedCalcPropertiesInteropModel is the concrete wrapper class for the 
/// C++ CalcPropertiesModel and implements the IButtonCalcValidationWrapper interface. 
/// </para>
/// 
/// <para>
/// This class has a non-reference counted pointer, mCppModel,
/// back to the ClientUI_ButtonBar::CalcPropertiesModel C++ object that 
/// it's wrapping. This allows the managed object to make calls back into C++.
/// </para>
/// </para>
/// </summary>
class
  ManagedCalcPropertiesInteropModel
: IButtonCalcValidationWrapper,
  IManagedNativeResources, 
  INotifyPropertyChanged, IDisposable
{
  // Public events
  public virtual event PropertyChangedEventHandler PropertyChanged;

  // Private Data
  unsafe CalcPropertiesModel* mCppModel;

  ///////////////////////////////////////////////////////////////////////////
  // ManagedCalcPropertiesInteropModel - public methods

  /// <summary>
  /// <para type="description">
  /// Class constructor
  /// </para>
  /// </summary>
  public unsafe
         ManagedCalcPropertiesInteropModel
         ( CalcPropertiesModel* cppModel               ///< C++ base model
         )
  {
    // Cache this pointer to the C++ object
    mCppModel = cppModel;

  }// ManagedCalcPropertiesInteropModel

  /// <summary>
  /// <para type="description">
  /// Disconnect 
  /// </para>
  /// </summary>
  public unsafe
         void
         Disconnect()
  {
    // The address is shared with the owning button or popover wrapper, which calls this from its
    // own Disconnect; nothing here frees the native object.
    mCppModel = null;

  }// Disconnect

  /// <summary>
  /// <para type="description">
  /// OnPropertyChanged 
  /// </para>
  /// </summary>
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

  // Methods
  protected virtual
            void
            Dispose( Boolean disposing
                   )
  {
  }

  /// <summary>
  /// Dispose releases nothing native; Dispose(true) does nothing here unless a derived class
  /// overrides it.
  /// </summary>
  public
    void
    Dispose()
  {
    Dispose(true);
    // No finalizer is declared here; suppressing it only matters for a derived type that adds one.
    GC.SuppressFinalize(this);
    // Keeps this object reachable until both calls have returned.
    GC.KeepAlive(this);

  }// Dispose
  
}// ManagedCalcPropertiesInteropModel
