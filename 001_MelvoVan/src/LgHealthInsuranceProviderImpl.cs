/*
 * Looks up health insurance funds in a native database and hands them out as HealthInsurance
 * items. Every query starts from one base SELECT that joins the fund table to its address, bank
 * and rate tables. GetItemByID filters that query to one fund, and EnumerateHealthInsuranceHistory
 * opens it unfiltered. The GetRelated KV, RV, AV and PV methods read one number from an employee's
 * social insurance data and pass it to GetItemByID. The provider holds one recordset, closed
 * before each new query, and callers walk it with HasMoreData, Current and Next.
 */
using System;
using System.Runtime.InteropServices;
using LgProObjectModel;

internal partial class LgHealthInsuranceProviderImpl : LgHealthInsuranceProvider, IDisposable
{
    public unsafe LgHealthInsuranceProviderImpl(CLxDatabase* database)
    {
        this._database = database;
        this._recordSet = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsOpen()
    {
        if (this._recordSet == null)
        {
            return false;
        }
        return this._recordSet->IsRecordSetOpen() != 0;
    }

    /// <summary>
    /// Unwraps the ID and defers to the int overload, so both overloads reopen the recordset.
    /// </summary>
    public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
    {
        return this.GetItemByID(itemID.GetID());
    }

    /// <summary>
    /// Opens the rows of the fund, latest rate period first, and returns the fund of the first one,
    /// or null without one.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem GetItemByID(int lID)
    {
        this.ReleaseProvider();
        // The rate table is outer-joined, so a fund has one row per rate period, and sorting on
        // c.datGueltigAb descending puts the latest first. A fund with two rate rows thus yields
        // two rows: the returned item is built on the newer one, and Next reaches the older one.
        this._recordSet = CLxRecordset.Open(this._database, this.GetBaseQuery() + "WHERE a.lID_Krankenkasse = ? ORDER BY c.datGueltigAb DESC", lID);
        if (!this.HasMoreData())
        {
            return null;
        }
        return this.Current();
    }

    /// <summary>
    /// Opens the rows of all funds, ordered by fund number.
    /// </summary>
    public virtual unsafe void EnumerateHealthInsuranceHistory()
    {
        this.ReleaseProvider();
        // Nothing is returned; the caller reads the rows through HasMoreData, Current and Next.
        // All rows of one fund sit together because the sort is by fund ID only, which leaves
        // their rate periods in no set order.
        this._recordSet = CLxRecordset.Open(this._database, this.GetBaseQuery() + "ORDER BY a.lID_Krankenkasse");
    }

    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        return null;
    }

    public virtual ILgAbstractDPItem GetRelatedKV(Employee pEmpl)
    {
        // Only IDs from the provider named Employee are resolved, and any other provider name
        // gives null. The lookup goes through GetItemByID, so calling this during an enumeration
        // closes that enumeration's recordset.
        if (pEmpl.GetUniqueID().GetProviderName() == "Employee")
        {
            return this.GetItemByID(pEmpl.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetKVNr());
        }
        return null;
    }

    public virtual ILgAbstractDPItem GetRelatedRV(Employee pEmpl)
    {
        if (pEmpl.GetUniqueID().GetProviderName() == "Employee")
        {
            return this.GetItemByID(pEmpl.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetRVNr());
        }
        return null;
    }

    public virtual ILgAbstractDPItem GetRelatedAV(Employee pEmpl)
    {
        if (pEmpl.GetUniqueID().GetProviderName() == "Employee")
        {
            return this.GetItemByID(pEmpl.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetAVNr());
        }
        return null;
    }

