/*
 * Reads the base fields of one BAV contract from a data object by fixed field name. Strings, the
 * bank code and the enum codes are returned directly, while amounts are written into a
 * caller-supplied ExactFloat through a ref parameter. The payout type is remapped before it is
 * returned. Dispose clears the data reference, so all reads must happen before it.
 */
using System;

public class BAVBaseInformation : IDisposable
{
    public BAVBaseInformation(ILgDataObject data)
    {
        _data = data;
    }

    ~BAVBaseInformation()
    {
        Dispose(false);
    }

    public string GetEmpfaenger()
    {
        return _data.Get_StringPtr("Empfaenger");
    }

    public string GetVertragsNr()
    {
        return _data.Get_StringPtr("VertragsNr");
    }

    public string GetBankname()
    {
        return _data.Get_StringPtr("Bankname");
    }

    public string GetKontoNr()
    {
        return _data.Get_StringPtr("KontoNr");
    }

    /// <summary>
    /// The caller supplies the ExactFloat instance, and this method has the data object write the
    /// AGZuschuss value into it; the other amount getters below follow the same pattern.
    /// </summary>
    public void GetAGZuschuss(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "AGZuschuss");
    }

    public void GetUeberweisung(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "Ueberweisung");
    }

    public void GetSteuerfreiBis(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SteuerfreiBis");
    }

    public void GetSVFreiBis(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SVFreiBis");
    }
    
    public void GetPauschBis(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "PauschBis");
    }

    public int GetAuszahlungsArt()
    {
        int nTemp = _data.Get_long("AuszahlungsArt");

        // Codes 4 and 5 are swapped and every other code passes through unchanged: a stored 4
        // returns 5, a stored 5 returns 4, and a stored 2 returns 2.
        switch(nTemp)
        {
            case 4:
                  return 5;
            case 5:
                  return 4;
        }

        return nTemp;
    }

    public int GetBLZ()
    {
        return _data.Get_long("BLZ");
    }

    public bool GetVertragVor01_05()
    {
        return _data.Get_bool("VertragVor01_05");
    }

    public eBAVVertragsForm_t GetVertragsform()
    {
        return _data.Get_VertragsformEnum("Vertragsform");
    }

    public eBAVBeitragszahlung_t GetBeitragszahlungArt()
    {
        return _data.Get_BeitragszahlungEnum("BeitragszahlungArt");
    }

    public eBAVSteuer_t GetSteuerArt()
    {
        return _data.Get_SteuerartEnum("SteuerArt");
    }
    #region IDisposable Members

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
