/*
 * Field-map container that exposes a department's name and short name. They come from the
 * AbteilungName and AbteilungKurzname columns of the recordset set by SetRecordset.
 */
namespace LgObjectModel.LGDataContainer
{
	using LODBSlib;

	/// <summary>
    /// Summary description for LgEmployeeDepartmentContainer.
	/// </summary>
	class LgEmployeeDepartmentContainer: LgFieldMapContainer
	{
        private static FieldMap _fieldMap;
        private static bool _fieldMapIsInitialized = false;
        private CLxRecordset _mPersRec = null;

        private static void InitFieldMap()
        {
            _fieldMap = new FieldMap();
            // These column names carry no type prefix, unlike most columns in the other maps.
            _fieldMap.mapToString.Add("DepartmentName", "AbteilungName");
            _fieldMap.mapToString.Add("DepartmentNameShort", "AbteilungKurzname");
        }


        public override int GetUniqueID()
        {
            // Returns 0 for every department.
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
