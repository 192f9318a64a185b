// Stand-in for the C++ runtime that the native half of this assembly links (not in this
// repository): operator new and delete, the aligned allocation of large blocks, and the length
// error that the containers raise. Blocks come from the process heap (Marshal.AllocHGlobal).

using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // Blocks handed out by @new/NewAligned and not yet deleted (what a debug heap would report as leaks).
    internal static int sLiveBlocks;

    // operator new
    internal static unsafe void* @new(ulong bytes)
    {
        void* block = Marshal.AllocHGlobal(new IntPtr((long)bytes)).ToPointer();
        sLiveBlocks++;
        return block;
    }

    // the aligned operator new that the allocators use from 4096 bytes on
    internal static unsafe void* NewAligned(ulong bytes)
    {
        // Unlike the aligned operator new, this takes no alignment and returns an ordinary heap
        // block.
        return @new(bytes);
    }

    // sized operator delete
    internal static unsafe void delete(void* p0, ulong p1)
    {
        delete(p0);
    }

    // operator delete
    internal static unsafe void delete(void* p0)
    {
        if (p0 == null)
            return;
        Marshal.FreeHGlobal(new IntPtr(p0));
        sLiveBlocks--;
    }

    // std::_Xlength_error: a native exception reaches managed code as an SEHException
    internal static void ThrowLengthError()
    {
        throw new SEHException("vector too long");
    }
}
