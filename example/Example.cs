// Plays the host's part for a few of the library's wrappers: it fills two native models as the
// application's native half would, wraps them, and uses the wrappers through their WindowsUI
// interfaces as the user interface would.
using System;
using System.Runtime.InteropServices;
using WindowsUI;
using WindowsUI.SecurityAccess;

unsafe class Example
{
    static void Main()
    {
        // Account security settings
        var account = new BasicAccountAdminModel { mFinishInitializationResult = true, mFilterMenuSelectedIndex = 2, mFullAccessMode = true };
        // The wrapper keeps the address of the local account, so account must stay alive and in
        // place while security is used; a stack local in Main meets both.
        ISecurityAccessManagedModel security = new BasicAccountAdminMixedModel(&account);
        Console.WriteLine($"security: initialized {security.FinishInitialization()}, filter menu {security.GetFilterMenuSelectedIndex()}, full access {security.IsFullAccessMode()}");
        security.SetFilterMenuSelectedIndex(3);
        // Reading account directly shows that the setter wrote through the pointer into the native
        // struct, not into a managed copy.
        Console.WriteLine($"security: filter menu set to {account.mFilterMenuSelectedIndex} in the native model");

        // Data transfer summary
        var transfer = new DataTransferSummaryModel { mSuccess = true };
        Draco.unistring.Assign(&transfer.mStatus, "Completed");
        Draco.unistring.Assign(&transfer.mTransferred, "12 records");
        Draco.unistring.Assign(&transfer.mSkipped, "3 records");
        IDataTransferSummaryManagedModel summary = new DataTransferSummaryMixedModel(&transfer);
        Console.WriteLine($"transfer: {summary.GetStatusValue()}, transferred {summary.GetTransferredValue()}, skipped {summary.GetSkippedValue()}, success {summary.IsSuccess()}");

        // The native side keeps a wrapper in a GC handle and gets it back
        var nativeBar = new ClientUI_ButtonBar.SegmentedBarModel();
        var controller = new ManagedSegmentsInteropController(new ManagedSegmentsInteropModel(&nativeBar), null, null, null, null);
        SegmentsControllerHandle handle;
        *(long*)&handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(controller));
        Console.WriteLine($"handle: {(ReferenceEquals(Module1.GetSegmentsController(&handle), controller) ? "the same" : "another")} segments controller came back");
        // This frees the GCHandle and zeroes the slot, so handle must not be passed to Module1
        // again.
        Module1.FreeSegmentsControllerHandle(&handle);
    }
}
