/// <summary>
/// Holds an integer row ID, which is 0 until SetID is called, paired with the fixed provider name
/// "BnPool".
/// </summary>
internal class LgBnPoolUniqueIDImpl : ILgDPUniqueID
{
    private int _id;

    public LgBnPoolUniqueIDImpl()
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
        return "BnPool";
    }
}
