/// <summary>
/// One row of the contribution statement pool.
/// </summary>
internal class LgBnPoolContainer : LgFieldMapContainer
{
    /// <summary>
    /// Static, so one map serves every pool row. GetFieldMap fills it on first use.
    /// </summary>
    private static FieldMap _fieldMap = null;
    /// <summary>
    /// Set by SetRecordset and returned unchanged by GetRecordset; null until then.
    /// </summary>
    private unsafe CLxRecordset* _mPersRec;

    /// <summary>
    /// Registers chapter-to-column pairs for four dates plus string, long and exact-float chapters.
    /// SatzArt reads the column iSatzArt through the long map.
    /// </summary>
    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToDate.Add("DateAbrech", "dateAbrech");
        _fieldMap.mapToDate.Add("DateHistory", "dateHistory");
        _fieldMap.mapToDate.Add("DateZeitraumBegin", "dateZeitraumBegin");
        _fieldMap.mapToDate.Add("DateZeitraumEnd", "dateZeitraumEnd");
        _fieldMap.mapToString.Add("BNrKrankenkasse", "szBNrKrankenkasse");
        _fieldMap.mapToLong.Add("RefAgListe", "lRefAgListe");
        _fieldMap.mapToLong.Add("RefKrankenkasse", "lRefKrankenkasse");
        _fieldMap.mapToLong.Add("RefBNachwLog", "lRefBNachwLog");
        _fieldMap.mapToLong.Add("Betriebsstaette", "lBetriebsstaette");
        _fieldMap.mapToExactFloat.Add("Kv1000", "euctKv1000");
        _fieldMap.mapToExactFloat.Add("Kv2000", "euctKv2000");
        _fieldMap.mapToExactFloat.Add("Kv3000", "euctKv3000");
        _fieldMap.mapToExactFloat.Add("Kv6000", "euctKv6000");
        _fieldMap.mapToExactFloat.Add("Rv0100", "euctRv0100");
        _fieldMap.mapToExactFloat.Add("Rv0200", "euctRv0200");
        _fieldMap.mapToExactFloat.Add("Rv0300", "euctRv0300");
        _fieldMap.mapToExactFloat.Add("Rv0400", "euctRv0400");
        _fieldMap.mapToExactFloat.Add("Rv0500", "euctRv0500");
        _fieldMap.mapToExactFloat.Add("Rv0600", "euctRv0600");
        _fieldMap.mapToExactFloat.Add("Av0010", "euctAv0010");
        _fieldMap.mapToExactFloat.Add("Av0020", "euctAv0020");
        _fieldMap.mapToExactFloat.Add("Pv0001", "euctPv0001");
        _fieldMap.mapToExactFloat.Add("KvFreiw", "euctKvFreiw");
        _fieldMap.mapToExactFloat.Add("PvFreiw", "euctPvFreiw");
        _fieldMap.mapToExactFloat.Add("AagErstattung", "euctAagErstattung");
        _fieldMap.mapToExactFloat.Add("PauschalSteuer", "euctPauschalSteuer");
        _fieldMap.mapToExactFloat.Add("U1", "euctU1");
        _fieldMap.mapToExactFloat.Add("U2", "euctU2");
        _fieldMap.mapToExactFloat.Add("Gesamt", "euctGesamt");
        _fieldMap.mapToExactFloat.Add("Zahlbetrag", "euctZahlbetrag");
        _fieldMap.mapToString.Add("Rechtskreis", "szRechtskreis");
        _fieldMap.mapToLong.Add("SatzArt", "iSatzArt");
    }

    public override int GetUniqueID()
    {
        // Returns 0 for every row, whatever its data.
        return 0;
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with Company Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override BnPoolInformation Get_BnPoolInformationPtr(string chapter)
    {
        // The chapter argument is never examined: any value, null included, yields a new
        // BnPoolInformation holding this container.
        return new BnPoolInformation(this);
    }

    public unsafe void SetRecordset(CLxRecordset* mPersRec)
    {
        // Keeps the pointer only; the recordset is neither copied nor released here.
        _mPersRec = mPersRec;
    }

    protected override FieldMap GetFieldMap()
    {
        // The first call builds the shared map, and the flag is set afterwards, so a build that
        // throws is retried on the next call.
        if (!_fieldMapIsInitialized)
        {
            InitFieldMap();
            _fieldMapIsInitialized = true;
        }
        return _fieldMap;
    }

    protected override unsafe LODBSlib.CLxRecordset GetRecordset()
    {
        return _mPersRec;
    }

    private static bool _fieldMapIsInitialized = false;
} //LgBnPoolContainer
