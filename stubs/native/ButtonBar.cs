// Stand-in for the native ClientUI_ButtonBar models of the button-bar setup dialog (not in this
// repository), and for the bridge members through which the Managed* wrappers call them. Each
// model keeps its state in fields; the bridge members read and write them.

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using ClientUI_ButtonBar;

namespace ClientUI_ButtonBar
{
    // an entry of a model's list of types (step actions, script options, segments)
    [StructLayout(LayoutKind.Sequential)] [NativeCppClass] internal struct TypeListItem { internal int mTypeID; }

    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CalcPropertiesModel { private long mCalcs; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ButtonController { private long mModel; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct HUDContext { private long mSubject; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct SegmentsController { private long mModel; }

    // a CalcPropertiesModel first, like PopoverModel
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal unsafe struct ButtonModel
    {
        internal CalcPropertiesModel mCalcProperties;
        internal int mBorderStyle;
        internal int mGlyphPosition;
        internal int mGlyphSize;
        internal bool mIsRealButton;
        internal bool mIsPopoverButton;
        internal bool mHasHandoverCursor;
        internal bool mHasAction;
        internal bool mHasPerformScript;
        internal TypeListItem* mStepActionTypes;
        internal int mNumStepActionTypes;
        internal TypeListItem* mScriptOptionTypes;
        internal int mNumScriptOptionTypes;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct PopoverModel
    {
        internal CalcPropertiesModel mCalcProperties;
        internal int mEdgeDirection;
        internal bool mShowTitleBar;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal unsafe struct SegmentedBarModel
    {
        internal int mOrientation;
        internal int mSelectedSegmentIndex;
        internal int mNumSegments;
        internal bool mCanAddSegment;
        internal TypeListItem* mSegmentTypes;
        internal int mNumSegmentTypes;
    }
}

partial class ManagedButtonInteropModel
{
    static unsafe int ButtonModel_GetBorderStyle(ButtonModel* m) { return m->mBorderStyle; }
    static unsafe void ButtonModel_SetBorderStyle(ButtonModel* m, int value) { m->mBorderStyle = value; }
    static unsafe int ButtonModel_GetGlyphPosition(ButtonModel* m) { return m->mGlyphPosition; }
    static unsafe int ButtonModel_GlyphSize(ButtonModel* m) { return m->mGlyphSize; }
    static unsafe bool ButtonModel_IsRealButton(ButtonModel* m) { return m->mIsRealButton; }
    static unsafe bool ButtonModel_IsPopoverButton(ButtonModel* m) { return m->mIsPopoverButton; }
    static unsafe bool ButtonModel_HasHandoverCursor(ButtonModel* m) { return m->mHasHandoverCursor; }
    static unsafe void ButtonModel_SetHasHandoverCursor(ButtonModel* m, bool value) { m->mHasHandoverCursor = value; }
    static unsafe bool ButtonModel_HasAction(ButtonModel* m) { return m->mHasAction; }
    static unsafe bool ButtonModel_HasPerformScript(ButtonModel* m) { return m->mHasPerformScript; }
    static unsafe int ButtonModel_NumStepActionTypes(ButtonModel* m) { return m->mNumStepActionTypes; }
    static unsafe TypeListItem* ButtonModel_StepActionTypeAt(ButtonModel* m, int index) { return &m->mStepActionTypes[index]; }
    static unsafe int ButtonModel_NumScriptOptionTypes(ButtonModel* m) { return m->mNumScriptOptionTypes; }
    static unsafe TypeListItem* ButtonModel_ScriptOptionTypeAt(ButtonModel* m, int index) { return &m->mScriptOptionTypes[index]; }
}

partial class ManagedPopoverInteropModel
{
    static unsafe int PopoverModel_GetEdgeDirection(PopoverModel* m) { return m->mEdgeDirection; }
    static unsafe void PopoverModel_SetEdgeDirection(PopoverModel* m, int value) { m->mEdgeDirection = value; }
    static unsafe bool PopoverModel_ShowTitleBar(PopoverModel* m) { return m->mShowTitleBar; }
    static unsafe void PopoverModel_SetShowTitleBar(PopoverModel* m, bool value) { m->mShowTitleBar = value; }
}

partial class ManagedSegmentedBarInteropModel
{
    static unsafe int SegmentedBarModel_GetOrientation(SegmentedBarModel* m) { return m->mOrientation; }
    static unsafe void SegmentedBarModel_SetOrientation(SegmentedBarModel* m, int value) { m->mOrientation = value; }
    static unsafe int SegmentedBarModel_SelectedSegmentIndex(SegmentedBarModel* m) { return m->mSelectedSegmentIndex; }
    static unsafe void SegmentedBarModel_SelectSegment(SegmentedBarModel* m, int index) { m->mSelectedSegmentIndex = index; }
}

partial class ManagedSegmentsInteropModel
{
    static unsafe int SegmentedBarModel_NumSegments(SegmentedBarModel* m) { return m->mNumSegments; }
    static unsafe bool SegmentedBarModel_CanAddSegment(SegmentedBarModel* m) { return m->mCanAddSegment; }
    static unsafe int SegmentedBarModel_SelectedSegmentIndex(SegmentedBarModel* m) { return m->mSelectedSegmentIndex; }
    static unsafe int SegmentedBarModel_NumSegmentTypes(SegmentedBarModel* m) { return m->mNumSegmentTypes; }
    static unsafe TypeListItem* SegmentedBarModel_SegmentTypeAt(SegmentedBarModel* m, int index) { return &m->mSegmentTypes[index]; }
}
