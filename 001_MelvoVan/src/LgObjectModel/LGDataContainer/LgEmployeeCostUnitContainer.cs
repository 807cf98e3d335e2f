/*
 * Field-map container that exposes a cost unit's name and short name. They come from the
 * szBezeichnung and szKurz columns of the bound recordset.
 */
namespace LgObjectModel.LGDataContainer
{
	using LODBSlib;

	/// <summary>
    /// Summary description for LgEmployeeCostUnitContainer.
	/// </summary>
	class LgEmployeeCostUnitContainer: LgFieldMapContainer
	{
        private static FieldMap _fieldMap;
        private static bool _fieldMapIsInitialized = false;
        private CLxRecordset _mPersRec = null;

        private static void InitFieldMap()
        {
            _fieldMap = new FieldMap();
            _fieldMap.mapToString.Add("CostUnitName", "szBezeichnung");
            _fieldMap.mapToString.Add("CostUnitNameShort", "szKurz");
        }

        public override int GetUniqueID()
        {
            // Always 0, so every cost unit carries the same ID.
            return 0;
        }

        public void SetRecordset(CLxRecordset mPersRec)
        {
            // Only stores the reference. The container never closes it.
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
