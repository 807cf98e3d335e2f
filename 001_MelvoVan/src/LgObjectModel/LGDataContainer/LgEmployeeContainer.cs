using System;
using LgProObjectModel;

namespace LgObjectModel.LGDataContainer
{
	using LODBSlib;

	/// <summary>
    /// Summary description for LgEmployeeContainer.
	/// </summary>
	partial class LgEmployeeContainer: ILgDataObject, IDisposable 
	{
        
        /// <summary>
        /// The field map is static and shared by every employee container.
        /// </summary>
        private static FieldMap _fieldMap;
        private static bool _fieldMapIsInitialized = false;
        private CLxRecordset _mPersRec = null;

        // svkeys are stored as part of the container
        private CSVkey _pSvKeyGleitzone = null;
        private CSVkey _pSvKey = null;
        private CSVkey _pSvKeyFlexiEigenkreis = null;
        private CSVkey _pSvKeyFlexiFremdkreis = null;

        /// <summary>
        /// Releases only the CSVkey objects. The recordset is not owned here and is left untouched.
        /// </summary>
        private void Free()
        {
            FreeSvKeys();
        }
		public override int GetUniqueID()
		{
			return (Get_long("MPersNr"));
		}

		/// <summary>
		/// Each Get_*Ptr below builds a new wrapper over this container when the name matches
		/// exactly, and returns null otherwise.
		/// </summary>
		public override EmployeeBaseInformation Get_EmployeeBaseInformationPtr(string omName)
		{
			if (omName == "BaseInformation")
				return (new EmployeeBaseInformation(this));
			return null;
		}

		public override EmployeeAddressInformation Get_EmployeeAddressInformationPtr(string omName)
		{
			if (omName == "AddressInformation")
				return (new EmployeeAddressInformation(this));
			return null;
		}

		public override EmployeeMiscellaneousInformation Get_EmployeeMiscellaneousInformationPtr(
			string omName)
		{
			if (omName == "MiscellaneousInformation")
				return (new EmployeeMiscellaneousInformation(this));
			return null;
		}

		public override EmployeeTaxInformation Get_EmployeeTaxInformationPtr(
			string omName)
		{
			if (omName == "TaxInformation")
				return (new EmployeeTaxInformation(this));
			return null;
		}

		public override EmployeeTaxCoreInformation Get_EmployeeTaxCoreInformationPtr(
			string omName)
		{
			if (omName == "TaxCoreInformation")
				return (new EmployeeTaxCoreInformation(this));
			return null;
		}

		public override EmployeeTaxMoreInformation Get_EmployeeTaxMoreInformationPtr(
			string omName)
		{
			if (omName == "TaxMoreInformation")
				return (new EmployeeTaxMoreInformation(this));
			return null;
		}

		public override EmployeeSocialInsuranceInformation Get_EmployeeSocialInsuranceInformationPtr(string omName)
		{
			// The expected name is "SocialInsurance", not "SocialInsuranceInformation". Callers
			// must use this exact string.
			if (omName == "SocialInsurance")
				return (new EmployeeSocialInsuranceInformation(this));
			return null;
		}

		public override EmployeeSocialInsuranceCoreInformation Get_EmployeeSocialInsuranceCoreInformationPtr(string omName)
		{
			if (omName == "SocialInsuranceCoreInformation")
				return (new EmployeeSocialInsuranceCoreInformation(this));
			return null;
		}



		public override EmployeeSocialInsuranceNotificationInformation Get_EmployeeSocialInsuranceNotificationInformationPtr(string omName)
		{
			if (omName == "SocialInsuranceNotificationInformation")
				return (new EmployeeSocialInsuranceNotificationInformation(this));
			return null;
		}


		public override EmployeeBankInformation Get_EmployeeBankInformationPtr(
			string omName)
		{
			if (omName == "BankInformation")
				return (new EmployeeBankInformation(this));
			return null;
		}

		public override EmployeeVacationInformation Get_EmployeeVacationInformationPtr(string omName)
		{
			if (omName == "VacationInformation")
				return (new EmployeeVacationInformation(this));
			return null;
		}

        public override EmployeeCompanyInformation Get_EmployeeCompanyInformationPtr(
            string omName)
        {
            if (omName == "CompanyInformation")
                return (new EmployeeCompanyInformation(this));
            return null;
        }

		public override EmployeeKorrFlagInformation Get_EmployeeKorrFlagInformationPtr(
			string omName)
		{
			if (omName == "KorrFlagInformation")
				return (new EmployeeKorrFlagInformation(this));
			return null;
		}

        public override EmployeeXKorrFlagInformation Get_EmployeeXKorrFlagInformationPtr(
            string omName)
        {
            if (omName == "XKorrFlagInformation")
                return (new EmployeeXKorrFlagInformation(this));
            return null;
        }

        public override EmployeeProfessionalAssociationInformation Get_ProfessionalAssociationInformationPtr(
            string omName)
        {
            if (omName == "ProfessionalAssociationInformation")
                return (new EmployeeProfessionalAssociationInformation(this));
            return null;
        }

		public override EmployeeWorkingtimeInformation Get_WorkingtimeInformationPtr(
			string omName)
		{
			if (omName == "WorkingtimeInformation")
				return (new EmployeeWorkingtimeInformation(this));
			return null;
		}

		public override SocialInsuranceNoType Get_SocialInsuranceNoType(string omName)
		{
			if (omName == "SocialInsuranceNo")
				return (new SocialInsuranceNoType(this));
			return null;
		}

