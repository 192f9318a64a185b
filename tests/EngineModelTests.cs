/*
 * Tests check the wrappers for account security, the data transfer summary and shared-file
 * settings: each getter must read the native struct at call time and each setter must write it.
 * The shared-file model is the exception that holds edits apart until they are committed. The
 * assembly attribute runs every test collection one after another, so a test that reads static
 * state, such as EditWorkspaceInterop.sFocusWindow, sees only its own writes.
 */
using System;
using Xunit;
using WindowsUI;
using WindowsUI.SecurityAccess;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine models that the native side wraps and WindowsUI reads through its interfaces.
public unsafe class EngineModelTests
{
    /// <summary>
    /// A named delegate is needed because a pointer type cannot be a generic argument, so
    /// Action&lt;BasicAccountAdminModel*&gt; cannot be written.
    /// </summary>
    delegate void SetFlag(BasicAccountAdminModel* m);

    [Fact]
    public void AccountSecuritySettingsReadAndChangeTheNativeModel()
    {
        // mAsyncFilterMenuIndex is 1, so IsSetFilterMenuSelectedIndexAsync reports true for index
        // 1 and false for 4.
        var native = new BasicAccountAdminModel { mFinishInitializationResult = true, mAsyncFilterMenuIndex = 1, mFilterMenuSelectedIndex = 2 };
        ISecurityAccessManagedModel model = new BasicAccountAdminMixedModel(&native);

        // FinishInitialization returns the native result and also sets mInitialized.
        Assert.True(model.FinishInitialization());
        Assert.True(native.mInitialized);
        Assert.Equal(2, model.GetFilterMenuSelectedIndex());
        model.SetFilterMenuSelectedIndex(4);
        Assert.Equal(4, native.mFilterMenuSelectedIndex);
        Assert.Equal(4, model.GetFilterMenuSelectedIndex());
        Assert.True(model.IsSetFilterMenuSelectedIndexAsync(1));
        Assert.False(model.IsSetFilterMenuSelectedIndexAsync(4));
    }

    [Fact]
    public void EachAccountSecurityFlagReadsItsOwnNativeFlag()
    {
        // Each entry pairs a setter of one native flag with the managed getter expected to report
        // it.
        var flags = new (SetFlag set, Func<ISecurityAccessManagedModel, bool> get)[]
        {
            (m => m->mFinishInitializationResult = true, w => w.FinishInitialization()),
            (m => m->mWarningFilterMenuDescription = true, w => w.IsWarningFilterMenuDescription()),
            (m => m->mAccountTypeColumnVisible = true, w => w.IsAccountTypeColumnVisible()),
            (m => m->mUserMadeChanges = true, w => w.HasUserMadeChanges()),
            (m => m->mCurrentUserTeamManager = true, w => w.IsCurrentUserTeamManager()),
            (m => m->mFullAccessMode = true, w => w.IsFullAccessMode()),
            (m => m->mCanManageAdvancedSecurity = true, w => w.CanManageAdvancedSecurity()),
        };
        // For each flag set alone, only its own getter may read true. This 7 by 7 check catches a
        // getter wired to the wrong field.
        for (int set = 0; set < flags.Length; set++)
        {
            var native = new BasicAccountAdminModel { mAsyncFilterMenuIndex = -1 };
            flags[set].set(&native);
            ISecurityAccessManagedModel model = new BasicAccountAdminMixedModel(&native);
            for (int read = 0; read < flags.Length; read++)
                Assert.Equal(read == set, flags[read].get(model));
        }
    }

    [Fact]
    public void DataTransferSummaryReadsTheNativeStrings()
    {
        var native = new DataTransferSummaryModel { mSuccess = true, mHasLogFile = false };
        // Assign writes each native string field in place through its address.
        Draco.unistring.Assign(&native.mPreface, "Transfer finished.");
        Draco.unistring.Assign(&native.mStatus, "Done");
        Draco.unistring.Assign(&native.mTransferred, "12");
        Draco.unistring.Assign(&native.mSkipped, "3");
        Draco.unistring.Assign(&native.mEpilogue, "See the log.");
        IDataTransferSummaryManagedModel model = new DataTransferSummaryMixedModel(&native);

        Assert.Equal("Transfer finished.", model.GetDialogPreface());
        Assert.Equal("Done", model.GetStatusValue());
        Assert.Equal("12", model.GetTransferredValue());
        Assert.Equal("3", model.GetSkippedValue());
        Assert.Equal("See the log.", model.GetDialogEpilogue());
        Assert.True(model.IsSuccess());
        Assert.False(model.HasAssociatedLogFile());

        // Changing native flags after wrapping changes what the getters return, so they read the
        // struct on each call.
        native.mSuccess = false;
        native.mHasLogFile = true;
        Assert.False(model.IsSuccess());
        Assert.True(model.HasAssociatedLogFile());
    }

    [Fact]
    public void AnUnsetNativeStringReadsEmpty()
    {
        var native = new DataTransferSummaryModel();
        // A default-constructed native string comes back as an empty string, not null.
        Assert.Equal("", new DataTransferSummaryMixedModel(&native).GetDialogPreface());
    }

    [Fact]
    public void SharedFilesEditsArePendingUntilCommittedPerFile()
    {
        // Going by the assertions, the constructor arguments are the editable flag, the sharing
        // state and the hidden flag.
        FMBrowserFileSetting* files = stackalloc FMBrowserFileSetting[2];
        files[0] = new FMBrowserFileSetting(true, 0, false);
        files[1] = new FMBrowserFileSetting(false, 1, false);
        var native = new FMBrowserSettingsModel { mFiles = files, mNumFiles = 2 };
        IFMBrowserSettingsManagedModel model = new FMBrowserSettingsMixedModel(&native);

        Assert.Equal(2, model.numberOfFiles());
        Assert.True(model.getIsEditable(0));
        Assert.False(model.getIsEditable(1));

        // File 1 reports not editable, yet its pending values are accepted and read back as 2 and
        // true.
        model.setSharingState(1, 2);
        model.setFileHidden(1, true);
        Assert.Equal(2, model.getSharingState(1));
        Assert.True(model.getFileHidden(1));
        // Abort discards the pending edits, so the reads return to the native 1 and false.
        model.abortChanges();
        Assert.Equal(1, model.getSharingState(1));
        Assert.False(model.getFileHidden(1));

        model.setSharingState(1, 2);
        model.setFileHidden(1, true);
        // Commit writes only the edited file 1 into the native array; file 0 keeps 0 and false.
        model.commitChanges();
        Assert.Equal(2, files[1].mSharingState);
        Assert.True(files[1].mHidden);
        Assert.Equal(0, files[0].mSharingState);
        Assert.False(files[0].mHidden);
        // After a commit, abort has nothing to discard, so the committed 2 and true remain.
        model.abortChanges();
        Assert.Equal(2, model.getSharingState(1));
        Assert.True(model.getFileHidden(1));
    }
}
