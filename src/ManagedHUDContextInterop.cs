/*
 * ManagedHUDContext.cs
 */

using System;

using ClientUI_ButtonBar;
using WindowsUI;

/// <summary>
/// <para type="name">
/// ManagedHUDContextInterop
/// </para>
/// 
/// <para type="description">
/// <para>
/// ManagedHUDContextInterop is the concrete wrapper class for the 
/// C++ HUDContext and implements the IManagedHUDContext interface.
/// </para>
/// 
/// <para>
/// This class has a non-reference counted pointer, mCppWrapper,
/// back to the ClientUI_ButtonBar::HUDContext C++ object that 
/// it's wrapping. This allows the managed object to make calls
/// back into C++.
/// </para>
/// </para>
/// </summary>
class ManagedHUDContextInterop : IManagedHUDContext
                               , IDisposable
{
  // Private Data
  unsafe HUDContext* mCppWrapper;

  ///////////////////////////////////////////////////////////////////////////
  // ManagedHUDContextInterop public methods

  /// <summary>
  /// <para type="description">
  /// Class constructor
  /// </para>
  /// </summary>
  public unsafe
         ManagedHUDContextInterop
         ( HUDContext* contextHUD      ///< C++ wrapper
         )
  {
    // Cache this pointer to the C++ wrapper
    mCppWrapper = contextHUD;

  }

  ///////////////////////////////////////////////////////////////////////////
  // ManagedHUDContextInterop - interface methods

  public unsafe
         void
         Disconnect()
  {
    // Only drops the pointer; the native HUD context is not freed or notified, and this class
    // makes no native calls of its own.
    mCppWrapper = null;

  }// Disconnect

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
    // Dispose leaves mCppWrapper set; Disconnect is what clears it. Dispose(true) does nothing
    // unless overridden.
    Dispose(true);
    GC.SuppressFinalize(this);
    // Keeps this object reachable until Dispose has finished.
    GC.KeepAlive(this);

  }// Dispose
}// ManagedHUDContextInterop
