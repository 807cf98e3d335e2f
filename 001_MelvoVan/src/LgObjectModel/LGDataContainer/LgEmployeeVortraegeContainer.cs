/*
 * Adapts a CLGVortraegeVorJahr object to the ILgDataObject getters for previous-year carry-over
 * values, with no field map or recordset. SetDataContainer must be called first: it stores the
 * object and builds a private CSVkey from its four contribution group check values. Get_int
 * answers eight contribution group names from that key, and Get_long answers five Kasse and person
 * group names from the object. Every other getter, and every unknown name, returns zero, an empty
 * string, false or a default value.
 */
using System;
using LODBSlib;

namespace LgObjectModel.LGDataContainer
{
    /// <summary>
    /// Summary description for LgEmployeeVortraegeContainer.
    /// </summary>
    class LgEmployeeVortraegeContainer : ILgDataObject, IDisposable
    {
        // This "pSvKey" is only used in this context and must be created appropriate.
        private CSVkey m_pSvKey = null;
        /// <summary>
        /// The object handed to SetDataContainer. Free drops the reference without disposing it.
        /// </summary>
        private CLGVortraegeVorJahr m_pVortraegeSv = null;

        /// <summary>
        /// Runs Free when Dispose was never called. After Dispose, SuppressFinalize keeps this from
        /// running.
        /// </summary>
        ~LgEmployeeVortraegeContainer()
        {
            Free();
        }

        public void SetDataContainer(CLGVortraegeVorJahr pVortraege)
        {
            // Disposes any key from an earlier call before the new one is built.
            Free();

            m_pVortraegeSv = pVortraege;

            // "virtuellen" m_pSvKey erzeugen
            {
                m_pSvKey = new CSVkey();

                // Each check value is narrowed to sbyte, so it must lie within -128..127.
                m_pSvKey.kv_gr = (sbyte)pVortraege.StambDatVor.kpraz_check;
                m_pSvKey.pv_gr = (sbyte)pVortraege.StambDatVor.ppraz_check;
                m_pSvKey.rv_gr = (sbyte)pVortraege.StambDatVor.rpraz_check;
                m_pSvKey.av_gr = (sbyte)pVortraege.StambDatVor.apraz_check;
            }
        }

        public override short Get_int8(string omName)
        {
            return 0;
        }

        /// <summary>
        /// Names ending in Internal call the get_ methods with 0, and the plain names call them
        /// with 1. For example, VortraegeContributionGroupKVInternal gives get_kv_gr(0). Before
        /// SetDataContainer, m_pSvKey is null, so these eight names throw NullReferenceException,
        /// while any other name returns 0.
        /// </summary>
        public override short Get_int(string omName)
        {
            // Vortraege
            if (omName == "VortraegeContributionGroupKVInternal")
            {
                return m_pSvKey.get_kv_gr(0);
            }

            if (omName == "VortraegeContributionGroupRVInternal")
            {
                return m_pSvKey.get_rv_gr(0);
            }

            if (omName == "VortraegeContributionGroupAVInternal")
            {
                return m_pSvKey.get_av_gr(0);
            }

            if (omName == "VortraegeContributionGroupPVInternal")
            {
                return m_pSvKey.get_pv_gr(0);
            }

            
            if (omName == "VortraegeContributionGroupKV")
            {
                return m_pSvKey.get_kv_gr(1);
            }

            if (omName == "VortraegeContributionGroupRV")
            {
                return m_pSvKey.get_rv_gr(1);
            }

            if (omName == "VortraegeContributionGroupAV")
            {
                return m_pSvKey.get_av_gr(1);
            }

            if (omName == "VortraegeContributionGroupPV")
            {
                return m_pSvKey.get_pv_gr(1);
            }

            return 0;
        }
        
        /// <summary>
        /// The four Kasse numbers and the person group come straight from the stored object. Before
        /// SetDataContainer these names throw NullReferenceException, while unknown names return 0.
        /// </summary>
        public override int Get_long(string omName)
        {
            // Vortraege
            if (omName == "VortraegeKasseKV")
            {
                return m_pVortraegeSv.StambDatVor.kvknz;
            }
            if (omName == "VortraegeKasseRV")
            {
                return m_pVortraegeSv.StambDatVor.rvknz;
            }
            if (omName == "VortraegeKasseAV")
            {
                return m_pVortraegeSv.StambDatVor.avknz;
            }
            if (omName == "VortraegeKassePV")
            {
                return m_pVortraegeSv.StambDatVor.pvknz;
            }
            if (omName == "VortraegePersonGroup")
            {
                return m_pVortraegeSv.personalgr_stambuch;
            }
            return 0;
        }
        
        public override string Get_StringPtr(string omName)
        {
            return "";
        }
        
        /// <summary>
        /// new DateTime() is DateTime.MinValue, the value every name gets here.
        /// </summary>
        public override System.DateTime Get_datetime(string omName)
        {
            return new System.DateTime();
        }
        
        public override void Get_ExactFloat(ref ExactFloat value, string omName)
        {
            value = new ExactFloat(0.0);
        }

        public override bool Get_bool(string omName)
        {
            return false;
        }

        /// <summary>
        /// These enum getters rely on Get_int, so an unknown name yields the enum value 0.
        /// </summary>
        public override AVKeyEnum Get_AVKeyEnum(string omName)
        {
            return (AVKeyEnum)Get_int(omName);
        }
        
        public override KVKeyEnum Get_KVKeyEnum(string omName)
        {
            return (KVKeyEnum)Get_int(omName);
        }

        public override PVKeyEnum Get_PVKeyEnum(string omName)
        {
            return (PVKeyEnum)Get_int(omName);
        }
        
        public override RVKeyEnum Get_RVKeyEnum(string omName)
        {
            return (RVKeyEnum)Get_int(omName);
        }

        public override int GetUniqueID()
        {
            return 0;
        }

        /// <summary>
        /// Disposes only the key this class created. The carry-over object is just released.
        /// </summary>
        private void Free()
        {
            if (m_pSvKey != null)
            {
                m_pSvKey.Dispose();
            }
            m_pSvKey = null;

            m_pVortraegeSv = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Free();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
