using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// A 4-byte wrapper whose copy and release go through Module1.bde and Module1.bdf.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bd
    {
        public static void bhu(bd* @d, bd* @p)
        {
            Module1.bde(@d, @p);
        }

        public static void bhv(bd* @d)
        {
            Module1.bdf(@d);
        }
    }
}
