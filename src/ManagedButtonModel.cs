/*
 * ManagedButtonModel.cs
 */

using System;
using System.Collections.Generic;
using System.ComponentModel;


using ClientUI_ButtonBar;
using WindowsUI;

/// <summary>
/// <para type="name">
/// ManagedButtonInteropModel
/// </para>
/// 
/// <para type="related">WindowsUI::IManagedButtonModel</para>
/// 
/// <para type="description">
/// <para>
/// ManagedButtonInteropModel is the concrete wrapper class for the 
/// C++ ButtonModel and implements the IManagedButtonModel interface.
/// </para>
///
/// <para>
/// This class has a non-reference counted pointer, mCppModel,
/// back to the ClientUI_ButtonBar::ButtonModel C++ object that 
/// it's wrapping. This allows the managed object to make calls
/// back into C++.
/// </para>
/// </para>
/// </summary>
partial class
  ManagedButtonInteropModel
: IManagedButtonModel,
  INotifyPropertyChanged, IDisposable
{
  // Public events
  public virtual event PropertyChangedEventHandler PropertyChanged;

  // Private Data

  unsafe ButtonModel* mCppModel;                        // This only points to a C++ object that's destructed 
                                                        //  when this managed object is destructed
  unsafe ButtonController* mCppController;              // This only points to a C++ object that's destructed 
                                                        //  when this managed object is destructed
  unsafe HUDContext* mCppContextHUD;                    // This only points to a C++ object that's destructed 
                                                        //  when this managed object is destructed
  ManagedCalcPropertiesInteropModel mManagedCalcProperties;
  
  // Available step action types
  // Make C# wrappers around the objects since a List won't take pointers
  List<StepActionTypeListItemModel> mManagedAvailableStepActionTypes;

  // Available script option types
  // Make C# wrappers around the objects since a List won't take pointers.
  List<ScriptOptionTypeListItemModel> mMangedAvailableScriptOptionTypes;

  ///////////////////////////////////////////////////////////////////////////
  // ManagedButtonInteropModel - public methods

  /// <summary>
  /// <para type="description">
  /// Class constructor
  /// </para>
  /// </summary>
  public unsafe
         ManagedButtonInteropModel
         ( ButtonModel* cppModel                ///< C++ button model
         , ButtonController* cppController      ///< C++ button controller
         , HUDContext* contextHUD               ///< C++ HUD context
         )
  {
    // Cache these pointers to the C++ objects
    mCppModel = cppModel;
    mCppController = cppController;
    mCppContextHUD = contextHUD;
    // The cast reinterprets the same address without adjustment, so the calc wrapper and this
    // wrapper point at one native object and must be disconnected together.
    mManagedCalcProperties = new ManagedCalcPropertiesInteropModel((CalcPropertiesModel*)cppModel);

    // Wrap each available type the C++ model offers
    mManagedAvailableStepActionTypes = new List<StepActionTypeListItemModel>();
    mMangedAvailableScriptOptionTypes = new List<ScriptOptionTypeListItemModel>();
    // When cppModel is null both lists stay empty rather than null, so AvailableStepActionTypes
    // and AvailableScriptOptionTypes never return null.
    if ( mCppModel != null )
    {
      // The lists are a snapshot taken here; the count is queried again on every pass, but later
      // changes to the native model are not reflected.
      for ( Int32 i = 0; i < ButtonModel_NumStepActionTypes(cppModel); i++ )
        mManagedAvailableStepActionTypes.Add(new StepActionTypeListItemModel(ButtonModel_StepActionTypeAt(cppModel, i)));

      for ( Int32 i = 0; i < ButtonModel_NumScriptOptionTypes(cppModel); i++ )
        mMangedAvailableScriptOptionTypes.Add(new ScriptOptionTypeListItemModel(ButtonModel_ScriptOptionTypeAt(cppModel, i)));
    }

  }// ManagedButtonInteropModel

  ///////////////////////////////////////////////////////////////////////////
  // Property getters and setters

  // Border
  public unsafe
            BorderType
            BorderStyle
  {
    get
    {
      // Without a native model the border reads as BorderType.Default; the native integer is cast
      // unchecked, so an unknown value yields an unnamed enum value.
      Int32 nValue = (Int32)BorderType.Default;

      if ( mCppModel != null )
        nValue = ButtonModel_GetBorderStyle(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return (BorderType)nValue;
    }

    set
    {
      // While disconnected the value is dropped and no change notification is raised.
      if ( mCppModel != null )
      {
        ButtonModel_SetBorderStyle(mCppModel, (Int32)value);
        OnPropertyChanged(nameof(BorderStyle));
      }
    }
  }

  // Glyph position
  public unsafe
            GlyphPosition
            GlyphPosition
  {
    get
    {
      // Disconnected reads give LabelOnly, which makes ButtonHasGlyph false and ButtonHasLabel
      // true.
      Int32 nValue = (Int32)GlyphPosition.LabelOnly;

      if ( mCppModel != null )
        nValue = ButtonModel_GetGlyphPosition(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return (GlyphPosition)nValue;
    }
  }

  // Convenience member returns true if there is a glyph
  public unsafe
            Boolean
            ButtonHasGlyph
  {
    get
    {
      // Derived, not stored: GlyphOnly gives true here and false for ButtonHasLabel, a position
      // with both gives true for each, and OnPropertyChanged raises both when GlyphPosition
      // changes.
      bool hasGlyph = ( GlyphPosition != GlyphPosition.LabelOnly );
      return hasGlyph;
    }
  }

  // Convenience member returns true if there is a text label
  public unsafe
            Boolean
            ButtonHasLabel
  {
    get
    {
      bool hasLabel = ( GlyphPosition != GlyphPosition.GlyphOnly );
      return hasLabel;
    }
  }

  // Theme's glyph size
  public unsafe
            Int32
            GlyphSize
  {
    get
    {
      // 8 is the size reported when no native model is attached.
      Int32 nValue = 8;

      if ( mCppModel != null )
        nValue = ButtonModel_GlyphSize(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return nValue;
    }
  }

  #region Properties with no setters
  public unsafe
            bool
            IsRealButton
  {
    get
    {
      bool val = false;
      if ( mCppModel != null )
        val = ButtonModel_IsRealButton(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe
            bool
            IsPopoverButton
  {
    get
    {
      bool val = false;
      if ( mCppModel != null )
        val = ButtonModel_IsPopoverButton(mCppModel);

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe
            bool
            HasHandoverCursor
  {
    get
    {
      bool bRet = false;
      if ( mCppModel != null )
        if ( (bool)ButtonModel_HasHandoverCursor(mCppModel) == true )
          bRet = true;

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return bRet;
    }
    // Unlike BorderStyle this setter raises no PropertyChanged; NotifyCurrentObjectChange in the
    // segments controller does raise HasHandoverCursor.
    set
    {
      if ( mCppModel != null )
      {
        ButtonModel_SetHasHandoverCursor(mCppModel, value);
      }

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
    }
  }

  public unsafe
            bool
            HasAction
  {
    get
    {
      bool bRet = false;
      if ( mCppModel != null )
        if ( (bool)ButtonModel_HasAction(mCppModel) == true )
          bRet = true;

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return bRet;
    }
  }

  public unsafe
            bool
            HasPerformScript
  {
    get
    {
      bool bRet = false;
      if ( mCppModel != null )
        if ( (bool)ButtonModel_HasPerformScript(mCppModel) == true )
          bRet = true;

      // This tells the compiler not to remove any managed items while
      // this function is active because it thinks that the object is not doing anything
      GC.KeepAlive(this);
      return bRet;
    }
  }
  #endregion Properties with no setters


  // Component model
  public
            IButtonCalcValidationWrapper
            CalcValidationModel
  {
    get
    {
      return mManagedCalcProperties;

    }// get
  }

  // Action types
  public
            List<StepActionTypeListItemModel>
            AvailableStepActionTypes
  {
    get
    {
      return mManagedAvailableStepActionTypes;

    }// get
  }

  // Script option types
  public
            List<ScriptOptionTypeListItemModel>
            AvailableScriptOptionTypes
  {
    get
    {
      return mMangedAvailableScriptOptionTypes;

    }// get
  }

  ///////////////////////////////////////////////////////////////////////////
  // ManagedButtonInteropModel - interface methods

  public unsafe
         void
         Disconnect()
  {
    // These members we can safely access
    mManagedCalcProperties?.Disconnect();

    // Disconnect from the C++ model
    mCppModel = null;
    // The calc wrapper above shares mCppModel's address, which is why it is disconnected in the
    // same call; every native call here is guarded by mCppModel alone.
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
    if ( string.Compare(propertyName, nameof(GlyphPosition)) == 0 )
    {
      // Dependent properties are raised before GlyphPosition itself; a null name never matches and
      // is passed on as is, which INotifyPropertyChanged listeners treat as all properties
      // changed.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ButtonHasGlyph)));
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ButtonHasLabel)));
    }

    // This needs to push this changed property up to the
    // primary view model listener
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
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
    if ( disposing )
    {
      // Only drops the managed reference, so CalcValidationModel returns null afterwards; native
      // pointers are untouched, and Disconnect is what stops native calls.
      mManagedCalcProperties = null;
    }
  }

  public
    void
    Dispose()
  {
    // Follows the standard dispose pattern; disposing does not disconnect from the native model.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);

  }// Dispose


}// ManagedButtonInteropModel
