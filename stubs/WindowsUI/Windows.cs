// Stand-in for the application's WindowsUI assembly (the maker's WPF user interface, not in
// this repository): its windows and dialogs, plain classes here (not WPF windows) so that the
// native side's GC handles can hold them, and the two static services that this library calls.

namespace WindowsUI
{
    public class FMWindow
    {
        public static AppKeyGetter appKeyGetter = new AppKeyGetter();

        public class AppKeyGetter
        {
            // The application's key handling is told that a modal window closes; nothing to do here.
            public void WillCloseModalWindow() { }
        }
    }

    public static class GlobalEventHandler
    {
        // The application hooks its WPF-wide event handlers here; nothing to hook in the stand-in.
        public static void RegisterHandlers() { }
    }

    public class ButtonBarSetupUI { }
    public class ButtonSetupUI { }
    public class ProgressDialog { }
    public class SelectConnectWorkflowUI { }
    public class WPFBarCodeOptionsDialog { }
    public class WPFMicrophoneOptionsDialog { }
    public class WPFSignatureOptionsDialog { }
}

namespace WindowsUI.About { public class AboutWindow { } }

namespace WindowsUI.AddonCreation { public class AddonCreationDialog { } }

namespace WindowsUI.DocumentWorkspace { public class ObjectsPaneWindow { } }

namespace WindowsUI.LicenseStatus
{
    public class LicenseEntryWindow { }
    public class LicenseStatusWindow { }
}

namespace WindowsUI.ManageLayouts { public class ManageLayouts { } }

namespace WindowsUI.QuickOpen { public class QuickOpenWindow { } }

namespace WindowsUI.Scripting
{
    public class CalcDialog { }
    public class DebugWorkspace { }
    public class EditWorkspace { }
    public class Preferences { }
}

namespace WindowsUI.SecurityAccess { public class ManageSecurityWindow { } }

namespace WindowsUI.UploadtoServer { public class ChangeFolderDlg { } }
