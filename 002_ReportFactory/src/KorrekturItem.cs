/// <summary>
/// Stores one month index together with a bit-flag value; the parameterless constructor marks the
/// item unset with month -1 and flags 0.
/// </summary>
internal class KorrekturItem {
    protected int _month;
    protected int _flags;


    public KorrekturItem(int month, int flags) {
        _month = month;
        _flags = flags;
    }

    public KorrekturItem() { _month = -1; _flags = 0; }

    public void SetMonth(int month) {
        _month = month;
    }

    public int GetMonth() {
        return _month;
    }

    public void SetFlags(int flags) {
        _flags = flags;
    }

    public int GetFlags() {
        return _flags;
    }
}
