// Stand-in for the application's WindowsUI assembly (the maker's WPF user interface, not in
// this repository): the button-bar setup interfaces and enums that the Managed* wrappers use.

namespace WindowsUI
{
    public enum BorderType { Default }

    public enum GlyphPosition { LabelOnly, GlyphOnly }

    public enum PopoverEdge { Bottom }

    public enum Orientation { }

    public interface IManagedNativeResources
    {
        void Disconnect();
    }

    public interface ICalcValidationWrapper
    {
        void OnPropertyChanged(string propertyName);
    }

    public interface IButtonCalcValidationWrapper : ICalcValidationWrapper { }

    public interface IManagedHUDContext : IManagedNativeResources { }

    public interface IManagedButtonController : IManagedNativeResources
    {
        void UpdateScriptParameter();
    }

    public interface IManagedButtonModel : IManagedNativeResources
    {
        BorderType BorderStyle { get; set; }
        GlyphPosition GlyphPosition { get; }
        bool ButtonHasGlyph { get; }
        bool ButtonHasLabel { get; }
        int GlyphSize { get; }
        bool IsRealButton { get; }
        bool IsPopoverButton { get; }
        bool HasHandoverCursor { get; set; }
        bool HasAction { get; }
        bool HasPerformScript { get; }
        IButtonCalcValidationWrapper CalcValidationModel { get; }
        void OnPropertyChanged(string propertyName);
        void WindowActivated();
    }

    public interface IManagedPopoverModel : IManagedNativeResources
    {
        PopoverEdge EdgeDirection { get; set; }
        bool ShowTitleBar { get; set; }
        ICalcValidationWrapper CalcValidationModel { get; }
        void OnPropertyChanged(string propertyName);
    }

    public interface IManagedSegmentedBarModel : IManagedNativeResources
    {
        bool NoChangeSelectedSegmentIndex { get; set; }
        Orientation Orientation { get; set; }
        int SelectedSegmentIndex { get; set; }
        bool UpdatingSelect { get; set; }
        void OnPropertyChanged(string propertyName);
        void WindowActivated();
    }

    public interface IManagedSegmentsModel : IManagedNativeResources
    {
        int Count { get; }
        int CurrentIndex { get; }
        bool CanAddObject { get; }
        bool CanRemoveObject { get; }
        bool HasPreviousNextObject { get; }
        void OnPropertyChanged(string propertyName);
    }

    public interface IManagedSegmentsController : IManagedNativeResources
    {
        void OnCurrentButtonTypeChanged();
        void NotifyCurrentObjectChange();
        void NotifyCurrentObjectWillChange();
        void NotifySelectedSegmentChange();
    }
}
