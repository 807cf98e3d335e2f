using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct _bstr_t
{
    /// <summary>
    /// Copies the 4-byte handle from source into target. When the handle is non-zero, it increments
    /// the counter 8 bytes past it, so the two copies share ownership.
    /// </summary>
    public static void Copy(_bstr_t* target, _bstr_t* source)
    {
        int data = *(int*)source;
        *(int*)target = data;
        if (data != 0)
        {
            Module1.InterlockedIncrement(data + 8);
        }
    }

    /// <summary>
    /// Passes a non-zero handle to Module1.ReleaseData and then clears the field to zero, so a
    /// second call does nothing. A zero handle is skipped.
    /// </summary>
    public static void Release(_bstr_t* target)
    {
        uint handle = (uint)*(int*)target;
        if (handle != 0U)
        {
            Module1.ReleaseData(handle);
            *(int*)target = 0;
        }
    }
}
