/*
 * Tests drive the managed button-bar setup models (button, popover, segmented bar and segments)
 * and their controllers over native model structs that live as locals of each test. Getters must
 * read the native fields, setters must write them and raise PropertyChanged, and a disconnected
 * model must return fixed defaults and ignore writes. Controllers must fan their notices out to
 * every model they were given. Each test subscribes a recorder before acting and compares the
 * recorded property names against an exact ordered list, so both the order and the spelling of
 * notices are part of what is checked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ClientUI_ButtonBar;
using Xunit;
using WindowsUI;

// The button-bar setup dialog's models, as WindowsUI uses them.
public unsafe class ButtonBarTests
{
    /// <summary>
    /// Subscribes a list that records each PropertyChanged name in raising order; call it before
    /// the action under test. The cast throws InvalidCastException for a model that does not
    /// implement INotifyPropertyChanged.
    /// </summary>
    static List<string> Notices(object model)
    {
        var notices = new List<string>();
        ((INotifyPropertyChanged)model).PropertyChanged += (s, e) => notices.Add(e.PropertyName);
        return notices;
    }

    [Fact]
    public void ButtonSetupReadsAndChangesTheNativeButton()
    {
        // These stack blocks only give the native model a pointer and a count, and the counts 3
        // and 2 must come back unchanged as AvailableStepActionTypes.Count and
        // AvailableScriptOptionTypes.Count. stackalloc memory lasts only until the method returns,
        // so nothing built here may be kept past the test.
        TypeListItem* actions = stackalloc TypeListItem[3];
        TypeListItem* options = stackalloc TypeListItem[2];
        var native = new ButtonModel
        {
            mGlyphPosition = (int)GlyphPosition.GlyphOnly, mGlyphSize = 16, mIsRealButton = true, mHasAction = true,
            mStepActionTypes = actions, mNumStepActionTypes = 3, mScriptOptionTypes = options, mNumScriptOptionTypes = 2,
        };
        var cppController = new ButtonController();
        var hud = new HUDContext();
        // native, cppController and hud are unmanaged struct locals, so their addresses can be
        // taken without fixed. The model and controller read and write through these addresses.
        var button = new ManagedButtonInteropModel(&native, &cppController, &hud);
        IManagedButtonModel model = button;
        IManagedButtonController controller = new ManagedButtonInteropController(button, &cppController);
        var notices = Notices(model);

        // Writing (BorderType)2 stores 2 in mBorderStyle and raises BorderStyle. Setting
        // HasHandoverCursor raises no notice, as the expected list below shows.
        model.BorderStyle = (BorderType)2;
        model.HasHandoverCursor = true;
        Assert.Equal(2, native.mBorderStyle);
        Assert.Equal((BorderType)2, model.BorderStyle);
        Assert.True(native.mHasHandoverCursor);
        Assert.True(model.HasHandoverCursor);
        Assert.Equal(GlyphPosition.GlyphOnly, model.GlyphPosition);
        Assert.Equal(16, model.GlyphSize);
        Assert.True(model.IsRealButton);
        Assert.False(model.IsPopoverButton);
        Assert.True(model.HasAction);
        Assert.False(model.HasPerformScript);
        Assert.NotNull(model.CalcValidationModel);
        Assert.Equal(3, button.AvailableStepActionTypes.Count);
        Assert.Equal(2, button.AvailableScriptOptionTypes.Count);

        // On a connected controller this raises ScriptParameter and then EscapedScriptParameter on
        // the button model, after the earlier BorderStyle notice.
        controller.UpdateScriptParameter();
        Assert.Equal(new[] { "BorderStyle", "ScriptParameter", "EscapedScriptParameter" }, notices);
    }

    /// <summary>
    /// LabelOnly gives only a label, GlyphOnly gives only a glyph, and the value 2 gives both. Null
    /// controller and HUD pointers are enough for these two getters.
    /// </summary>
    [Theory]
    [InlineData(GlyphPosition.LabelOnly, false, true)]
    [InlineData(GlyphPosition.GlyphOnly, true, false)]
    [InlineData((GlyphPosition)2, true, true)]
    public void GlyphPositionDecidesGlyphAndLabel(GlyphPosition position, bool hasGlyph, bool hasLabel)
    {
        var native = new ButtonModel { mGlyphPosition = (int)position };
        IManagedButtonModel model = new ManagedButtonInteropModel(&native, null, null);
        Assert.Equal(hasGlyph, model.ButtonHasGlyph);
        Assert.Equal(hasLabel, model.ButtonHasLabel);
    }

    [Fact]
    public void AGlyphPositionNoticeAlsoRaisesItsDependents()
    {
        var native = new ButtonModel();
        IManagedButtonModel model = new ManagedButtonInteropModel(&native, null, null);
        var notices = Notices(model);
        // A GlyphPosition notice first raises its dependents ButtonHasGlyph and ButtonHasLabel,
        // then itself; GlyphSize has no dependents and raises only itself.
        model.OnPropertyChanged("GlyphPosition");
        model.OnPropertyChanged("GlyphSize");
        Assert.Equal(new[] { "ButtonHasGlyph", "ButtonHasLabel", "GlyphPosition", "GlyphSize" }, notices);
    }

    [Fact]
    public void ScriptParameterNoticesOnlyWhileTheControllerIsConnected()
    {
        var native = new ButtonModel();
        var cppController = new ButtonController();
        var button = new ManagedButtonInteropModel(&native, &cppController, null);
        IManagedButtonController controller = new ManagedButtonInteropController(button, &cppController);
        var notices = Notices(button);
        // Once the controller is disconnected, UpdateScriptParameter raises nothing on the button
        // model.
        controller.Disconnect();
        controller.UpdateScriptParameter();
        Assert.Empty(notices);
    }

    [Fact]
    public void ADisconnectedButtonReturnsDefaultsAndIgnoresChanges()
    {
        // Every native field holds a non-default value, so the defaults read after Disconnect
        // cannot have come from the native struct.
        var native = new ButtonModel { mBorderStyle = 3, mGlyphPosition = 1, mGlyphSize = 32, mIsRealButton = true, mIsPopoverButton = true, mHasHandoverCursor = true, mHasAction = true, mHasPerformScript = true };
        IManagedButtonModel model = new ManagedButtonInteropModel(&native, null, null);
        var notices = Notices(model);
        model.Disconnect();

        // Disconnected defaults are BorderType.Default, LabelOnly, a glyph size of 8 and every
        // flag false.
        Assert.Equal(BorderType.Default, model.BorderStyle);
        Assert.Equal(GlyphPosition.LabelOnly, model.GlyphPosition);
        Assert.Equal(8, model.GlyphSize);
        Assert.False(model.IsRealButton || model.IsPopoverButton || model.HasHandoverCursor || model.HasAction || model.HasPerformScript);
        // Writes after Disconnect leave the native fields at 3 and true and raise no notice.
        model.BorderStyle = (BorderType)1;
        model.HasHandoverCursor = false;
        Assert.Equal(3, native.mBorderStyle);
        Assert.True(native.mHasHandoverCursor);
        Assert.Empty(notices);
    }

    [Fact]
    public void PopoverSetupReadsAndChangesTheNativePopover()
    {
        var native = new PopoverModel { mEdgeDirection = 2 };
        IManagedPopoverModel model = new ManagedPopoverInteropModel(&native);
        var notices = Notices(model);

        Assert.Equal((PopoverEdge)2, model.EdgeDirection);
        model.EdgeDirection = (PopoverEdge)3;
        model.ShowTitleBar = true;
        Assert.Equal(3, native.mEdgeDirection);
        Assert.True(native.mShowTitleBar);
        Assert.True(model.ShowTitleBar);
        Assert.NotNull(model.CalcValidationModel);
        Assert.Equal(new[] { "EdgeDirection", "ShowTitleBar" }, notices);

        // After Disconnect the popover reads Bottom and false while the native struct keeps true.
        // The writes raise nothing, so the count stays at the 2 notices recorded before.
        model.Disconnect();
        model.ShowTitleBar = false;
        Assert.Equal(PopoverEdge.Bottom, model.EdgeDirection);
        Assert.False(model.ShowTitleBar);
        Assert.True(native.mShowTitleBar);
        Assert.Equal(2, notices.Count);
    }

    [Fact]
    public void SegmentedBarSetupReadsAndChangesTheNativeBar()
    {
        TypeListItem* types = stackalloc TypeListItem[4];
        var native = new SegmentedBarModel { mNumSegments = 3, mSelectedSegmentIndex = 1, mCanAddSegment = true, mSegmentTypes = types, mNumSegmentTypes = 4 };
        IManagedSegmentedBarModel bar = new ManagedSegmentedBarInteropModel(&native);
        var segmentsModel = new ManagedSegmentsInteropModel(&native);
        IManagedSegmentsModel segments = segmentsModel;
        var barNotices = Notices(bar);

        // Orientation raises its own name, but setting SelectedSegmentIndex raises
        // SelectSegmentOptions instead of SelectedSegmentIndex.
        bar.Orientation = (Orientation)1;
        bar.SelectedSegmentIndex = 2;
        Assert.Equal(1, native.mOrientation);
        Assert.Equal((Orientation)1, bar.Orientation);
        Assert.Equal(2, native.mSelectedSegmentIndex);
        Assert.Equal(2, bar.SelectedSegmentIndex);
        Assert.Equal(new[] { "Orientation", "SelectSegmentOptions" }, barNotices);

        // The segments model wraps the same native struct, so CurrentIndex 2 reflects the bar's
        // earlier write. With 3 segments both removal and previous/next are available.
        Assert.Equal(3, segments.Count);
        Assert.Equal(2, segments.CurrentIndex);
        Assert.True(segments.CanAddObject);
        Assert.True(segments.CanRemoveObject);
        Assert.True(segments.HasPreviousNextObject);
        Assert.Equal(4, segmentsModel.AvailableTypes.Count);

        // After Disconnect, Count reads 0 and CanAddObject reads false even though the native
        // struct still holds 3 segments and mCanAddSegment true.
        segments.Disconnect();
        Assert.Equal(0, segments.Count);
        Assert.False(segments.CanAddObject || segments.HasPreviousNextObject);
    }

    [Fact]
    public void PreviousAndNextNeedMoreThanOneSegment()
    {
        // With one segment there is nothing to step to, unlike the 3 segments above, where
        // HasPreviousNextObject was true.
        var native = new SegmentedBarModel { mNumSegments = 1 };
        Assert.False(new ManagedSegmentsInteropModel(&native).HasPreviousNextObject);
    }

    [Fact]
    public void ASegmentsModelMadeBeforeItsNativeBarReadsTheBarOnceSet()
    {
        var native = new SegmentedBarModel { mNumSegments = 2 };
        // With a null native pointer, AvailableTypes is empty rather than throwing. SetCppModel
        // attaches the struct afterwards, and Count then reads its 2 segments.
        var segmentsModel = new ManagedSegmentsInteropModel(null);
        Assert.Empty(segmentsModel.AvailableTypes);
        segmentsModel.SetCppModel(&native);
        Assert.Equal(2, ((IManagedSegmentsModel)segmentsModel).Count);
    }

    [Fact]
    public void ASelectionDuringAnUpdateIsIgnored()
    {
        var native = new SegmentedBarModel { mSelectedSegmentIndex = 1 };
        IManagedSegmentedBarModel bar = new ManagedSegmentedBarInteropModel(&native);
        // While UpdatingSelect is true a selection write is dropped, so the native index stays at
        // 1.
        bar.UpdatingSelect = true;
        bar.SelectedSegmentIndex = 2;
        Assert.Equal(1, native.mSelectedSegmentIndex);
    }

    [Fact]
    public void CountAndCurrentIndexNoticesRaiseTheirDependents()
    {
        var native = new SegmentedBarModel();
        IManagedSegmentsModel segments = new ManagedSegmentsInteropModel(&native);
        var notices = Notices(segments);
        // Count raises four dependents before itself, and CurrentIndex raises CurrentType and
        // NavigatorText before itself.
        segments.OnPropertyChanged("Count");
        Assert.Equal(new[] { "HasPreviousNextObject", "CanAddObject", "CanRemoveObject", "NavigatorText", "Count" }, notices);
        notices.Clear();
        segments.OnPropertyChanged("CurrentIndex");
        Assert.Equal(new[] { "CurrentType", "NavigatorText", "CurrentIndex" }, notices);
    }

    [Fact]
    public void TheSegmentsControllerNotifiesEachModel()
    {
        var nativeBar = new SegmentedBarModel();
        var nativeButton = new ButtonModel();
        var nativePopover = new PopoverModel();
        var cppController = new SegmentsController();
        var segments = new ManagedSegmentsInteropModel(&nativeBar);
        var bar = new ManagedSegmentedBarInteropModel(&nativeBar);
        var button = new ManagedButtonInteropModel(&nativeButton, null, null);
        var popover = new ManagedPopoverInteropModel(&nativePopover);
        // All four models share nativeBar or their own native struct, and the controller is handed
        // every one of them.
        IManagedSegmentsController controller = new ManagedSegmentsInteropController(segments, bar, button, popover, &cppController);
        var segmentNotices = Notices(segments);
        var buttonNotices = Notices(button);
        var popoverNotices = Notices(popover);
        var barNotices = new List<string>();
        bool updatingDuringNotice = false;
        // The handler stores UpdatingSelect at each bar notice, so the flag kept is the one seen
        // during the last notice.
        bar.PropertyChanged += (s, e) => { barNotices.Add(e.PropertyName); updatingDuringNotice = bar.UpdatingSelect; };

        // The segments model receives Count, CurrentIndex and RestoreCalcEditFocus. The bar
        // receives SelectSegmentOptions and then SelectedSegmentIndex while UpdatingSelect is
        // true, and the flag is false again once the call returns. The popover receives three
        // notices in this order.
        controller.NotifyCurrentObjectChange();
        Assert.Contains("Count", segmentNotices);
        Assert.Contains("CurrentIndex", segmentNotices);
        Assert.Contains("RestoreCalcEditFocus", segmentNotices);
        Assert.Equal(new[] { "SelectSegmentOptions", "SelectedSegmentIndex" }, barNotices);
        Assert.True(updatingDuringNotice);
        Assert.False(bar.UpdatingSelect);
        Assert.Contains("ButtonHasGlyph", buttonNotices);
        Assert.Contains("EscapedScriptParameter", buttonNotices);
        Assert.Equal(new[] { "EdgeDirection", "ShowTitleBar", "CalcString" }, popoverNotices);

        segmentNotices.Clear();
        // Before the current object changes, only ValidateAllCalcs is raised on the segments
        // model.
        controller.NotifyCurrentObjectWillChange();
        Assert.Equal(new[] { "ValidateAllCalcs" }, segmentNotices);

        popoverNotices.Clear();
        buttonNotices.Clear();
        // Names are compared exactly, including the lower-case first letters of showTitleBar and
        // hasAction as they are raised here.
        controller.OnCurrentButtonTypeChanged();
        Assert.Equal(new[] { "CalcString", "showTitleBar", "EdgeDirection" }, popoverNotices);
        Assert.Equal(new[] { "hasAction", "ActionType" }, buttonNotices);

        barNotices.Clear();
        // A null segments model does not stop the bar from receiving its two notices.
        new ManagedSegmentsInteropController(null, bar, button, popover, &cppController).NotifyCurrentObjectChange();
        Assert.Equal(new[] { "SelectSegmentOptions", "SelectedSegmentIndex" }, barNotices);
    }

    [Fact]
    public void ASelectedSegmentNoticeRestoresAnUpdateInProgress()
    {
        var native = new SegmentedBarModel();
        var bar = new ManagedSegmentedBarInteropModel(&native);
        IManagedSegmentsController controller = new ManagedSegmentsInteropController(null, bar, null, null, null);
        bar.UpdatingSelect = true;
        // The flag was already true before the call and is still true after it. The earlier test
        // showed false before, true during and false after, so the notice restores whatever value
        // it found.
        controller.NotifySelectedSegmentChange();
        Assert.True(bar.UpdatingSelect);
    }
}