    public virtual ILgAbstractDPItem GetRelatedPV(Employee pEmpl)
    {
        if (pEmpl.GetUniqueID().GetProviderName() == "Employee")
        {
            return this.GetItemByID(pEmpl.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetPVNr());
        }
        return null;
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
        LgHealthInsuranceContainer lgHealthInsuranceContainer = new LgHealthInsuranceContainer();
        // The container is given the provider's own recordset pointer rather than a new one, and
        // ReleaseProvider later closes that pointer.
        lgHealthInsuranceContainer.SetRecordset(this._recordSet);
        return new HealthInsurance(lgHealthInsuranceContainer);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Next()
    {
        if (this._recordSet == null || this._recordSet->atEof() != 0)
        {
            return false;
        }
        this._recordSet->moveNext();
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool HasMoreData()
    {
        bool result;
        if (this._recordSet != null && this._recordSet->atEof() == 0)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Lowercase dispose forwards to Dispose, so both paths close the recordset.
    /// </summary>
    public virtual void dispose()
    {
        this.Dispose();
    }

    private string GetBaseQuery()
    {
        // The trailing space lets callers append WHERE or ORDER BY directly, as in
        // ...c.lID_Besitzer WHERE a.lID_Krankenkasse = ?. The inner joins drop any fund lacking an
        // address or bank row, while the left outer join keeps funds with no rate rows, whose c
        // columns come back null.
        return "SELECT a.lID_Krankenkasse, a.szName, a.szKurzName, a.szBetriebsNr, a.bIsBundesknappschaft, a.iKassenArt, a.szGlobalGuid, a.szNextKasseGuid, a.DatGueltigBis, b.szStrasse, b.szHausnummer, b.szPlz, b.szOrt, b.szAnschriftZusatz, b.szAnsprechPartner, b.szTelefon, c.prozKVG, c.prozKVH, c.prozKVF, c.dBZ_KVOhneAnspruch, c.dBZ_KVOhneAnspruch_Zusatz, c.dBZ_KVMitAnspruch, c.dBZ_KVMitAnspruch_Zusatz, c.dBZ_PV, c.dBZ_PVMitZuschlag, d.lID_Auszahlungsart, d.szBankName, d.szBankOrt, d.szKontoNummer, d.lBLZ FROM LXG_KRANKENKASSE a INNER JOIN LXG_KKASSE_ADRESSE b ON a.lID_Krankenkasse = b.lID_Besitzer INNER JOIN LXG_KKASSE_BANKKONTO d ON a.lID_Krankenkasse = d.lID_Besitzer LEFT OUTER JOIN LXG_KSATZ_BEITRAG c ON a.lID_Krankenkasse = c.lID_Besitzer ";
    }

    private unsafe void ReleaseProvider()
    {
        if (this._recordSet != null)
        {
            NativeRecordset.Close(this._recordSet);
            // Resetting to null lets IsOpen and HasMoreData report false and makes a repeated
            // release harmless.
            this._recordSet = null;
        }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseProvider();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe CLxDatabase* _database;

    private unsafe CLxRecordset* _recordSet;
}

public class HealthInsurance : ILgAbstractDPItem, IDisposable
{
    public HealthInsurance(ILgDataObject data)
    {
        this._data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        LgHealthInsuranceUniqueIDImpl lgHealthInsuranceUniqueIDImpl = new LgHealthInsuranceUniqueIDImpl();
        lgHealthInsuranceUniqueIDImpl.SetID(this._data.GetUniqueID());
        return lgHealthInsuranceUniqueIDImpl;
    }

    /// <summary>
    /// Each getter here fetches a nested object from the data object by a fixed key, here
    /// BaseInformation.
    /// </summary>
    public HealthInsuranceBaseInformation GetBaseInformation()
    {
        return this._data.Get_HealthInsuranceBaseInformationPtr("BaseInformation");
    }

    public HealthInsuranceMiscellaneousInformation GetMiscellaneousInformation()
    {
        return this._data.Get_HealthInsuranceMiscellaneousInformationPtr("MiscellaneousInformation");
    }

    public HealthInsuranceBankInformation GetBankInformation()
    {
        return this._data.Get_HealthInsuranceBankInformationPtr("BankInformation");
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    private ILgDataObject _data;
}
