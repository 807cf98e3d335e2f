/*
 * Reads one certificate's number, employee number, four dates, a flags word and the eTin string
 * from a data object by field key, holding no state besides that object.
 */
using System;

public class IncomeTaxCertificationBaseInformation : IDisposable
{
    private ILgDataObject _data;

    public IncomeTaxCertificationBaseInformation(ILgDataObject data)
    {
        _data = data;
    }

    public int GetLStBeschNr()
    {
        return _data.Get_long("LStBeschNr");
    }

    public int GetMitarbeiterNr()
    {
        return _data.Get_long("MitarbeiterNr");
    }

    public DateTime GetAbrechDate()
    {
        return _data.Get_datetime("AbrechDate");
    }

    public DateTime GetVonDate()
    {
        return _data.Get_datetime("VonDate");
    }

    public DateTime GetBisDate()
    {
        return _data.Get_datetime("BisDate");
    }

    public DateTime GetWrittenDate()
    {
        return _data.Get_datetime("WrittenDate");
    }

    /// <summary>
    /// Only this getter reads through Get_int; every other integer getter in the class uses
    /// Get_long.
    /// </summary>
    public int GetDwFlags()
    {
        return _data.Get_int("dwFlags");
    }

    public string GetETin()
    {
        return _data.Get_StringPtr("eTin");
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
