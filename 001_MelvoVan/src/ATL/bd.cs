using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// A 4-byte wrapper whose copy and release go through Module1.CopyHandle and
    /// Module1.ReleaseHandle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bd
    {
        public static void Copy(bd* target, bd* source)
        {
            Module1.CopyHandle(target, source);
        }

        public static void Release(bd* target)
        {
            Module1.ReleaseHandle(target);
        }
    }
}
