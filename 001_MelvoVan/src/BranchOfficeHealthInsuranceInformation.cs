using System;

/// <summary>
/// Read-only view of one office's contribution account at a health insurer. Each getter reads one
/// named field through the data object.
/// </summary>
public class BranchOfficeHealthInsuranceInformation : IDisposable
{
    #region creation

    // constructor
    public BranchOfficeHealthInsuranceInformation(ILgDataObject data)
    {
        _data = data;
    }

    // destructor
    ~BranchOfficeHealthInsuranceInformation()
    {
        Dispose(false);
    }

    #endregion

    /// <summary>
    /// Gets BeitragsKtoID
    /// </summary>
    public int GetBeitragsKtoID()
    {
        return _data.Get_long("ID_BeitragsKto");
    }
    /// <summary>
    /// Gets BStaettNr
    /// </summary>
    public int GetBetriebsstaetteNr()
    {
        return _data.Get_long("BStaettNr");
    }
    /// <summary>
    /// Gets KasseNr
    /// </summary>
    public int GetKasseNr()
    {
        // The key is "KrankenkasseNr", not "KasseNr".
        return _data.Get_long("KrankenkasseNr");
    }
    /// <summary>
    /// Gets BeitragsKontoNr
    /// </summary>
    public string GetBeitragsKtoNr()
    {
        return _data.Get_StringPtr("BeitragsKontoNr");
    }
    /// <summary>
    /// Gets ESatzU1
    /// </summary>
    public short GetESatzU1()
    {
        // No cast is used, so Get_int's result converts to short implicitly. This holds for the
        // ESatz and AbgabeZeitraum getters alike.
        return _data.Get_int("ESatzU1");
    }
    /// <summary>
    /// Gets ESatzU2
    /// </summary>
    public short GetESatzU2()
    {
        return _data.Get_int("ESatzU2");
    }
    /// <summary>
    /// Gets Auszahlungsart
    /// </summary>
    public int GetAuszahlungsart()
    {
        return _data.Get_long("Auszahlungsart");
    }
    /// <summary>
    /// Gets AbgabeZeitraum
    /// </summary>
    public short GetAbgabeZeitraum()
    {
        return _data.Get_int("AbgabeZeitraum");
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
