using System;

/// <summary>
/// Read-only view of one branch office and its address. Each getter reads one named field through
/// the data object.
/// </summary>
public class BranchOfficeBaseInformation : IDisposable
{
    #region creation

    // constructor
    public BranchOfficeBaseInformation(ILgDataObject data)
    {
        _data = data;
    }

    // destructor
    ~BranchOfficeBaseInformation()
    {
        Dispose(false);
    }

    #endregion

    /// <summary>
    /// Gets the Name.
    /// </summary>
    public string GetName()
    {
        return _data.Get_StringPtr("Name");
    }
    /// <summary>
    /// Gets the Name2.
    /// </summary>
    public string GetName2()
    {
        return _data.Get_StringPtr("Name2");
    }
    /// <summary>
    /// Gets the Kurzname.
    /// </summary>
    public string GetKurzname()
    {
        return _data.Get_StringPtr("Kurzname");
    }
    /// <summary>
    /// Gets the Street.
    /// </summary>
    public string GetStreet()
    {
        return _data.Get_StringPtr("Street");
    }
    /// <summary>
    /// Gets the Housenumber.
    /// </summary>
    public string GetHousenumber()
    {
        return _data.Get_StringPtr("Housenumber");
    }
    /// <summary>
    /// Gets Street with Housenumber.
    /// </summary>
    public string GetStreetHouseNo()
    {
        // The space is always inserted; for example, street "Ring" and number "5" give "Ring 5".
        return _data.Get_StringPtr("Street") + " " + _data.Get_StringPtr("Housenumber");
    }
    /// <summary>
    /// Gets the PostalCode.
    /// </summary>
    public string GetPostalCode()
    {
        return _data.Get_StringPtr("PostalCode");
    }
    /// <summary>
    /// Gets the City.
    /// </summary>
    public string GetCity()
    {
        return _data.Get_StringPtr("City");
    }
    /// <summary>
    /// Gets the Bundesland.
    /// </summary>
    public int GetBundesland()
    {
        // Returns the state's numeric ID, not its name. The key is "ID_Bundesland", not
        // "Bundesland".
        return _data.Get_int("ID_Bundesland");
    }

    /// <summary>
    /// Returned as a string, unlike the numeric state ID above.
    /// </summary>
    public string GetBetriebsNr()
    {
        return _data.Get_StringPtr("BetriebsNr");
    }

    #region IDisposable Members

    /// <summary>
    /// Clearing _data makes every getter throw NullReferenceException after Dispose.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            // free managed ressorces
        }
        // free unsafe ressorces

        _data = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    // members
    private ILgDataObject _data;
}
