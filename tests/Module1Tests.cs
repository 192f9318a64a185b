/*
 * Tests for the Module1 entry points that the native side calls. Most tests store GCHandle values
 * as 64-bit numbers inside native structs, then check that the handles can be allocated, read,
 * copied and freed, and that a freed slot is set to zero. Other tests cover culture selection, TLS
 * start-up, open-mode flag conversion, the behaviour of the update handler, and array and holder
 * allocation. The allocation tests compare against the Module1.sLiveBlocks counter. They take a
 * snapshot first and assert differences from it, so blocks that other code leaves outstanding do
 * not affect the result.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

// What the native side calls on Module1.
public unsafe class Module1Tests
{
    /// <summary>
    /// Stores a fresh GCHandle to target in the struct's first eight bytes, which is where the
    /// asserts below look with *(long*), and where the native side keeps it. The caller must
    /// release it with the matching Module1 free function.
    /// </summary>
    static void Hold<T>(T* handle, object target) where T : unmanaged
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(target));
    }

    [Fact]
    public void HandlesAreAllocatedSetReadCopiedAndFreed()
    {
        CalcDialogHandle handle, copy;
        Module1.AllocCalcDialogHandle(&handle);
        // A newly allocated handle resolves to null until a target is set.
        Assert.Null(Module1.GetCalcDialogHandle(&handle));

        var dialog = new WindowsUI.Scripting.CalcDialog();
        Module1.SetCalcDialog(&handle, dialog);
        Assert.Same(dialog, Module1.GetCalcDialogTarget(&handle));

        // Copying allocates a second, distinct GCHandle to the same target, so the two stored
        // values differ.
        Module1.CopyCalcDialogHandle(&copy, &handle);
        Assert.NotEqual(*(long*)&handle, *(long*)&copy);
        // Freeing one handle zeroes its slot but leaves the copy able to resolve the dialog.
        Module1.FreeCalcDialogHandle(&handle);
        Assert.Equal(0L, *(long*)&handle);
        Assert.Same(dialog, Module1.GetCalcDialogHandle(&copy));
        Module1.FreeCalcDialogHandle(&copy);
    }

    [Fact]
    public void ManagedModelsComeBackFromTheirHandles()
    {
        var nativeBar = new ClientUI_ButtonBar.SegmentedBarModel();
        // The model wraps a pointer to a stack-local native bar, so the controller must not
        // outlive this method.
        var controller = new ManagedSegmentsInteropController(new ManagedSegmentsInteropModel(&nativeBar), null, null, null, null);
        SegmentsControllerHandle controllerHandle;
        Hold(&controllerHandle, controller);
        Assert.Same(controller, Module1.GetSegmentsController(&controllerHandle));
        Module1.FreeSegmentsControllerHandle(&controllerHandle);
        Assert.Equal(0L, *(long*)&controllerHandle);

        var about = new AboutManagedModel();
        AboutModelHandle aboutHandle;
        Hold(&aboutHandle, about);
        Assert.Same(about, Module1.GetAboutModel(&aboutHandle));
        Module1.FreeAboutModelHandle(&aboutHandle);
    }

    [Fact]
    public void ActionCallbacksComeBackCallable()
    {
        int got = 0;
        string joined = null;
        u.__l2.ms intClosure;
        IntActionHandle copy;
        Hold(&intClosure, new Action<int>(n => got = n));
        // The closure struct is reinterpreted as an IntActionHandle; the copy holds its own
        // GCHandle and keeps working after the closure is freed.
        Module1.CopyIntActionHandle(&copy, (IntActionHandle*)&intClosure);
        Module1.FreeIntActionClosure(&intClosure);
        Assert.Equal(0L, *(long*)&intClosure);
        Module1.GetIntAction(&copy)(7);
        Assert.Equal(7, got);
        Module1.FreeIntActionHandle(&copy);

        ac.__l2.oi stringClosure;
        Hold(&stringClosure, new Action<string, string, string>((a, b, c) => joined = a + b + c));
        // The cast reads the closure slot as a StringActionHandle directly without copying, so
        // only one release is needed.
        Module1.GetStringAction((StringActionHandle*)&stringClosure)("a", "b", "c");
        Assert.Equal("abc", joined);
        Module1.ReleaseStringActionClosure(&stringClosure);
        Assert.Equal(0L, *(long*)&stringClosure);
    }

    /// <summary>
    /// Each id must set both CurrentCulture and CurrentUICulture to the same culture name; 1046 and
    /// 2052 expect "pt" and "zh-Hans" rather than a region-specific name.
    /// </summary>
    [Theory]
    [InlineData(7, "de")]
    [InlineData(10, "es")]
    [InlineData(12, "fr")]
    [InlineData(16, "it")]
    [InlineData(17, "ja")]
    [InlineData(18, "ko")]
    [InlineData(19, "nl")]
    [InlineData(29, "sv")]
    [InlineData(1046, "pt")]
    [InlineData(2052, "zh-Hans")]
    [InlineData(9, "en")]
    public void TheLanguageIDPicksTheUserInterfaceCulture(int langID, string culture)
    {
        // The thread cultures are saved and restored so later tests on this thread keep their
        // culture.
        CultureInfo saved = Thread.CurrentThread.CurrentCulture, savedUI = Thread.CurrentThread.CurrentUICulture;
        Module1.ApplyLanguage(langID);
        Assert.Equal(culture, Thread.CurrentThread.CurrentCulture.Name);
        Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture.Name);
        Thread.CurrentThread.CurrentCulture = saved;
        Thread.CurrentThread.CurrentUICulture = savedUI;
    }

#pragma warning disable SYSLIB0014, CS0618
    [Fact]
    public void StartUpEnablesTheTlsProtocols()
    {
        Module1.EnableTlsProtocols();
        // Only the Tls12 flag is asserted; other protocol bits are not checked.
        Assert.True(System.Net.ServicePointManager.SecurityProtocol.HasFlag(System.Net.SecurityProtocolType.Tls12));
    }
#pragma warning restore SYSLIB0014, CS0618

    /// <summary>
    /// Each pair is an input mode and the exact integer expected; 0 is included so the no-flag
    /// input is pinned too.
    /// </summary>
    [Theory]
    [InlineData(0, 6)]
    [InlineData(1, 2)]
    [InlineData(2, 4)]
    [InlineData(8, 14)]
    [InlineData(4, 22)]
    public void OpenModeFlagsConvert(int mode, int expected)
    {
        Assert.Equal(expected, Module1.ConvertOpenModeFlags(mode));
    }

    [Fact]
    public void ElementArraysComeFromTheRuntimeHeap()
    {
        int live = Module1.sLiveBlocks;
        // A zero count returns null and must not change the live-block count.
        Assert.True(Module1.AllocateIntArray(null, 0) == null);
        Assert.Equal(live, Module1.sLiveBlocks);

        int* small = Module1.AllocateIntArray(null, 4);
        IScriptNode** large = Module1.AllocateScriptNodes(null, 1024);
        // Writing the last element of each array shows that the full requested length is usable.
        small[3] = 42;
        large[1023] = null;
        // Each array counts as one block regardless of its size, so two allocations raise the
        // count by exactly two.
        Assert.Equal(live + 2, Module1.sLiveBlocks);
        Module1.DeleteBuffer(small);
        Module1.DeleteBuffer(large);
        Assert.Equal(live, Module1.sLiveBlocks);
    }

    [Fact]
    public void TooManyElementsRaiseTheLengthError()
    {
        // The native length error reaches managed code as SEHException. In the int case,
        // 4611686018427387904 is 2^62, and 2^62 four-byte elements would need 2^64 bytes.
        Assert.Throws<SEHException>(() => Module1.AllocateIntArray(null, 4611686018427387904UL));
        Assert.Throws<SEHException>(() => Module1.AllocateGaArray(null, 192153584101141163UL));
        Assert.Throws<SEHException>(() => Module1.AllocateUnistringArray(null, 576460752303423488UL));
        Assert.Throws<SEHException>(() => Module1.AllocateListNodes(null, 576460752303423488UL));
        Assert.Throws<SEHException>(() => Module1.AllocateLayoutNodes(null, 2305843009213693952UL));
        Assert.Throws<SEHException>(() => Module1.AllocateScriptViews(null, 2305843009213693952UL));
        Assert.Throws<SEHException>(() => Module1.AllocateChars(null, 9223372036854775808UL));
    }

    [Fact]
    public void HoldersAndGuardsFreeWhatTheyOwn()
    {
        int live = Module1.sLiveBlocks;
        std.dp* owned = (std.dp*)Module1.@new(8);
        // The holder owns an 8-byte block whose first field owns a 64-byte block; deleting the
        // holder must free both for the count to return to its snapshot.
        owned->mFirst = Module1.@new(64);
        std.nm holder = new std.nm { mFirst = owned };
        Module1.DeleteOwnedBuffer(&holder);
        Assert.Equal(live, Module1.sLiveBlocks);

        std.bi.__l2._Guard_type guard = new std.bi.__l2._Guard_type { mTarget = Module1.@new(16) };
        Module1.ReleaseFirstGuard(&guard);
        Assert.Equal(live, Module1.sLiveBlocks);

        std.NativeRecord record;
        *(long*)&record = (long)Module1.@new(32);
        std.NativeRecord.ReleaseNative(&record);
        Assert.Equal(live, Module1.sLiveBlocks);
        Assert.Equal(0L, *(long*)&record);
    }

    [Fact]
    public void AZeroPointerFreesNothing()
    {
        int live = Module1.sLiveBlocks;
        var holder = new std.ml();
        var list = new std.nz();
        var guard = new std.bc.__l2._Guard_type();
        var handle = new std.ih();
        Module1.DeleteLayoutNodeHolder(&holder);
        Module1.DeleteScriptListHolder(&list);
        Module1.ReleaseThirdGuard(&guard);
        Module1.ReleaseIhHandle(&handle);
        Assert.Equal(live, Module1.sLiveBlocks);
    }

    [Fact]
    public void OnlyTheInteractionUpdateReachesTheLayoutsWindow()
    {
        var window = new ManageLayoutsWindow();
        // Update code 10 leaves mCanInteract false; only code 11 applies the bool.
        Module1.OnManageLayoutsUpdate(&window, 10, true);
        Assert.False(window.mCanInteract);
        Module1.OnManageLayoutsUpdate(&window, 11, true);
        Assert.True(window.mCanInteract);
    }
}
