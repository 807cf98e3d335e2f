/// <summary>
/// Has no fields or behaviour beyond an empty constructor.
/// </summary>
class DataConvert
{
    public DataConvert()
    {
    }
}
