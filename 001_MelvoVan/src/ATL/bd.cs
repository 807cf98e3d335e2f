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
        public static void Copy(bd* @d, bd* @p)
        {
            Module1.CopyHandle(@d, @p);
        }

        public static void Release(bd* @d)
        {
            Module1.ReleaseHandle(@d);
        }
    }
}
