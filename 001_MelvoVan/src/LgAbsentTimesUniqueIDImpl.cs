/// <summary>
/// Holds an integer ID that is zero until SetID changes it, and always reports "AbsentTimes" as its
/// provider name.
/// </summary>
internal class LgAbsentTimesUniqueIDImpl : ILgDPUniqueID
{
    private int _id;

    public LgAbsentTimesUniqueIDImpl()
    {
        _id = 0;
    }

    public virtual int GetID()
    {
        return _id;
    }

    public void SetID(int id)
    {
        _id = id;
    }

    public virtual string GetProviderName()
    {
        return ("AbsentTimes");
    }
}