		public override GenderEnum Get_GenderEnum(string omName)
		{
			// The raw value is cast without a range check, so unknown codes become undefined enum
			// values.
			return (GenderEnum) Get_int8 (omName);
		}

        public override DenominationEnum Get_DenominationEnum(string omName)
		{
			// The mask clears the sign bit, so negative values turn non-negative. For example,
			// 0x80000003 becomes 3 and -1 becomes 2147483647.
			return (DenominationEnum) (Get_long (omName) & 0x7fffffff);
		}

		public override TaxCategoryEnum Get_TaxCategoryEnum(string omName)
		{
			return (TaxCategoryEnum) Get_int8 (omName);
		}

		public override TaxTableEnum Get_TaxTableEnum(string omName)
		{
			return (TaxTableEnum) Get_int8 (omName);
        }

		public override PaymentTypeEnum Get_PaymentTypeEnum(string omName)
		{
			return (PaymentTypeEnum) Get_int8 (omName);
		}

		public override AVKeyEnum Get_AVKeyEnum(string omName)
		{
			return (AVKeyEnum) Get_int (omName);
		}

		public override KVKeyEnum Get_KVKeyEnum(string omName)
		{
			return (KVKeyEnum) Get_int (omName);
		}

		public override PVKeyEnum Get_PVKeyEnum (string omName)
		{
			return (PVKeyEnum) Get_int (omName);
		}

		public override RVKeyEnum Get_RVKeyEnum(string omName)
		{
			return (RVKeyEnum) Get_int  (omName);
		}

		public override GleitzoneArtEnum Get_GleitzoneArtEnum(string omName)
		{
			return (GleitzoneArtEnum) Get_int8 (omName);
		}

		public override SocialInsuranceCategoryEnum Get_SocialInsuranceCategoryEnum(string omName)
		{
			return (SocialInsuranceCategoryEnum) Get_int8 (omName);
		}

		public override SpecialStatusEnum Get_SpecialStatus(string omName)
		{
			return (SpecialStatusEnum) Get_int (omName);
		}

		public override ChamberEnum Get_Chamber(string omName)
		{
			return (ChamberEnum) Get_int (omName);
		}

        public override VortraegeEnum Get_VortraegeFirmaErfassen(string omName)
        {
            return (VortraegeEnum) Get_int8(omName);
        }

		/// <summary>
		/// Call once per record. The keys are rebuilt from the current values each time.
		/// </summary>
		public void SetRecordset(CLxRecordset mPersRec)
		{
			_mPersRec = mPersRec;

			// "interne" Keys in eigene freigeben
			FreeSvKeys();

		
			// SvKey's erzeugen
			short kpraz_checked = Get_int ("ContributionGroupInternalKeyHealthInsurance");
			short rpraz_checked = Get_int ("ContributionGroupInternalKeyPensionInsurance");
			short apraz_checked = Get_int ("ContributionGroupInternalKeyUnemploymentInsurance");
			short ppraz_checked = Get_int ("ContributionGroupInternalKeyCareInsurance");
            
			{
                int keraklv_checked = Get_long ("KPRAV_checked");
                // The Gleitzone key is built from one long, while _pSvKey is assembled from the
                // four group values below.
                _pSvKeyGleitzone = new CSVkey (keraklv_checked);

                _pSvKey = new CSVkey();
                // The casts to sbyte wrap outside -128..127. For example, 200 becomes -56.
                _pSvKey.kv_gr = (sbyte) kpraz_checked;
                _pSvKey.pv_gr = (sbyte) ppraz_checked;
                _pSvKey.rv_gr = (sbyte) rpraz_checked;
                _pSvKey.av_gr = (sbyte) apraz_checked;

				int FlexiKeyEigenkreis = Get_long ("FlexiKeyEigenkreis");
                _pSvKeyFlexiEigenkreis = new CSVkey (FlexiKeyEigenkreis);

                int FlexiKeyFremdkreis = Get_long ("FlexiKeyFremdkreis");
                _pSvKeyFlexiFremdkreis = new CSVkey (FlexiKeyFremdkreis);
            }


		}

		/// <summary>
		/// Each key is disposed and then set to null, so calling this again, or disposing after
		/// SetRecordset, does nothing twice.
		/// </summary>
		private void FreeSvKeys()
		{
			{
				if (_pSvKey != null) 
				{
					CSVkey pvKey = _pSvKey;
					pvKey.Dispose();
				}

				_pSvKey = null;
			}

			{
				if (_pSvKeyGleitzone != null) 
				{
					CSVkey pvKey = _pSvKeyGleitzone;
					pvKey.Dispose();
				}

				_pSvKeyGleitzone = null;
			}
			{
				if (_pSvKeyFlexiEigenkreis != null) 
				{
					CSVkey pvKey = _pSvKeyFlexiEigenkreis;
					pvKey.Dispose();
				}
				_pSvKeyFlexiEigenkreis = null;
			}

			{
				if (_pSvKeyFlexiFremdkreis != null) 
				{
					CSVkey pvKey = _pSvKeyFlexiFremdkreis;
					pvKey.Dispose();
				}

				_pSvKeyFlexiFremdkreis = null;
			}
		}

        /// <summary>
        /// Dispose(false) does nothing, so the keys are released only through Dispose(true) or
        /// SetRecordset.
        /// </summary>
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
