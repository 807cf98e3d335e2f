/*
 * Exposes an employee's stored fields through thin read-only wrappers over an ILgDataObject. Each
 * getter passes a fixed string key to one typed accessor of the data object and returns its result
 * unchanged, so the key, not the method name, decides which field is read. Nested groups such as
 * address, bank and company data come back as their own objects from typed accessors. The wrappers
 * hold no state beyond the data object reference and release nothing when disposed.
 */
using System;
using System.Runtime.InteropServices;
using LgProObjectModel;

public class EmploymentPeriods : IDisposable
{
    public EmploymentPeriods(ILgDataObject data)
    {
        this._data = data;
    }

    public EmploymentPeriodsIterator GetEmploymentPeriodIterator()
    {
        return null;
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

/// <summary>
/// Keys do not always mirror the method names (ArtGleitzone, EntryDate, ID_SWMAFather), so read the
/// string to know which field a getter returns.
/// </summary>
public class EmployeeBaseInformation : IDisposable
{
    public EmployeeBaseInformation(ILgDataObject data)
    {
        this._data = data;
    }

    public int GetMPersNr()
    {
        // Get_long's result is returned as int with no cast, so it cannot be the 64-bit C# long;
        // the same holds for every int getter in this class.
        return this._data.Get_long("MPersNr");
    }

    public int GetMitarbeiter()
    {
        return this._data.Get_long("Mitarbeiter");
    }

    /// <summary>
    /// The U1 marshaling makes the bool cross interop as a single byte, as on each bool getter in
    /// this class.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetGeringverdiener()
    {
        return this._data.Get_bool("Geringverdiener");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetMehrfach()
    {
        return this._data.Get_bool("Mehrfach");
    }

    /// <summary>
    /// The key is ArtGleitzone, with the words in the opposite order to the method name.
    /// </summary>
    public GleitzoneArtEnum GetGleitzoneArt()
    {
        return this._data.Get_GleitzoneArtEnum("ArtGleitzone");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetGleitzoneKV()
    {
        return this._data.Get_bool("GleitzoneKV");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetGleitzoneRV()
    {
        return this._data.Get_bool("GleitzoneRV");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetGleitzoneAV()
    {
        return this._data.Get_bool("GleitzoneAV");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetGleitzonePV()
    {
        return this._data.Get_bool("GleitzonePV");
    }

    /// <summary>
    /// The four Calc getters put the branch before Gleitzone in the key, as in CalcKVGleitzone,
    /// unlike the GleitzoneKV keys above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetCalcGleitzoneKV()
    {
        return this._data.Get_bool("CalcKVGleitzone");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetCalcGleitzoneRV()
    {
        return this._data.Get_bool("CalcRVGleitzone");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetCalcGleitzoneAV()
    {
        return this._data.Get_bool("CalcAVGleitzone");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetCalcGleitzonePV()
    {
        return this._data.Get_bool("CalcPVGleitzone");
    }

    public string GetLastName()
    {
        return this._data.Get_StringPtr("LastName");
    }

    public string GetSurName()
    {
        return this._data.Get_StringPtr("SurName");
    }

    public string GetNamePrefix()
    {
        return this._data.Get_StringPtr("NamePrefix");
    }

    public string GetNameSuffix()
    {
        return this._data.Get_StringPtr("NameSuffix");
    }

    public string GetNameTitle()
    {
        return this._data.Get_StringPtr("NameTitle");
    }

    public string GetAnrede()
    {
        return this._data.Get_StringPtr("Anrede");
    }

    public GenderEnum GetGender()
    {
        return this._data.Get_GenderEnum("Gender");
    }

    public string GetTelephone()
    {
        return this._data.Get_StringPtr("Telephone");
    }

    public DateTime GetBirthDate()
    {
        return this._data.Get_datetime("BirthDate");
    }

    public string GetBirthName()
    {
        return this._data.Get_StringPtr("BirthName");
    }

    public string GetBirthNamePrefix()
    {
        return this._data.Get_StringPtr("BirthNamePrefix");
    }

    public string GetBirthNameSuffix()
    {
        return this._data.Get_StringPtr("BirthNameSuffix");
    }

    public string GetBirthCity()
    {
        return this._data.Get_StringPtr("BirthCity");
    }

    /// <summary>
    /// PersNr is read as a string and is a separate key from the integer MPersNr and from
    /// Personalnummer.
    /// </summary>
    public string GetPersNr()
    {
        return this._data.Get_StringPtr("PersNr");
    }

    public string GetVerknPersNr()
    {
        return this._data.Get_StringPtr("VerknPersNr");
    }

    /// <summary>
    /// The key is EntryDate, and GetDateExit below reads ExitDate.
    /// </summary>
    public DateTime GetDateEntry()
    {
        return this._data.Get_datetime("EntryDate");
    }

    public DateTime GetDateExit()
    {
        return this._data.Get_datetime("ExitDate");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetVortraegeEigeneFirmaErfassen()
    {
        return this._data.Get_bool("VortraegeEigeneFirmaErfassen");
    }

    /// <summary>
    /// This reads through Get_VortraegeFirmaErfassen and yields a VortraegeEnum, unlike the
    /// Get_bool used by GetVortraegeEigeneFirmaErfassen above.
    /// </summary>
    public VortraegeEnum GetVortraegeFremdFirmaErfassen()
    {
        return this._data.Get_VortraegeFirmaErfassen("VortraegeFremdFirmaErfassen");
    }

    /// <summary>
    /// Get_int's result is returned as short with no cast, so it must convert implicitly to a
    /// 16-bit or smaller type; GetGebLandKey relies on the same.
    /// </summary>
    public short GetBeschBundesland()
    {
        return this._data.Get_int("BeschBundesland");
    }

    public int GetBranchOfficeId()
    {
        return this._data.Get_long("BranchOfficeId");
    }

    public string GetBezBeruf()
    {
        return this._data.Get_StringPtr("BezBeruf");
    }

    public int GetSWPersAlt()
    {
        return this._data.Get_long("SWPersAlt");
    }

    /// <summary>
    /// The key carries an ID_ prefix that the method name drops; the same holds for GetSWMASohn,
    /// GetSameMA and both PseudoGeb getters.
    /// </summary>
    public int GetSWMAFather()
    {
        return this._data.Get_long("ID_SWMAFather");
    }

    public int GetSWMASohn()
    {
        return this._data.Get_long("ID_SWMASohn");
    }

    public int GetSameMA()
    {
        return this._data.Get_long("ID_SameMA");
    }

    public string GetPersonalnummer()
    {
        return this._data.Get_StringPtr("Personalnummer");
    }

    public int GetPseudoGebTag()
    {
        return this._data.Get_long("ID_PseudoGebTag");
    }

    public int GetPseudoGebMonat()
    {
        return this._data.Get_long("ID_PseudoGebMonat");
    }

    public short GetGebLandKey()
    {
        return this._data.Get_int("GebLandKey");
    }

    public string GetNationalitaet()
    {
        return this._data.Get_StringPtr("Nationalitaet");
    }

    /// <summary>
    /// The nested address object comes from a typed accessor under the key AddressInformation; bank
    /// and company information below follow the same pattern.
    /// </summary>
    public EmployeeAddressInformation GetAddressInformation()
    {
        return this._data.Get_EmployeeAddressInformationPtr("AddressInformation");
    }

    public EmployeeBankInformation GetBankInformation()
    {
        return this._data.Get_EmployeeBankInformationPtr("BankInformation");
    }

    public EmployeeEmploymentPeriods GetEmploymentPeriods()
    {
        return null;
    }

    public EmployeeCompanyInformation GetCompanyInformation()
    {
        return this._data.Get_EmployeeCompanyInformationPtr("CompanyInformation");
    }

    public EmployeeCostDistributionInformation GetCostDistributionInformation()
    {
        return null;
    }

    /// <summary>
    /// Nothing is released here, and the wrapped data object is not disposed by this class.
    /// </summary>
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
