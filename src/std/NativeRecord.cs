/*
 * Declares a 16-byte native record layout. Its release function treats the record pointer as a
 * NativeBuffer and passes it to Module1.DestroyNativeBuffer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal unsafe struct NativeRecord
    {
        [SpecialName]
        public static void ReleaseNative(NativeRecord* record)
        {
            Module1.DestroyNativeBuffer((NativeBuffer*)record);
        }

        private long mData;
    }
}
