/*
 * Lets native code and managed UI objects reach each other. Most methods here treat a pointer as
 * an 8-byte slot holding a GCHandle value, and read, retarget, duplicate, allocate or free the
 * managed object behind it. A slot typically runs Create (or another allocation), then Set/Get,
 * then Free; Copy gives a second slot its own handle to the same object, so each slot has to be
 * freed separately. Other methods size and allocate native arrays of pointers, chars and list
 * nodes with an overflow guard and a split at 4096 bytes, and release owned native pointers only
 * when they are non-zero. The rest forward native teardown to other Module1 routines, set the
 * thread culture from a numeric language id, and choose the TLS protocols for outgoing
 * connections.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Rebuilds the GCHandle from the 64-bit value stored in the slot and frees it, so this slot no
	/// longer keeps the license entry object alive. The slot is then zeroed so it stops carrying
	/// the value of a handle that is already gone. The slot must hold a live handle when this runs.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLicenseEntryHandle(LicenseEntryHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		// The explicit IntPtr-to-GCHandle conversion only rewraps the stored value; it allocates
		// nothing, so Free below releases the very handle the slot owned.
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Gives slot a its own new GCHandle to the object that r's handle targets, rather than copying
	/// r's raw value, so freeing either slot leaves the other one valid. Any value a held before is
	/// overwritten, not freed. Returns a so calls can be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static LicenseEntryHandle* CopyLicenseEntryHandle(LicenseEntryHandle* a, LicenseEntryHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		// GCHandle.Alloc(object) creates a normal (strong) handle, so the target stays reachable
		// until this new handle is freed, independent of r's handle.
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Reads the handle value from the slot and casts its Target. Yields null when the handle
	/// targets nothing, and the cast throws InvalidCastException if the target is some other type.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.LicenseStatus.LicenseEntryWindow GetLicenseEntryWindow(LicenseEntryWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.LicenseStatus.LicenseEntryWindow)gchandle.Target;
	}

	/// <summary>
	/// Retargets the existing handle in place rather than allocating a new one, so the 64-bit value
	/// in the slot does not change. Slots copied earlier with CopyLicenseEntryWindowHandle hold
	/// separate handles and keep pointing at the old window.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static LicenseEntryWindowHandle* SetLicenseEntryWindow(LicenseEntryWindowHandle* a, global::WindowsUI.LicenseStatus.LicenseEntryWindow t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Same free-then-zero sequence as FreeLicenseEntryHandle, applied to a license entry window
	/// slot; the window stays alive only through other handles or references that still exist.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLicenseEntryWindowHandle(LicenseEntryWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a fresh handle for a to the window r refers to, so a and r can be freed in either
	/// order.
	/// </summary>
	[SpecialName]
	internal unsafe static LicenseEntryWindowHandle* CopyLicenseEntryWindowHandle(LicenseEntryWindowHandle* a, LicenseEntryWindowHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Casts the slot's handle target to the license status window; null if nothing is attached.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.LicenseStatus.LicenseStatusWindow GetLicenseStatusWindow(LicenseStatusWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.LicenseStatus.LicenseStatusWindow)gchandle.Target;
	}

	/// <summary>
	/// Changes only the handle's target; the slot value and any copies made earlier are unaffected.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static LicenseStatusWindowHandle* SetLicenseStatusWindow(LicenseStatusWindowHandle* a, global::WindowsUI.LicenseStatus.LicenseStatusWindow t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the status window handle and clears the slot, releasing this slot's hold on the
	/// window.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLicenseStatusWindowHandle(LicenseStatusWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Independent copy: a gets a new strong handle to the same status window that r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static LicenseStatusWindowHandle* CopyLicenseStatusWindowHandle(LicenseStatusWindowHandle* a, LicenseStatusWindowHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Casts the layout tree slot's handle target to its managed model; null if the handle targets
	/// nothing.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static LayoutObjectTreeManagedModel GetLayoutObjectTreeModel(LayoutObjectTreeHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (LayoutObjectTreeManagedModel)gchandle.Target;
	}

	/// <summary>
	/// Frees the layout tree handle and zeroes the slot so the stored value no longer refers to it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeLayoutObjectTreeHandle(LayoutObjectTreeHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Casts the add-on components slot's handle target to its managed model.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static AddonComponentsManagedModel GetAddonComponentsModel(AddonComponentsHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (AddonComponentsManagedModel)gchandle.Target;
	}

	/// <summary>
	/// Frees the add-on components handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAddonComponentsHandle(AddonComponentsHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Casts the field picker slot's handle target to its managed model.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static FieldPickerManagedModel GetFieldPickerModel(FieldPickerHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (FieldPickerManagedModel)gchandle.Target;
	}

	/// <summary>
	/// Frees the field picker handle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeFieldPickerHandle(FieldPickerHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Passes the same address on to jro; only the pointer's static type changes, not its value.
	/// </summary>
	internal unsafe static void DestroyPaneOwner(global::std.lz* a)
	{
		Module1.jro((global::std.mf*)a);
	}

	/// <summary>
	/// Passes the same address on to jrp under the type that routine expects.
	/// </summary>
	internal unsafe static void DestroyPaneModelOwner(global::std.ly* a)
	{
		Module1.jrp((global::std.mg*)a);
	}

	/// <summary>
	/// Has the same body as GetObjectsPaneWindow, so the two are interchangeable.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.DocumentWorkspace.ObjectsPaneWindow AccessObjectsPaneWindow(ObjectsPaneWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.DocumentWorkspace.ObjectsPaneWindow)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.DocumentWorkspace.ObjectsPaneWindow GetObjectsPaneWindow(ObjectsPaneWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.DocumentWorkspace.ObjectsPaneWindow)gchandle.Target;
	}

	/// <summary>
	/// Retargets the objects pane handle in place; the slot value stays the same.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ObjectsPaneWindowHandle* SetObjectsPaneWindow(ObjectsPaneWindowHandle* a, global::WindowsUI.DocumentWorkspace.ObjectsPaneWindow t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the objects pane handle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeObjectsPaneWindowHandle(ObjectsPaneWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a separate strong handle in a to the pane window r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static ObjectsPaneWindowHandle* CopyObjectsPaneWindowHandle(ObjectsPaneWindowHandle* a, ObjectsPaneWindowHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Only an update of kind 11 is acted on, by forwarding canInteract to the window; every other
	/// kind returns without effect. canInteract is marshalled as a one-byte U1 value, so a native
	/// caller passes a single byte for it, not a four-byte BOOL.
	/// </summary>
	internal unsafe static void OnManageLayoutsUpdate(ManageLayoutsWindow* a, int updateKind, [MarshalAs(UnmanagedType.U1)] bool canInteract)
	{
		if (updateKind == 11)
		{
			Module1.ManageLayoutsWindow_SetCanInteract(a, canInteract);
		}
	}

	/// <summary>
	/// Hands the owner pointer to jsj unchanged.
	/// </summary>
	internal unsafe static void DestroyManageLayoutsOwner(global::std.mi* a)
	{
		Module1.jsj(a);
	}

	/// <summary>
	/// Has the same body as GetManageLayouts.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.ManageLayouts.ManageLayouts AccessManageLayouts(ManageLayoutsHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.ManageLayouts.ManageLayouts)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.ManageLayouts.ManageLayouts GetManageLayouts(ManageLayoutsHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.ManageLayouts.ManageLayouts)gchandle.Target;
	}

	/// <summary>
	/// Retargets the manage-layouts handle in place; this is how a slot from
	/// CreateManageLayoutsHandle receives its object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ManageLayoutsHandle* SetManageLayouts(ManageLayoutsHandle* a, global::WindowsUI.ManageLayouts.ManageLayouts t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the manage-layouts handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeManageLayoutsHandle(ManageLayoutsHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Gives a its own strong handle to the object r targets, so the two are freed independently.
	/// </summary>
	[SpecialName]
	internal unsafe static ManageLayoutsHandle* CopyManageLayoutsHandle(ManageLayoutsHandle* a, ManageLayoutsHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Allocates a handle whose target is null and stores its value in the slot. The slot is then
	/// valid for SetManageLayouts before any object exists, and GetManageLayouts returns null until
	/// a target is set. The previous slot value is overwritten.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ManageLayoutsHandle* CreateManageLayoutsHandle(ManageLayoutsHandle* a)
	{
		IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	internal unsafe static void DestroyLayoutNodeRange(ILayoutNode** _First, ILayoutNode** _Last, global::std.mk* _Al)
	{
	}

	/// <summary>
	/// Treats the first 8 bytes of the holder as an owned pointer. Zero means nothing is held, so
	/// jsj is not called. The holder field itself is left unchanged.
	/// </summary>
	internal unsafe static void DeleteLayoutNodeHolder(global::std.ml* a)
	{
		ulong _Myptr = (ulong)(*(long*)a);
		if (_Myptr != 0UL)
		{
			Module1.jsj(_Myptr);
		}
	}

	/// <summary>
	/// Returns storage for _Count pointers of 8 bytes each. The caller gets null, not a buffer,
	/// when _Count is 0.
	/// </summary>
	internal unsafe static ILayoutNode** AllocateLayoutNodes(global::std.mk* a, ulong _Count)
	{
		// 2305843009213693951 is ulong.MaxValue / 8, the largest count for which _Count * 8 still
		// fits in a ulong; a larger count is sent to ThrowLengthError before the multiply.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowLengthError();
		}
		ulong _Bytes = _Count * 8UL;
		ILayoutNode** ptr;
		// Requests of 4096 bytes or more go to NewAligned, smaller non-zero ones to @new. For
		// example, 512 pointers make 4096 bytes and go to NewAligned, 511 pointers make 4088 bytes
		// and go to @new, and 0 pointers produce null.
		if (_Bytes >= 4096UL)
		{
			ptr = (ILayoutNode**)Module1.NewAligned(_Bytes);
		}
		else if (_Bytes != 0UL)
		{
			ptr = (ILayoutNode**)Module1.@new(_Bytes);
		}
		else
		{
			ptr = null;
		}
		return ptr;
	}

	internal unsafe static NETFramework* CopyFrameworkInfo(NETFramework* a, NETFramework* source)
	{
		return a;
	}

	internal unsafe static NETFramework* AssignFrameworkInfo(NETFramework* a, NETFramework* source)
	{
		return a;
	}

	internal static void RegisterGlobalHandlers()
	{
		global::WindowsUI.GlobalEventHandler.RegisterHandlers();
	}

	/// <summary>
	/// Maps a numeric language id to a neutral culture name and applies it to both formatting
	/// (CurrentCulture) and resource lookup (CurrentUICulture), on the calling thread only. Threads
	/// that already exist are not changed. Any id not listed, including 0 or a negative value,
	/// falls back to "en". For example, 2052 becomes "zh-Hans", 1046 becomes "pt" and 7 becomes
	/// "de".
	/// </summary>
	internal static void ApplyLanguage(int langID)
	{
		global::System.Globalization.CultureInfo cultureInfo;
		switch (langID)
		{
		case 7:
			cultureInfo = new global::System.Globalization.CultureInfo("de");
			break;
		case 10:
			cultureInfo = new global::System.Globalization.CultureInfo("es");
			break;
		case 12:
			cultureInfo = new global::System.Globalization.CultureInfo("fr");
			break;
		case 16:
			cultureInfo = new global::System.Globalization.CultureInfo("it");
			break;
		case 17:
			cultureInfo = new global::System.Globalization.CultureInfo("ja");
			break;
		case 18:
			cultureInfo = new global::System.Globalization.CultureInfo("ko");
			break;
		case 19:
			cultureInfo = new global::System.Globalization.CultureInfo("nl");
			break;
		case 29:
			cultureInfo = new global::System.Globalization.CultureInfo("sv");
			break;
		case 1046:
			cultureInfo = new global::System.Globalization.CultureInfo("pt");
			break;
		case 2052:
			cultureInfo = new global::System.Globalization.CultureInfo("zh-Hans");
			break;
		default:
			cultureInfo = new global::System.Globalization.CultureInfo("en");
			break;
		}
		// Both properties are set so that number and date formatting match the language used for
		// UI resources.
		global::System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
		global::System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
	}

	internal static void EnableTlsProtocols()
	{
		// Assigns rather than ORs, so the process-wide set for ServicePointManager connections
		// becomes exactly TLS 1.0, 1.1 and 1.2, and any protocol enabled before this call is
		// dropped.
		global::System.Net.ServicePointManager.SecurityProtocol = global::System.Net.SecurityProtocolType.Tls | global::System.Net.SecurityProtocolType.Tls11 | global::System.Net.SecurityProtocolType.Tls12;
	}

	/// <summary>
	/// Passes the holder to jtw under the type that routine takes; the address is unchanged.
	/// </summary>
	internal unsafe static void DestroyCallbackHolder(global::std.kv* a)
	{
		Module1.jtw((global::std.kh*)a);
	}

	/// <summary>
	/// The closure's first 8 bytes serve as its Action&lt;int&gt; handle slot, so the closure
	/// pointer itself is handed to FreeIntActionHandle, which frees that handle and zeroes those
	/// bytes.
	/// </summary>
	internal unsafe static void FreeIntActionClosure(global::u.__l2.ms* a)
	{
		Module1.FreeIntActionHandle((IntActionHandle*)a);
	}

	/// <summary>
	/// Returns the Action&lt;int&gt; the slot's handle targets; null if no delegate is attached.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::System.Action<int> GetIntAction(IntActionHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::System.Action<int>)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeIntActionHandle(IntActionHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Copies by allocating a new strong handle in a to the same delegate that r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static IntActionHandle* CopyIntActionHandle(IntActionHandle* a, IntActionHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Forwards the callback pointer to jtw as it is.
	/// </summary>
	internal unsafe static void DestroyCallback(global::std.kh* a)
	{
		Module1.jtw(a);
	}

	internal unsafe static global::std.kn* FindMapNode(global::std.mu* a, void* _Where)
	{
		return null;
	}

	/// <summary>
	/// Deletes the guarded 16-byte block, passing its size, when the guard still holds one. A zero
	/// pointer means nothing is owned, and delete is not called.
	/// </summary>
	internal unsafe static void ReleaseFirstGuard(global::std.bi.__l2._Guard_type* a)
	{
		ulong _Myptr = (ulong)(*(long*)a);
		if (_Myptr != 0UL)
		{
			Module1.delete((void*)_Myptr, 16UL);
		}
	}

	/// <summary>
	/// Same release rule as ReleaseFirstGuard: a non-zero pointer is deleted with size 16, zero is
	/// ignored.
	/// </summary>
	internal unsafe static void ReleaseSecondGuard(global::std.bj.__l2._Guard_type* a)
	{
		ulong _Myptr = (ulong)(*(long*)a);
		if (_Myptr != 0UL)
		{
			Module1.delete((void*)_Myptr, 16UL);
		}
	}

	/// <summary>
	/// Hands the same address to juv twice, typed once as the list and once as its allocator
	/// argument.
	/// </summary>
	internal unsafe static void DestroyList(global::std.mw* a)
	{
		Module1.juv((global::std.my*)a, (global::std.mz*)a);
	}

	/// <summary>
	/// Stores only the node pointer in the iterator's first 8 bytes; _Plist is not recorded.
	/// Returns a so the result can be used directly.
	/// </summary>
	internal unsafe static global::std.nd* InitListIterator(global::std.nd* a, global::std.nb* _Pnode, global::std.my* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}

	/// <summary>
	/// Returns storage for _Count list nodes of 32 bytes each, or null when _Count is 0.
	/// </summary>
	internal unsafe static global::std.nb* AllocateListNodes(global::std.mz* a, ulong _Count)
	{
		// 576460752303423487 is ulong.MaxValue / 32, the largest count whose byte size _Count * 32
		// fits in a ulong.
		if (_Count > 576460752303423487UL)
		{
			Module1.ThrowLengthError();
		}
		ulong _Bytes = _Count * 32UL;
		global::std.nb* ptr;
		// For example, 128 nodes make 4096 bytes and go to NewAligned, while 127 nodes make 4064
		// bytes and go to @new.
		if (_Bytes >= 4096UL)
		{
			ptr = (global::std.nb*)Module1.NewAligned(_Bytes);
		}
		else if (_Bytes != 0UL)
		{
			ptr = (global::std.nb*)Module1.@new(_Bytes);
		}
		else
		{
			ptr = null;
		}
		return ptr;
	}

	/// <summary>
	/// Reinterprets the table as the type jve takes; DestroyHashTableAlt routes its own table type
	/// to the same routine.
	/// </summary>
	internal unsafe static void DestroyHashTable(global::std.nf* a)
	{
		Module1.jve((global::std.ng*)a);
	}

	internal unsafe static void DestroyHashTableAlt(global::std.nh* a)
	{
		Module1.jve((global::std.ng*)a);
	}

	/// <summary>
	/// Has the same body as GetProgressDialog.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.ProgressDialog AccessProgressDialog(ProgressDialogHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.ProgressDialog)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.ProgressDialog GetProgressDialog(ProgressDialogHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.ProgressDialog)gchandle.Target;
	}

	/// <summary>
	/// Retargets the progress dialog handle without changing the slot value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ProgressDialogHandle* SetProgressDialog(ProgressDialogHandle* a, global::WindowsUI.ProgressDialog t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the progress dialog handle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeProgressDialogHandle(ProgressDialogHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Gives a a new strong handle to the dialog r targets, so each slot is freed on its own.
	/// </summary>
	[SpecialName]
	internal unsafe static ProgressDialogHandle* CopyProgressDialogHandle(ProgressDialogHandle* a, ProgressDialogHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Forwards the block to jwd.
	/// </summary>
	internal unsafe static void DestroyNativeBlock24_09(global::std.NativeBlock24_09* a)
	{
		Module1.jwd(a);
	}

	/// <summary>
	/// Reads the owned pointer from the first 8 bytes and passes it to itz only if it is non-zero.
	/// </summary>
	internal unsafe static void DeleteOwnedBuffer(global::std.nm* a)
	{
		ulong _Myptr = (ulong)(*(long*)a);
		if (_Myptr != 0UL)
		{
			Module1.itz(_Myptr);
		}
	}

	/// <summary>
	/// Casts the quick-open slot's handle target to its managed model.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static QuickOpenManagedModel GetQuickOpenModel(QuickOpenModelHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (QuickOpenManagedModel)gchandle.Target;
	}

	/// <summary>
	/// Frees the quick-open model handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeQuickOpenModelHandle(QuickOpenModelHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.QuickOpen.QuickOpenWindow GetQuickOpenWindow(QuickOpenWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.QuickOpen.QuickOpenWindow)gchandle.Target;
	}

	/// <summary>
	/// Retargets the quick-open window handle in place.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static QuickOpenWindowHandle* SetQuickOpenWindow(QuickOpenWindowHandle* a, global::WindowsUI.QuickOpen.QuickOpenWindow t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the quick-open window handle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeQuickOpenWindowHandle(QuickOpenWindowHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates an independent strong handle in a to the window r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static QuickOpenWindowHandle* CopyQuickOpenWindowHandle(QuickOpenWindowHandle* a, QuickOpenWindowHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Has the same body as GetDebugWorkspace.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.Scripting.DebugWorkspace AccessDebugWorkspace(DebugWorkspaceHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.Scripting.DebugWorkspace)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.Scripting.DebugWorkspace GetDebugWorkspace(DebugWorkspaceHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.Scripting.DebugWorkspace)gchandle.Target;
	}

	/// <summary>
	/// Retargets the debug workspace handle; this is how a slot from CreateDebugWorkspaceHandle
	/// receives its object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static DebugWorkspaceHandle* SetDebugWorkspace(DebugWorkspaceHandle* a, global::WindowsUI.Scripting.DebugWorkspace t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the debug workspace handle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeDebugWorkspaceHandle(DebugWorkspaceHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Gives a its own strong handle to the workspace r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static DebugWorkspaceHandle* CopyDebugWorkspaceHandle(DebugWorkspaceHandle* a, DebugWorkspaceHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Stores a handle with a null target, so the slot can be retargeted with SetDebugWorkspace and
	/// reads as null until then.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static DebugWorkspaceHandle* CreateDebugWorkspaceHandle(DebugWorkspaceHandle* a)
	{
		IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Reinterprets the scripting window as an InteropWindow at the same address and returns the
	/// window handle that InteropWindow_GetSafeHwnd yields, widened to a long.
	/// </summary>
	internal unsafe static long GetScriptingWindowHandle(ScriptingInteropWindow* a)
	{
		return Module1.InteropWindow_GetSafeHwnd((InteropWindow*)a);
	}

	internal unsafe static void DestroyNativeBlock24_15(global::std.NativeBlock24_15* a)
	{
		Module1.jyb(a);
	}

	internal unsafe static void DestroyNativeBlock24_04(global::std.NativeBlock24_04* a)
	{
		Module1.jyc(a);
	}

	/// <summary>
	/// Forwards the script list to jyd, the same routine DeleteScriptListHolder calls for a
	/// non-zero pointer.
	/// </summary>
	internal unsafe static void DestroyScriptList(global::std.nq* a)
	{
		Module1.jyd(a);
	}

	internal unsafe static void DestroyNativeBlock24_08(global::std.NativeBlock24_08* a)
	{
		Module1.jye(a);
	}

	internal unsafe static void DestroyNativeBlock24_05(global::std.NativeBlock24_05* a)
	{
		Module1.jyf(a);
	}

	/// <summary>
	/// Retargets the edit workspace handle in place; paired with CreateEditWorkspaceHandle, which
	/// allocates the handle first.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static EditWorkspaceHandle* SetEditWorkspace(EditWorkspaceHandle* a, global::WindowsUI.Scripting.EditWorkspace t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Allocates a null-target handle for the edit workspace slot and overwrites the slot's
	/// previous value.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static EditWorkspaceHandle* CreateEditWorkspaceHandle(EditWorkspaceHandle* a)
	{
		IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	internal unsafe static void DestroyScriptNodeRange(IScriptNode** _First, IScriptNode** _Last, global::std.ny* _Al)
	{
	}

	internal unsafe static void DestroyScriptViewRange(IScriptView** _First, IScriptView** _Last, global::std.nx* _Al)
	{
	}

	/// <summary>
	/// Reads the owned script list pointer from the first 8 bytes and forwards it to jyd only when
	/// it is non-zero.
	/// </summary>
	internal unsafe static void DeleteScriptListHolder(global::std.nz* a)
	{
		ulong _Myptr = (ulong)(*(long*)a);
		if (_Myptr != 0UL)
		{
			Module1.jyd(_Myptr);
		}
	}

	internal unsafe static IScriptView** AllocateScriptViews(global::std.nx* a, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowLengthError();
		}
		ulong _Bytes = _Count * 8UL;
		IScriptView** ptr;
		if (_Bytes >= 4096UL)
		{
			ptr = (IScriptView**)Module1.NewAligned(_Bytes);
		}
		else if (_Bytes != 0UL)
		{
			ptr = (IScriptView**)Module1.@new(_Bytes);
		}
		else
		{
			ptr = null;
		}
		return ptr;
	}

	/// <summary>
	/// Same sizing rules for script node pointers; 600 nodes make 4800 bytes and go to NewAligned.
	/// </summary>
	internal unsafe static IScriptNode** AllocateScriptNodes(global::std.ny* a, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowLengthError();
		}
		ulong _Bytes = _Count * 8UL;
		IScriptNode** ptr;
		if (_Bytes >= 4096UL)
		{
			ptr = (IScriptNode**)Module1.NewAligned(_Bytes);
		}
		else if (_Bytes != 0UL)
		{
			ptr = (IScriptNode**)Module1.@new(_Bytes);
		}
		else
		{
			ptr = null;
		}
		return ptr;
	}

	/// <summary>
	/// Returns storage for _Count two-byte chars, or null when _Count is 0.
	/// </summary>
	internal unsafe static short* AllocateChars(global::std.hn* a, ulong _Count)
	{
		// 9223372036854775807 is ulong.MaxValue / 2 rounded down, so _Count * 2 cannot exceed a
		// ulong.
		if (_Count > 9223372036854775807UL)
		{
			Module1.ThrowLengthError();
		}
		ulong _Bytes = _Count * 2UL;
		short* ptr;
		// For example, 2048 chars make 4096 bytes and go to NewAligned, while 10 chars make 20
		// bytes and go to @new.
		if (_Bytes >= 4096UL)
		{
			ptr = (short*)Module1.NewAligned(_Bytes);
		}
		else if (_Bytes != 0UL)
		{
			ptr = (short*)Module1.@new(_Bytes);
		}
		else
		{
			ptr = null;
		}
		return ptr;
	}

	/// <summary>
	/// Frees the preferences handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreePreferencesHandle(PreferencesHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Gives a a new strong handle to the preferences object that r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static PreferencesHandle* CopyPreferencesHandle(PreferencesHandle* a, PreferencesHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.Scripting.Preferences GetPreferences(PreferencesHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.Scripting.Preferences)gchandle.Target;
	}

	internal unsafe static void DestroyNativeBlock24_07(global::std.NativeBlock24_07* a)
	{
		Module1.jzx(a);
	}

	/// <summary>
	/// Has the same body as GetWorkflowUI.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.SelectConnectWorkflowUI AccessWorkflowUI(WorkflowUIHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.SelectConnectWorkflowUI)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static global::WindowsUI.SelectConnectWorkflowUI GetWorkflowUI(WorkflowUIHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::WindowsUI.SelectConnectWorkflowUI)gchandle.Target;
	}

	/// <summary>
	/// Retargets the workflow UI handle without changing the slot value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static WorkflowUIHandle* SetWorkflowUI(WorkflowUIHandle* a, global::WindowsUI.SelectConnectWorkflowUI t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the workflow UI handle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeWorkflowUIHandle(WorkflowUIHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a separate strong handle in a to the workflow UI that r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static WorkflowUIHandle* CopyWorkflowUIHandle(WorkflowUIHandle* a, WorkflowUIHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	/// <summary>
	/// Returns the argument pointer unchanged.
	/// </summary>
	internal unsafe static SelectConnectWorkflowModel** PassWorkflowModel(SelectConnectWorkflowModel** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Each Release...Closure method passes its closure address on as the type the next routine
	/// takes; the address itself is not changed.
	/// </summary>
	internal unsafe static void ReleaseWorkflowClosure(global::z.__l2.og* a)
	{
		Module1.jir((ka*)a);
	}

	internal unsafe static void ReleaseConnectClosure(global::ae.__l5.oh* a)
	{
		Module1.jiy((jt*)a);
	}

	/// <summary>
	/// The closure's first 8 bytes are a string-action handle slot, which FreeStringActionHandle
	/// frees and then zeroes.
	/// </summary>
	internal unsafe static void ReleaseStringActionClosure(global::ac.__l2.oi* a)
	{
		Module1.FreeStringActionHandle((StringActionHandle*)a);
	}

	internal unsafe static void ReleaseSelectClosure(global::ah.__l2.ol* a)
	{
		Module1.jiu((jx*)a);
	}

	internal unsafe static void DestroyWorkflowState(global::std.om* a)
	{
		Module1.kbe(a);
	}

	/// <summary>
	/// Returns the three-string delegate the slot's handle targets; null if none is attached.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static global::System.Action<string, string, string> GetStringAction(StringActionHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (global::System.Action<string, string, string>)gchandle.Target;
	}

	/// <summary>
	/// Frees the string-action handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeStringActionHandle(StringActionHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Copies by allocating a fresh strong handle in a to the same delegate that r targets.
	/// </summary>
	[SpecialName]
	internal unsafe static StringActionHandle* CopyStringActionHandle(StringActionHandle* a, StringActionHandle* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		IntPtr intPtr2;
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gchandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	internal unsafe static global::std.km* FindTreeNode(global::std.oq* a, void* _Where)
	{
		return null;
	}

	internal unsafe static global::std.oo* FindEntryNode(global::std.os* a, void* _Where)
	{
		return null;
	}

	internal unsafe static global::std.km* FindSetNode(global::std.ot* a, void* _Where)
	{
		return null;
	}

	internal unsafe static global::std.kl* FindKeyNode(global::std.ou* a, void* _Where)
	{
		return null;
	}

	/// <summary>
	/// Same rule as the other guard releases: a non-zero pointer is deleted with size 16, and zero
	/// is skipped.
	/// </summary>
	internal unsafe static void ReleaseThirdGuard(global::std.bc.__l2._Guard_type* a)
	{
		ulong _Myptr = (ulong)(*(long*)a);
		if (_Myptr != 0UL)
		{
			Module1.delete((void*)_Myptr, 16UL);
		}
	}
}
