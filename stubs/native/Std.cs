// Stand-in for the C++ standard library and Draco types of the native half (not in this
// repository): their layouts, as src/std/NativeRecord.cs shows them, and the destructors and
// releasers that Module1 calls. A container or holder here owns at most one heap block, whose
// address it keeps in its first eight bytes; destroying it deletes that block.

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct _Ref_count_base { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal unsafe struct NativeBuffer { internal void* mData; private long mSize; }

    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_01 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_04 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_05 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_06 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_07 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_08 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_09 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_11 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_13 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_14 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_15 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal unsafe struct NativeBlock24_18 { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal unsafe struct NativeBlock32_01 { internal void* mFirst; }

    // allocators, iterators and list nodes: no state of their own
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct bx { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct cb { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct fs { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 96)] [NativeCppClass] internal unsafe struct fx { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct hl { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct hn { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct kl { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct km { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct kn { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct mk { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct mu { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal unsafe struct nb { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct nd { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct nx { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ny { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct oo { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct oq { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct os { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ot { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ou { private long mData; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ga { private long mData; }

    // containers and holders: the owned block's address first
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct dn { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct dp { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct fo { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct fw { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct fy { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct gb { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal unsafe struct ic { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ih { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct kh { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct kv { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ly { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct lz { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct mf { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct mg { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct mi { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ml { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct mw { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct my { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct mz { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct nf { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ng { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct nh { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct nm { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct nq { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct nz { internal void* mFirst; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct om { internal void* mFirst; }

    [NativeCppClass] internal unsafe struct bc { internal unsafe struct __l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct _Guard_type { internal void* mTarget; } } }
    [NativeCppClass] internal unsafe struct bi { internal unsafe struct __l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct _Guard_type { internal void* mTarget; } } }
    [NativeCppClass] internal unsafe struct bj { internal unsafe struct __l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct _Guard_type { internal void* mTarget; } } }
    [NativeCppClass] internal unsafe struct cc { [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal unsafe struct _Bxty { private long mData; } }
}

namespace Draco
{
    // A UTF-16 string: its characters in a block of their own.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal unsafe struct unistring
    {
        internal char* mBuffer;
        internal long mLength;

        internal static void Assign(unistring* s, string value)
        {
            Module1.delete(s->mBuffer);
            s->mBuffer = (char*)Module1.@new((ulong)(value.Length + 1) * 2);
            for (int i = 0; i < value.Length; i++)
                s->mBuffer[i] = value[i];
            s->mBuffer[value.Length] = '\0';
            s->mLength = value.Length;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct RefCountedObj { internal long mRefCount; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct SwapIStream { internal long mRefCount; }
}

namespace m { [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal unsafe struct __clr_placement_new_t { } }

namespace msclr.interop.details { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ec { private long mHandle; } }

// lambda closures: each holds the GC handle of the managed callback that it calls
namespace u.__l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ms { private long mHandle; } }
namespace z.__l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct og { private long mHandle; } }
namespace ae.__l5 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct oh { private long mHandle; } }
namespace ac.__l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct oi { private long mHandle; } }
namespace ah.__l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ol { private long mHandle; } }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ka { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct jt { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct jx { private long mHandle; }

internal partial class Module1
{
    // The destructor of a container or holder: deletes the block it owns.
    private static unsafe void DestroyOwner(void* owner)
    {
        void** first = (void**)owner;
        delete(*first);
        *first = null;
    }

    // Deletes an owned object: destroys it, then frees its own block.
    private static unsafe void DeleteOwned(ulong owned)
    {
        DestroyOwner((void*)owned);
        delete((void*)owned);
    }

    // The destructor of a closure: frees the GC handle of its callback.
    private static unsafe void FreeClosure(void* closure)
    {
        long handle = *(long*)closure;
        if (handle != 0)
            System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(handle)).Free();
        *(long*)closure = 0L;
    }

    internal static unsafe void iqd(std.NativeBlock24_11* a) { DestroyOwner(a); }
    internal static unsafe void iqe(std.dn* a) { DestroyOwner(a); }
    internal static unsafe void iqe(ulong a) { DeleteOwned(a); }
    internal static unsafe void iqv(std.fw* a) { DestroyOwner(a); }
    internal static unsafe void irg(std.fy* a, std.ga* al) { DestroyOwner(a); }
    internal static unsafe void itz(std.dp* a) { DestroyOwner(a); }
    internal static unsafe void itz(ulong a) { DeleteOwned(a); }
    internal static unsafe void iub(std.NativeBlock24_06* a) { DestroyOwner(a); }
    internal static unsafe void iuc(std.NativeBlock24_13* a) { DestroyOwner(a); }
    internal static unsafe void iui(std.NativeBlock24_18* a) { DestroyOwner(a); }
    internal static unsafe void iwk(std.NativeBlock24_01* a) { DestroyOwner(a); }
    internal static unsafe void iwl(std.NativeBlock24_14* a) { DestroyOwner(a); }
    internal static unsafe void DestroyNativeBuffer(std.NativeBuffer* a) { DestroyOwner(a); }
    internal static unsafe void jro(std.mf* a) { DestroyOwner(a); }
    internal static unsafe void jrp(std.mg* a) { DestroyOwner(a); }
    internal static unsafe void jsj(std.mi* a) { DestroyOwner(a); }
    internal static unsafe void jsj(ulong a) { DeleteOwned(a); }
    internal static unsafe void jtw(std.kh* a) { DestroyOwner(a); }
    internal static unsafe void juv(std.my* a, std.mz* al) { DestroyOwner(a); }
    internal static unsafe void jve(std.ng* a) { DestroyOwner(a); }
    internal static unsafe void jwd(std.NativeBlock24_09* a) { DestroyOwner(a); }
    internal static unsafe void jyb(std.NativeBlock24_15* a) { DestroyOwner(a); }
    internal static unsafe void jyc(std.NativeBlock24_04* a) { DestroyOwner(a); }
    internal static unsafe void jyd(std.nq* a) { DestroyOwner(a); }
    internal static unsafe void jyd(ulong a) { DeleteOwned(a); }
    internal static unsafe void jye(std.NativeBlock24_08* a) { DestroyOwner(a); }
    internal static unsafe void jyf(std.NativeBlock24_05* a) { DestroyOwner(a); }
    internal static unsafe void jzx(std.NativeBlock24_07* a) { DestroyOwner(a); }
    internal static unsafe void kbe(std.om* a) { DestroyOwner(a); }
    internal static unsafe void DestroyUnistring(Draco.unistring* a) { DestroyOwner(a); }
    internal static unsafe void jir(ka* a) { FreeClosure(a); }
    internal static unsafe void jiu(jx* a) { FreeClosure(a); }
    internal static unsafe void jiy(jt* a) { FreeClosure(a); }

    // RefCountedObj::Release: the last reference deletes the object.
    internal static unsafe void ReleaseRefCountedObj(Draco.RefCountedObj* a)
    {
        if (--a->mRefCount == 0)
            delete(a);
    }

    // msclr's marshal context logs the handle it is about to free; nothing logs here.
    internal static void log(long handle) { }
}
