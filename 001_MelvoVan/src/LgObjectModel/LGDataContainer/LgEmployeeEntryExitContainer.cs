/*
 * Field-map container for an employee's entry date, exit date and exit reason. The reason is read
 * as a long, and both dates come from the bound recordset.
 */
namespace LgObjectModel.LGDataContainer
{
	using LODBSlib;

	/// <summary>
    /// Summary description for LgEmployeeEntryExitContainer.
	/// </summary>
    class LgEmployeeEntryExitContainer : LgFieldMapContainer
    {
        private static FieldMap _fieldMap;
        private static bool _fieldMapIsInitialized = false;
        private CLxRecordset _mPersRec = null;

        private static void InitFieldMap()
        {
            _fieldMap = new FieldMap();

            _fieldMap.mapToLong.Add("Austrittsgrund", "lAustrittsgrund");

            // Same keys and columns as in LgEmployeeContainer's map. This class keeps its own
            // static copy.
            _fieldMap.mapToDate.Add("EntryDate", "datEintritt");
            _fieldMap.mapToDate.Add("ExitDate", "datAustritt");
        
        }

        public override int GetUniqueID()
        {
            // Returns 0 for every row, so these items share one ID.
            return 0;
        }

        public void SetRecordset(CLxRecordset mPersRec)
        {
            _mPersRec = mPersRec;
        }

        protected override FieldMap GetFieldMap()
        {
            if (!_fieldMapIsInitialized)
            {
                InitFieldMap();
                _fieldMapIsInitialized = true;
            }
            return _fieldMap;
        }

        protected override CLxRecordset GetRecordset()
        {
            return _mPersRec;
        }

    }
}
