/*
 * Holds one employee's social-insurance figures for one payroll month, split into current-month
 * fields and matching Ez fields, and fills them from the employee's social-insurance, tax and
 * miscellaneous records. The constructor gives each readonly ExactFloat field its own instance.
 * Initialize writes into those instances with op_Assign, and Dispose releases them, so an instance
 * has to be disposed after use. Initialize(Employee) first copies raw getter values and then
 * derives the rest in a fixed order: it takes the kug parts out of the KV, RV and PV bases, adds
 * the maerz amounts to the Ez bases, and folds the Freiwillig shares and Zuschuss values into the
 * contributions. It then moves any KV, RV, AV or PV base above svBrutto, with a proportional part
 * of the contributions, into the Ez fields. The other Initialize sets only keys, Kassen and the
 * person group from carry-over data, and SetEzValuesFrom replaces the Ez keys and Kassen with
 * another month's current ones.
 */
using System;
namespace DatensatzberechnungNs
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Fields are never reset between calls, so any field a call does not write keeps the value it
	/// had before (zero, false or null on a fresh instance).
	/// </summary>
	public class EmployeeHealthInsuranceMonth : IDisposable
	{
		/// <summary>
		/// Each branch has an internal enum key, which the switches in Initialize test, and a short
		/// display key. Both keys are mirrored into the Ez fields.
		/// </summary>
		public KVKeyEnum kvKey;
		public short kvKeyDisplay;
		public RVKeyEnum rvKey;
		public short rvKeyDisplay;
		public AVKeyEnum avKey;
		public short avKeyDisplay;
		public PVKeyEnum pvKey;
		public short pvKeyDisplay;
		/// <summary>
		/// Read from GetU1 and GetU2 by Initialize(Employee), but always set to false by the
		/// carry-over Initialize.
		/// </summary>
		public bool u1Pflicht;
		public bool u2Pflicht;
		/// <summary>
		/// Drives two decisions in Initialize: payroll years from 2008 on take entgelt and
		/// entgeltEz from the InklSVFrei getters, and an exit date earlier than this clears
		/// employedThisMonth.
		/// </summary>
		public DateTime dateAbrech;
		public DateTime dateWritten;
		public DateTime anrechnungsMonatEz;
		public int betriebsStaetteId;
		public int bundesLandId;
		/// <summary>
		/// Filled from GetSurName, while lastName comes from GetLastName; employeeName puts
		/// lastName first.
		/// </summary>
		public string firstName;
		public string lastName;
		public string namePrefix;
		public string employeeName;
		public string personalNr;
		public int mitarbeiterId;
		public int personenGruppe;
		/// <summary>
		/// Starts true and is cleared only when a real exit date, one with a year after 1950, lies
		/// before dateAbrech.
		/// </summary>
		public bool employedThisMonth;
		public GleitzoneArtEnum gleitzonenArt;
		public bool gleitzoneKv;
		public bool gleitzoneRv;
		public bool gleitzoneAv;
		public bool gleitzonePv;
		public bool gleitzoneRvCalc;
		public bool pvZuschlag;
		public bool kvZuschlag0705;
		/// <summary>
		/// The references are readonly, but the values are not fixed: Initialize changes the
		/// contents of these instances through op_Assign and never replaces an instance.
		/// </summary>
		public readonly ExactFloat entgelt;
		public readonly ExactFloat entgeltEz;
		public readonly ExactFloat entgeltKug;
		/// <summary>
		/// Acts as the ceiling for kvBrutto, avBrutto and pvBrutto at the end of Initialize, and
		/// together with aufstockungRvBrutto for rvBrutto. Any part above it moves into the Ez
		/// fields.
		/// </summary>
		public readonly ExactFloat svBrutto;
		public readonly ExactFloat kvBrutto;
		public readonly ExactFloat rvBrutto;
		public readonly ExactFloat avBrutto;
		public readonly ExactFloat pvBrutto;
		public readonly ExactFloat umlageBrutto;
		public readonly ExactFloat sfnZuschlagSvPflichtBrutto;
		public readonly ExactFloat aagErstattung;
		public AagErstattungArt aagErstattungsArt;
		public int kvKasse;
		public int rvKasse;
		public int avKasse;
		public int pvKasse;
		public int umlageKasse;
		public string versorgungsKasseMitgliedsNr;
		public readonly ExactFloat kvAg;
		public readonly ExactFloat kvAn;
		public readonly ExactFloat rvAg;
		public readonly ExactFloat rvAn;
		public readonly ExactFloat avAg;
		public readonly ExactFloat avAn;
		public readonly ExactFloat pvAg;
		public readonly ExactFloat pvAn;
		public readonly ExactFloat u1;
		public readonly ExactFloat u2;
		public readonly ExactFloat pauschStAg;
		public readonly ExactFloat pauschStAn;
		public readonly ExactFloat kvZuschuss;
		public readonly ExactFloat rvZuschuss;
		public readonly ExactFloat pvZuschuss;
		/// <summary>
		/// Day counts are stored as short; Initialize narrows each ExactFloat result from ToLong
		/// into this type.
		/// </summary>
		public short kvTage;
		public short rvTage;
		/// <summary>
		/// Combined with rvTage into atzRvTage; it is not changed anywhere else.
		/// </summary>
		public short rvTageSumme;
		public short avTage;
		public short pvTage;
		public short umlageTage;
		public short kvTageMinijob;
		public short rvTageMinijob;
		public short umlageTageMinijob;
		public short nichtSvTage;
		/// <summary>
		/// Ez copies of the keys, Kassen, person group and branch id. Initialize(Employee) first
		/// sets them from this month's own values, and SetEzValuesFrom can later overwrite them
		/// with another month's values.
		/// </summary>
		public KVKeyEnum kvKeyEz;
		public short kvKeyDisplayEz;
		public RVKeyEnum rvKeyEz;
		public short rvKeyDisplayEz;
		public AVKeyEnum avKeyEz;
		public short avKeyDisplayEz;
		public PVKeyEnum pvKeyEz;
		public short pvKeyDisplayEz;
		public bool u1PflichtEz;
		public bool u2PflichtEz;
		/// <summary>
		/// Ez bases and contributions: the bases start from the EZ getters plus the matching maerz
		/// amounts, and the excess split at the end of Initialize adds to the contributions.
		/// </summary>
		public readonly ExactFloat svBruttoEz;
		public readonly ExactFloat kvBruttoEz;
		public readonly ExactFloat rvBruttoEz;
		public readonly ExactFloat avBruttoEz;
		public readonly ExactFloat pvBruttoEz;
		public readonly ExactFloat umlageBruttoEz;
		public int kvKasseEz;
		public int rvKasseEz;
		public int avKasseEz;
		public int pvKasseEz;
		public int umlageKasseEz;
		public int personenGruppeEz;
		public int betriebsStaetteIdEz;
		public readonly ExactFloat kvAgEz;
		public readonly ExactFloat kvAnEz;
		public readonly ExactFloat rvAgEz;
		public readonly ExactFloat rvAnEz;
		public readonly ExactFloat avAgEz;
		public readonly ExactFloat avAnEz;
		public readonly ExactFloat pvAgEz;
		public readonly ExactFloat pvAnEz;
		public readonly ExactFloat u1Ez;
		public readonly ExactFloat u2Ez;
		public short kvTageEz;
		public short rvTageEz;
		public short avTageEz;
		public short pvTageEz;
		public short umlageTageEz;
		/// <summary>
		/// kug amounts come from the getters. kugEntgelt is the larger of the two kug bases, and
		/// the other kug values are subtracted from the KV, RV and PV bases and employer shares.
		/// </summary>
		public readonly ExactFloat kugKurzarbeiterGeld;
		public readonly ExactFloat kugEntgelt;
		public readonly ExactFloat kugKvPvBrutto;
		public readonly ExactFloat kugRvBrutto;
		public readonly ExactFloat kugKvAg;
		public readonly ExactFloat kugRvAg;
		public readonly ExactFloat kugPvAg;
		/// <summary>
		/// aufstockungRvBrutto is kept out of the RV base and out of the RV excess test. A non-zero
		/// aufstockungRv reduces rvAn and skips the KV and RV Freiwillig handling.
		/// </summary>
		public readonly ExactFloat aufstockungRvBrutto;
		public readonly ExactFloat aufstockungRv;
		public readonly ExactFloat aufstockungRvEz;
		public readonly ExactFloat aufstockungRvOhne;
		public short aufstockungRvTage;
		/// <summary>
		/// Copied straight from the Altersteilzeit getters; only atzRvTage is derived, as
		/// rvTageSumme plus rvTage.
		/// </summary>
		public readonly ExactFloat atzRvAg;
		public readonly ExactFloat atzFiktiv;
		public readonly ExactFloat atzBemessGrund;
		public readonly ExactFloat atzBemessGrundSumme;
		public readonly ExactFloat atzRvAgEz;
		public readonly ExactFloat atzFiktivEz;
		public readonly ExactFloat atzBemessGrundEz;
		public readonly ExactFloat atzBemessGrundEzSumme;
		public short atzRvTage;
		/// <summary>
		/// stoerfall and the eight stoerfall contribution fields are read directly from getters and
		/// are not adjusted later in Initialize.
		/// </summary>
		public readonly ExactFloat stoerfall;
		public readonly ExactFloat stoerfallKvBrutto;
		public readonly ExactFloat stoerfallRvBrutto;
		public readonly ExactFloat stoerfallAvBrutto;
		public readonly ExactFloat stoerfallPvBrutto;
		public readonly ExactFloat stoerfallKvAg;
		public readonly ExactFloat stoerfallKvAn;
		public readonly ExactFloat stoerfallRvAg;
		public readonly ExactFloat stoerfallRvAn;
		public readonly ExactFloat stoerfallAvAg;
		public readonly ExactFloat stoerfallAvAn;
		public readonly ExactFloat stoerfallPvAg;
		public readonly ExactFloat stoerfallPvAn;
		/// <summary>
		/// Read from the EZMaerz getters, then added to the matching Ez bases. maerzBruttoEz is the
		/// sum of the KV, RV, AV and PV parts only, with no umlage part.
		/// </summary>
		public readonly ExactFloat maerzKvBruttoEz;
		public readonly ExactFloat maerzRvBruttoEz;
		public readonly ExactFloat maerzAvBruttoEz;
		public readonly ExactFloat maerzPvBruttoEz;
		public readonly ExactFloat maerzBruttoEz;
		public bool maerzKlausel;
		public readonly ExactFloat maerzUmlageBruttoEz;
		public bool maerzDarf;
		public bool maerzWill;
		/// <summary>
		/// The flexi status, key sets and flexiWertPflichtAbgang are copied as delivered; no
		/// calculation in this class reads them.
		/// </summary>
		public FlexiStatus flexiStatus;
		public KVKeyEnum flexiEigenkreisKvKey;
		public RVKeyEnum flexiEigenkreisRvKey;
		public AVKeyEnum flexiEigenkreisAvKey;
		public PVKeyEnum flexiEigenkreisPvKey;
		public KVKeyEnum flexiFremdkreisKvKey;
		public RVKeyEnum flexiFremdkreisRvKey;
		public AVKeyEnum flexiFremdkreisAvKey;
		public PVKeyEnum flexiFremdkreisPvKey;
		public readonly ExactFloat flexiWertPflichtAbgang;
		public readonly ExactFloat praktikantSvBrutto;
		public readonly ExactFloat praktikantRvAg;
		public readonly ExactFloat praktikantAvAg;
		/// <summary>
		/// Set from GetDateExit. The employment check reads the exit date again into a local rather
		/// than using this field.
		/// </summary>
		public DateTime dateExit;

		/// <summary>
		/// Allocates one ExactFloat for each readonly amount field. Initialize relies on these
		/// instances existing because it assigns into them, and Dispose later releases them.
		/// </summary>
		public EmployeeHealthInsuranceMonth()
		{
			entgelt = new ExactFloat();
			entgeltEz = new ExactFloat();
			entgeltKug = new ExactFloat();
			svBrutto = new ExactFloat();
			kvBrutto = new ExactFloat();
			rvBrutto = new ExactFloat();
			avBrutto = new ExactFloat();
			pvBrutto = new ExactFloat();
			umlageBrutto = new ExactFloat();
			sfnZuschlagSvPflichtBrutto = new ExactFloat();
			aagErstattung = new ExactFloat();
			kvAg = new ExactFloat();
			kvAn = new ExactFloat();
			rvAg = new ExactFloat();
			rvAn = new ExactFloat();
			avAg = new ExactFloat();
			avAn = new ExactFloat();
			pvAg = new ExactFloat();
			pvAn = new ExactFloat();
			u1 = new ExactFloat();
			u2 = new ExactFloat();
			pauschStAg = new ExactFloat();
			pauschStAn = new ExactFloat();
			kvZuschuss = new ExactFloat();
			rvZuschuss = new ExactFloat();
			pvZuschuss = new ExactFloat();
			svBruttoEz = new ExactFloat();
			kvBruttoEz = new ExactFloat();
			rvBruttoEz = new ExactFloat();
			avBruttoEz = new ExactFloat();
			pvBruttoEz = new ExactFloat();
			umlageBruttoEz = new ExactFloat();
			kvAgEz = new ExactFloat();
			kvAnEz = new ExactFloat();
			rvAgEz = new ExactFloat();
			rvAnEz = new ExactFloat();
			avAgEz = new ExactFloat();
			avAnEz = new ExactFloat();
			pvAgEz = new ExactFloat();
			pvAnEz = new ExactFloat();
			u1Ez = new ExactFloat();
			u2Ez = new ExactFloat();
			kugKurzarbeiterGeld = new ExactFloat();
			kugEntgelt = new ExactFloat();
			kugKvPvBrutto = new ExactFloat();
			kugRvBrutto = new ExactFloat();
			kugKvAg = new ExactFloat();
			kugRvAg = new ExactFloat();
			kugPvAg = new ExactFloat();
			aufstockungRvBrutto = new ExactFloat();
			aufstockungRv = new ExactFloat();
			aufstockungRvEz = new ExactFloat();
			aufstockungRvOhne = new ExactFloat();
			atzRvAg = new ExactFloat();
			atzFiktiv = new ExactFloat();
			atzBemessGrund = new ExactFloat();
			atzBemessGrundSumme = new ExactFloat();
			atzRvAgEz = new ExactFloat();
			atzFiktivEz = new ExactFloat();
			atzBemessGrundEz = new ExactFloat();
			atzBemessGrundEzSumme = new ExactFloat();
			stoerfall = new ExactFloat();
			stoerfallKvBrutto = new ExactFloat();
			stoerfallRvBrutto = new ExactFloat();
			stoerfallAvBrutto = new ExactFloat();
			stoerfallPvBrutto = new ExactFloat();
			stoerfallKvAg = new ExactFloat();
			stoerfallKvAn = new ExactFloat();
			stoerfallRvAg = new ExactFloat();
			stoerfallRvAn = new ExactFloat();
			stoerfallAvAg = new ExactFloat();
			stoerfallAvAn = new ExactFloat();
			stoerfallPvAg = new ExactFloat();
			stoerfallPvAn = new ExactFloat();
			maerzKvBruttoEz = new ExactFloat();
			maerzRvBruttoEz = new ExactFloat();
			maerzAvBruttoEz = new ExactFloat();
			maerzPvBruttoEz = new ExactFloat();
			maerzBruttoEz = new ExactFloat();
			maerzUmlageBruttoEz = new ExactFloat();
			flexiWertPflichtAbgang = new ExactFloat();
			praktikantSvBrutto = new ExactFloat();
			praktikantRvAg = new ExactFloat();
			praktikantAvAg = new ExactFloat();
		}
		/// <summary>
		/// Fills only the keys, display keys, the four Kassen and the person group from prior-year
		/// carry-over data. All amounts, day counts, umlageKasse and every Ez field keep their
		/// current values.
		/// </summary>
		public virtual void Initialize(EmployeeVortraegeVorjahrInformation vortraegeInformation)
		{
			kvKey = vortraegeInformation.GetContributionGroupKVInternal();
			kvKeyDisplay = vortraegeInformation.GetContributionGroupKVDisplay();
			rvKey = vortraegeInformation.GetContributionGroupRVInternal();
			rvKeyDisplay = vortraegeInformation.GetContributionGroupRVDisplay();
			avKey = vortraegeInformation.GetContributionGroupAVInternal();
			avKeyDisplay = vortraegeInformation.GetContributionGroupAVDisplay();
			pvKey = vortraegeInformation.GetContributionGroupPVInternal();
			pvKeyDisplay = vortraegeInformation.GetContributionGroupPVDisplay();
			kvKasse = vortraegeInformation.GetKVKasse();
			rvKasse = vortraegeInformation.GetRVKasse();
			avKasse = vortraegeInformation.GetAVKasse();
			pvKasse = vortraegeInformation.GetPVKasse();
			personenGruppe = vortraegeInformation.GetPersonGroup();
			// U1 and U2 are not taken from the carry-over data here; they are cleared, and the
			// branch id is fixed to 1.
			u1Pflicht = false;
			u2Pflicht = false;
			betriebsStaetteId = 1;
		}
		/// <summary>
		/// Raw values are copied first, and the derived steps that follow depend on that order. The
		/// kug subtraction has to run before the excess split so that the split works on the
		/// reduced bases. Zuschuss replacement has to run before the kug employer shares are
		/// subtracted.
		/// </summary>
		public virtual void Initialize(Employee employee)
		{
			// The four records are fetched once and reused for all getters below.
			EmployeeSocialInsuranceCoreInformation socialInsurance = employee.GetSocialInsurance().GetSocialInsuranceCoreInformation();
			EmployeeMiscellaneousInformation miscellaneous = employee.GetMiscellaneousInformation();
			EmployeeBaseInformation baseInformation = employee.GetBaseInformation();
			EmployeeTaxCoreInformation taxCore = employee.GetTaxInformation().GetTaxCoreInformation();
			ExactFloat value;

			kvKey = socialInsurance.GetContributionGroupInternalKeyHealthInsurance();
			kvKeyDisplay = socialInsurance.GetContributionGroupKeyHealthInsurance();
			rvKey = socialInsurance.GetContributionGroupInternalKeyPensionInsurance();
			rvKeyDisplay = socialInsurance.GetContributionGroupKeyPensionInsurance();
			avKey = socialInsurance.GetContributionGroupInternalKeyUnemploymentInsurance();
			avKeyDisplay = socialInsurance.GetContributionGroupKeyUnemploymentInsurance();
			pvKey = socialInsurance.GetContributionGroupInternalKeyCareInsurance();
			pvKeyDisplay = socialInsurance.GetContributionGroupKeyCareInsurance();
			u1Pflicht = socialInsurance.GetU1();
			u2Pflicht = socialInsurance.GetU2();

			dateAbrech = miscellaneous.GetDateAbrech();
			dateWritten = miscellaneous.GetDateWritten();
			dateExit = baseInformation.GetDateExit();
			anrechnungsMonatEz = miscellaneous.GetDateAnrechnung();
			betriebsStaetteId = baseInformation.GetBranchOfficeId();
			bundesLandId = baseInformation.GetBeschBundesland();
			firstName = baseInformation.GetSurName();
			lastName = baseInformation.GetLastName();
			namePrefix = baseInformation.GetNamePrefix();
			// Produces "lastName, firstName", and appends a space and namePrefix only when the
			// prefix is neither null nor empty. For example, last name L, first name F and prefix
			// P give "L, F P".
			employeeName = string.Concat(string.Concat(lastName, ", "), firstName);
			if (!string.IsNullOrEmpty(namePrefix))
			{
				employeeName = string.Concat(employeeName, string.Concat(" ", namePrefix));
			}
			personalNr = baseInformation.GetPersNr();
			mitarbeiterId = baseInformation.GetMitarbeiter();
			personenGruppe = socialInsurance.GetPersonGroup();

			DateTime exitDate = baseInformation.GetDateExit();
			employedThisMonth = true;
			// An exit date whose year is 1950 or earlier is not treated as an exit, so the flag
			// stays true. A later exit date earlier than dateAbrech marks the employee as not
			// employed this month.
			if (exitDate.Year > 1950 && exitDate < dateAbrech)
			{
				employedThisMonth = false;
			}

			gleitzonenArt = baseInformation.GetGleitzoneArt();
			gleitzoneKv = baseInformation.GetGleitzoneKV();
			gleitzoneRv = baseInformation.GetGleitzoneRV();
			gleitzoneAv = baseInformation.GetGleitzoneAV();
			gleitzonePv = baseInformation.GetGleitzonePV();
			gleitzoneRvCalc = baseInformation.GetCalcGleitzoneRV();
			pvZuschlag = socialInsurance.GetPVZuschlag();
			kvZuschlag0705 = socialInsurance.GetKVZuschlagAb7_05();

			// Every getter is handed a null reference and fills it. op_Assign then writes the
			// result into the field's own instance, and the using block disposes the temporary
			// afterwards.
			value = null;
			socialInsurance.GetOutSVBrutto(ref value);
			using (value) svBrutto.op_Assign(value);
			// From payroll year 2008 on, entgelt comes from the InklSVFrei getter. For earlier
			// years it simply takes the value of svBrutto.
			if (dateAbrech.Year >= 2008)
			{
				value = null;
				socialInsurance.GetOutSVBruttoInklSVFrei(ref value);
				using (value) entgelt.op_Assign(value);
			}
			else
			{
				entgelt.op_Assign(svBrutto);
			}
			value = null;
			socialInsurance.GetOutKVBrutto(ref value);
			using (value) kvBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVBrutto(ref value);
			using (value) rvBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutAVBrutto(ref value);
			using (value) avBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVBrutto(ref value);
			using (value) pvBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutUmlageBrutto(ref value);
			using (value) umlageBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutSfnZuschlagSvPflichtBrutto(ref value);
			using (value) sfnZuschlagSvPflichtBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutAagErstattung(ref value);
			using (value) aagErstattung.op_Assign(value);
			// Always set to U1 here, whatever the other inputs are.
			aagErstattungsArt = AagErstattungArt.U1;

			kvKasse = socialInsurance.GetKVNr();
			rvKasse = socialInsurance.GetRVNr();
			avKasse = socialInsurance.GetAVNr();
			pvKasse = socialInsurance.GetPVNr();
			umlageKasse = socialInsurance.GetU1U2Kasse();
			versorgungsKasseMitgliedsNr = socialInsurance.GetVersorgungsKasseMitgliedsNr();

			value = null;
			socialInsurance.GetOutKVAG(ref value);
			using (value) kvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutKVAN(ref value);
			using (value) kvAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAG(ref value);
			using (value) rvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAN(ref value);
			using (value) rvAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutAVAG(ref value);
			using (value) avAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutAVAN(ref value);
			using (value) avAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVAG(ref value);
			using (value) pvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVAN(ref value);
			using (value) pvAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutUmlageU1(ref value);
			using (value) u1.op_Assign(value);
			value = null;
			socialInsurance.GetOutUmlageU2(ref value);
			using (value) u2.op_Assign(value);
			value = null;
			taxCore.GetOutLStBKSAG(ref value);
			using (value) pauschStAg.op_Assign(value);
			value = null;
			taxCore.GetOutLStBKSAN(ref value);
			using (value) pauschStAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutKVZuschuss(ref value);
			using (value) kvZuschuss.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVZuschuss(ref value);
			using (value) rvZuschuss.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVZuschuss(ref value);
			using (value) pvZuschuss.op_Assign(value);

			// Day values arrive as ExactFloat and are narrowed to short through ToLong.
			value = null;
			socialInsurance.GetOutKVTage(ref value);
			using (value) kvTage = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutRVTage(ref value);
			using (value) rvTage = (short)value.ToLong();
			value = null;
			socialInsurance.GetSumRVTage(ref value);
			using (value) rvTageSumme = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutAVTage(ref value);
			using (value) avTage = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutPVTage(ref value);
			using (value) pvTage = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutUmlageTage(ref value);
			using (value) umlageTage = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutKVTageMinijob(ref value);
			using (value) kvTageMinijob = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutRVTageMinijob(ref value);
			using (value) rvTageMinijob = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutUmlageTageMinijob(ref value);
			using (value) umlageTageMinijob = (short)value.ToLong();
			// Unlike the other day counts, this one is returned directly as a short.
			nichtSvTage = socialInsurance.GetNichtSVTage();

			// The Ez keys, Kassen, person group and branch start equal to this month's values. A
			// later SetEzValuesFrom call replaces them.
			kvKeyEz = kvKey;
			kvKeyDisplayEz = kvKeyDisplay;
			rvKeyEz = rvKey;
			rvKeyDisplayEz = rvKeyDisplay;
			avKeyEz = avKey;
			avKeyDisplayEz = avKeyDisplay;
			pvKeyEz = pvKey;
			pvKeyDisplayEz = pvKeyDisplay;
			u1PflichtEz = u1Pflicht;
			u2PflichtEz = u2Pflicht;
			kvKasseEz = kvKasse;
			rvKasseEz = rvKasse;
			avKasseEz = avKasse;
			pvKasseEz = pvKasse;
			umlageKasseEz = umlageKasse;
			personenGruppeEz = personenGruppe;
			betriebsStaetteIdEz = betriebsStaetteId;

			value = null;
			socialInsurance.GetOutSVBruttoEZ(ref value);
			using (value) svBruttoEz.op_Assign(value);
			// The same 2008 rule as for entgelt: earlier years copy svBruttoEz into entgeltEz.
			if (dateAbrech.Year >= 2008)
			{
				value = null;
				socialInsurance.GetOutSVBruttoEZInklSVFrei(ref value);
				using (value) entgeltEz.op_Assign(value);
			}
			else
			{
				entgeltEz.op_Assign(svBruttoEz);
			}
			value = null;
			socialInsurance.GetOutKVBruttoEZ(ref value);
			using (value) kvBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVBruttoEZ(ref value);
			using (value) rvBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutAVBruttoEZ(ref value);
			using (value) avBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVBruttoEZ(ref value);
			using (value) pvBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutUmlageBruttoEZ(ref value);
			using (value) umlageBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutKVAGEZ(ref value);
			using (value) kvAgEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutKVANEZ(ref value);
			using (value) kvAnEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAGEZ(ref value);
			using (value) rvAgEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVANEZ(ref value);
			using (value) rvAnEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutAVAGEZ(ref value);
			using (value) avAgEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutAVANEZ(ref value);
			using (value) avAnEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVAGEZ(ref value);
			using (value) pvAgEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVANEZ(ref value);
			using (value) pvAnEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutUmlageU1EZ(ref value);
			using (value) u1Ez.op_Assign(value);
			value = null;
			socialInsurance.GetOutUmlageU2EZ(ref value);
			using (value) u2Ez.op_Assign(value);

			value = null;
			socialInsurance.GetOutKVTageEZ(ref value);
			using (value) kvTageEz = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutRVTageEZ(ref value);
			using (value) rvTageEz = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutAVTageEZ(ref value);
			using (value) avTageEz = (short)value.ToLong();
			value = null;
			socialInsurance.GetOutPVTageEZ(ref value);
			using (value) pvTageEz = (short)value.ToLong();
			// umlageTageEz takes rvTageEz only when u1Ez, u2Ez or umlageBruttoEz is non-zero;
			// otherwise it keeps its current value, which is 0 on a fresh instance.
			if (!u1Ez.IsZero() || !u2Ez.IsZero() || !umlageBruttoEz.IsZero())
			{
				umlageTageEz = rvTageEz;
			}

			value = null;
			miscellaneous.GetOutKurzarbeit(ref value);
			using (value) kugKurzarbeiterGeld.op_Assign(value);
			value = null;
			socialInsurance.GetOutKVPVBruttoKurz(ref value);
			using (value) kugKvPvBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVBruttoKurz(ref value);
			using (value) kugRvBrutto.op_Assign(value);
			// kugEntgelt becomes the larger of the two kug bases. For example, a KV/PV base of
			// 1200 and an RV base of 1500 give 1500.
			kugEntgelt.op_Assign(kugKvPvBrutto);
			if (kugEntgelt < kugRvBrutto)
			{
				kugEntgelt.op_Assign(kugRvBrutto);
			}
			value = null;
			socialInsurance.GetOutKVAGKurz(ref value);
			using (value) kugKvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAGKurz(ref value);
			using (value) kugRvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVAGKurz(ref value);
			using (value) kugPvAg.op_Assign(value);

			value = null;
			socialInsurance.GetOutRVBruttoAusAufstockung(ref value);
			using (value) aufstockungRvBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAusAufstockung(ref value);
			using (value) aufstockungRv.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAusAufstockungEZ(ref value);
			using (value) aufstockungRvEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAusAufstockungOhne(ref value);
			using (value) aufstockungRvOhne.op_Assign(value);
			// Starts equal to rvTage and is reduced by rvTageMinijob only in the kvKeyDisplayEz ==
			// 6 case further down.
			aufstockungRvTage = rvTage;

			value = null;
			socialInsurance.GetOutRVAGAltersteilzeit(ref value);
			using (value) atzRvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutAltersteilzeitFiktiv(ref value);
			using (value) atzFiktiv.op_Assign(value);
			value = null;
			socialInsurance.GetOutAltersteilzeitBemessGrund(ref value);
			using (value) atzBemessGrund.op_Assign(value);
			value = null;
			socialInsurance.GetSumAltersteilzeitBemessGrund(ref value);
			using (value) atzBemessGrundSumme.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVAGAltersteilzeitEZ(ref value);
			using (value) atzRvAgEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutAltersteilzeitFiktivEZ(ref value);
			using (value) atzFiktivEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutAltersteilzeitBemessGrundEZ(ref value);
			using (value) atzBemessGrundEz.op_Assign(value);
			value = null;
			socialInsurance.GetSumAltersteilzeitBemessGrundEZ(ref value);
			using (value) atzBemessGrundEzSumme.op_Assign(value);
			// For example, rvTageSumme 150 and rvTage 30 give atzRvTage 180.
			atzRvTage = (short)(rvTageSumme + rvTage);

			value = null;
			socialInsurance.GetOutStoerfall(ref value);
			using (value) stoerfall.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallKVAG(ref value);
			using (value) stoerfallKvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallKVAN(ref value);
			using (value) stoerfallKvAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallRVAG(ref value);
			using (value) stoerfallRvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallRVAN(ref value);
			using (value) stoerfallRvAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallAVAG(ref value);
			using (value) stoerfallAvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallAVAN(ref value);
			using (value) stoerfallAvAn.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallPVAG(ref value);
			using (value) stoerfallPvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutStoerfallPVAN(ref value);
			using (value) stoerfallPvAn.op_Assign(value);

			value = null;
			socialInsurance.GetOutKVBruttoEZMaerz(ref value);
			using (value) maerzKvBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutRVBruttoEZMaerz(ref value);
			using (value) maerzRvBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutAVBruttoEZMaerz(ref value);
			using (value) maerzAvBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutPVBruttoEZMaerz(ref value);
			using (value) maerzPvBruttoEz.op_Assign(value);
			value = null;
			socialInsurance.GetOutUmlageBruttoEZMaerz(ref value);
			using (value) maerzUmlageBruttoEz.op_Assign(value);

			// The four maerz bases are summed pairwise. Each intermediate ExactFloat is disposed
			// by its own using block once the next sum has been formed.
			ExactFloat kvRvSum = null;
			ExactFloat.op_Addition(ref kvRvSum, maerzKvBruttoEz, maerzRvBruttoEz);
			using (kvRvSum)
			{
				ExactFloat kvRvAvSum = null;
				ExactFloat.op_Addition(ref kvRvAvSum, kvRvSum, maerzAvBruttoEz);
				using (kvRvAvSum)
				{
					value = null;
					ExactFloat.op_Addition(ref value, kvRvAvSum, maerzPvBruttoEz);
					using (value) maerzBruttoEz.op_Assign(value);
				}
			}
			// The flag depends only on the summed maerz bases, so a non-zero maerzUmlageBruttoEz
			// alone leaves it false.
			maerzKlausel = !maerzBruttoEz.IsZero();
			maerzDarf = socialInsurance.GetDarfMaerzKlausel();
			maerzWill = socialInsurance.GetWillMaerzKlausel();

			flexiStatus = socialInsurance.GetFlexiStatus();
			flexiEigenkreisKvKey = socialInsurance.GetFlexiEigenkreisInternalKeyHealthInsurance();
			flexiEigenkreisRvKey = socialInsurance.GetFlexiEigenkreisInternalKeyPensionInsurance();
			flexiEigenkreisAvKey = socialInsurance.GetFlexiEigenkreisInternalKeyUnemploymentInsurance();
			flexiEigenkreisPvKey = socialInsurance.GetFlexiEigenkreisInternalKeyCareInsurance();
			flexiFremdkreisKvKey = socialInsurance.GetFlexiFremdkreisInternalKeyHealthInsurance();
			flexiFremdkreisRvKey = socialInsurance.GetFlexiFremdkreisInternalKeyPensionInsurance();
			flexiFremdkreisAvKey = socialInsurance.GetFlexiFremdkreisInternalKeyUnemploymentInsurance();
			flexiFremdkreisPvKey = socialInsurance.GetFlexiFremdkreisInternalKeyCareInsurance();
			value = null;
			socialInsurance.GetOutFlexiWertPflichtAbgang(ref value);
			using (value) flexiWertPflichtAbgang.op_Assign(value);

			value = null;
			socialInsurance.GetOutPraktikantSvBrutto(ref value);
			using (value) praktikantSvBrutto.op_Assign(value);
			value = null;
			socialInsurance.GetOutPraktikantRvAg(ref value);
			using (value) praktikantRvAg.op_Assign(value);
			value = null;
			socialInsurance.GetOutPraktikantAvAg(ref value);
			using (value) praktikantAvAg.op_Assign(value);

			// kug bases are subtracted only from non-zero bases, so a base of zero stays zero. For
			// example, kvBrutto 3000 and kugKvPvBrutto 800 give 2200. pvBrutto uses the same
			// kugKvPvBrutto, and avBrutto is not reduced.
			if (!kvBrutto.IsZero())
			{
				value = null;
				ExactFloat.op_Subtraction(ref value, kvBrutto, kugKvPvBrutto);
				using (value) kvBrutto.op_Assign(value);
			}
			if (!rvBrutto.IsZero())
			{
				value = null;
				ExactFloat.op_Subtraction(ref value, rvBrutto, kugRvBrutto);
				using (value) rvBrutto.op_Assign(value);
				// When gleitzoneRvCalc is set, aufstockungRvBrutto also leaves the RV base, on top
				// of the kug RV base.
				if (gleitzoneRvCalc)
				{
					value = null;
					ExactFloat.op_Subtraction(ref value, rvBrutto, aufstockungRvBrutto);
					using (value) rvBrutto.op_Assign(value);
				}
			}
			if (!pvBrutto.IsZero())
			{
				value = null;
				ExactFloat.op_Subtraction(ref value, pvBrutto, kugKvPvBrutto);
				using (value) pvBrutto.op_Assign(value);
			}

			// The maerz parts are added to the Ez bases here. This runs after maerzBruttoEz has
			// been summed from the unchanged maerz fields.
			value = null;
			ExactFloat.op_Addition(ref value, kvBruttoEz, maerzKvBruttoEz);
			using (value) kvBruttoEz.op_Assign(value);
			value = null;
			ExactFloat.op_Addition(ref value, rvBruttoEz, maerzRvBruttoEz);
			using (value) rvBruttoEz.op_Assign(value);
			value = null;
			ExactFloat.op_Addition(ref value, avBruttoEz, maerzAvBruttoEz);
			using (value) avBruttoEz.op_Assign(value);
			value = null;
			ExactFloat.op_Addition(ref value, pvBruttoEz, maerzPvBruttoEz);
			using (value) pvBruttoEz.op_Assign(value);
			value = null;
			ExactFloat.op_Addition(ref value, umlageBruttoEz, maerzUmlageBruttoEz);
			using (value) umlageBruttoEz.op_Assign(value);

			// When the Ez display KV key equals 6, the minijob days are taken out of kvTageEz,
			// rvTageEz, umlageTageEz and aufstockungRvTage; avTageEz and pvTageEz stay as read.
			// For example, rvTageEz 30 and rvTageMinijob 10 give 20.
			if (kvKeyDisplayEz == 6)
			{
				kvTageEz = (short)(kvTageEz - kvTageMinijob);
				rvTageEz = (short)(rvTageEz - rvTageMinijob);
				umlageTageEz = (short)(umlageTageEz - umlageTageMinijob);
				aufstockungRvTage = (short)(aufstockungRvTage - rvTageMinijob);
			}

			// A non-zero aufstockungRv only lowers rvAn. The KV and RV Freiwillig shares, and the
			// Zuschuss replacement of kvAg and rvAg, are then skipped, while the PV handling below
			// still runs.
			if (!aufstockungRv.IsZero())
			{
				value = null;
				ExactFloat.op_Subtraction(ref value, rvAn, aufstockungRv);
				using (value) rvAn.op_Assign(value);
			}
			else
			{
				ExactFloat kvFreiwilligAn = null;
				socialInsurance.GetFreiwilligKVAnteilAN(ref kvFreiwilligAn);
				using (kvFreiwilligAn)
				{
					// For the listed voluntary and private KV keys, kvAg becomes kvZuschuss and
					// kvAn becomes kvAn plus the Freiwillig share minus that new kvAg. For
					// example, kvAn 0, a share of 700 and a Zuschuss of 350 give kvAg 350 and kvAn
					// 350.
					switch (kvKey)
					{
						case KVKeyEnum.FreiwilligFirmenzahler:
						case KVKeyEnum.FreiwilligSelbstzahler:
						case KVKeyEnum.Privat:
						case KVKeyEnum.FreiwilligFirmenzahlerErmaessigt:
						case KVKeyEnum.FreiwilligSelbstzahlerErmaessigt:
						case KVKeyEnum.FreiwilligFirmenzahlerErhoeht:
						case KVKeyEnum.FreiwilligSelbstzahlerErhoeht:
						case KVKeyEnum.FreiwilligFirmenzahlerOhneKrankengeld:
						case KVKeyEnum.FreiwilligSelbstzahlerOhneKrankengeld:
						case KVKeyEnum.PrivatErmaessigt:
						case KVKeyEnum.PrivatErhoeht:
							{
								kvAg.op_Assign(kvZuschuss);
								ExactFloat withVoluntary = null;
								ExactFloat.op_Addition(ref withVoluntary, kvAn, kvFreiwilligAn);
								using (withVoluntary)
								{
									value = null;
									ExactFloat.op_Subtraction(ref value, withVoluntary, kvAg);
									using (value) kvAn.op_Assign(value);
								}
								break;
							}
						// Every other KV key keeps kvAg and simply adds the Freiwillig share to
						// kvAn.
						default:
							value = null;
							ExactFloat.op_Addition(ref value, kvAn, kvFreiwilligAn);
							using (value) kvAn.op_Assign(value);
							break;
					}

					ExactFloat rvFreiwilligAn = null;
					socialInsurance.GetFreiwilligRVAnteilAN(ref rvFreiwilligAn);
					using (rvFreiwilligAn)
					{
						// Only the two Versorgungswerk keys get the Zuschuss treatment: rvAg
						// becomes rvZuschuss, and rvAn becomes rvAn plus the share minus rvAg.
						// Other RV keys add the share to rvAn.
						if (rvKey == RVKeyEnum.BefreitVersorgungswerk || rvKey == RVKeyEnum.BefreitVersorgungswerkFreiwillig)
						{
							rvAg.op_Assign(rvZuschuss);
							ExactFloat withVoluntary = null;
							ExactFloat.op_Addition(ref withVoluntary, rvAn, rvFreiwilligAn);
							using (withVoluntary)
							{
								value = null;
								ExactFloat.op_Subtraction(ref value, withVoluntary, rvAg);
								using (value) rvAn.op_Assign(value);
							}
						}
						else
						{
							value = null;
							ExactFloat.op_Addition(ref value, rvAn, rvFreiwilligAn);
							using (value) rvAn.op_Assign(value);
						}
					}
				}
			}

			// The PV Freiwillig share is applied in both branches of the aufstockungRv test above.
			ExactFloat pvFreiwilligAn = null;
			socialInsurance.GetFreiwilligPVAnteilAN(ref pvFreiwilligAn);
			using (pvFreiwilligAn)
			{
				// Works like the KV switch: for the listed PV keys, pvAg becomes pvZuschuss and
				// the share net of it lands in pvAn, while the default case only adds the share.
				switch (pvKey)
				{
					case PVKeyEnum.Freiwillig:
					case PVKeyEnum.FreiwilligFirmenzahler:
					case PVKeyEnum.FreiwilligSelbstzahler:
					case PVKeyEnum.Privat:
					case PVKeyEnum.PrivatZuschlag:
					case PVKeyEnum.FreiwilligKinderlos:
					case PVKeyEnum.FreiwilligFirmenzahlerKinderlos:
					case PVKeyEnum.FreiwilligSelbstzahlerKinderlos:
						{
							pvAg.op_Assign(pvZuschuss);
							ExactFloat withVoluntary = null;
							ExactFloat.op_Addition(ref withVoluntary, pvAn, pvFreiwilligAn);
							using (withVoluntary)
							{
								value = null;
								ExactFloat.op_Subtraction(ref value, withVoluntary, pvAg);
								using (value) pvAn.op_Assign(value);
							}
							break;
						}
					default:
						value = null;
						ExactFloat.op_Addition(ref value, pvAn, pvFreiwilligAn);
						using (value) pvAn.op_Assign(value);
						break;
				}

				// The kug employer shares come off after any Zuschuss replacement, so they also
				// reduce a kvAg or pvAg taken from a Zuschuss. AV has no kug employer share.
				value = null;
				ExactFloat.op_Subtraction(ref value, kvAg, kugKvAg);
				using (value) kvAg.op_Assign(value);
				value = null;
				ExactFloat.op_Subtraction(ref value, rvAg, kugRvAg);
				using (value) rvAg.op_Assign(value);
				value = null;
				ExactFloat.op_Subtraction(ref value, pvAg, kugPvAg);
				using (value) pvAg.op_Assign(value);

				// A KV base above svBrutto is capped. Each contribution moves the share excess
				// divided by kvBrutto into Ez. For example, kvBrutto 5000, svBrutto 4000 and kvAg
				// 400 give an excess of 1000, so 400*1000/5000 = 80 leaves kvAg, leaving 320, and
				// goes to kvAgEz.
				if (kvBrutto > svBrutto)
				{
					ExactFloat excess = null;
					ExactFloat.op_Subtraction(ref excess, kvBrutto, svBrutto);
					using (excess)
					{
						ExactFloat product = null, agShare = null, anShare = null;
						ExactFloat.op_Multiply(ref product, kvAg, excess);
						using (product) ExactFloat.op_Division(ref agShare, product, kvBrutto);
						using (agShare)
						{
							product = null;
							ExactFloat.op_Multiply(ref product, kvAn, excess);
							using (product) ExactFloat.op_Division(ref anShare, product, kvBrutto);
							using (anShare)
							{
								value = null;
								ExactFloat.op_Subtraction(ref value, kvAg, agShare);
								using (value) kvAg.op_Assign(value);
								value = null;
								ExactFloat.op_Subtraction(ref value, kvAn, anShare);
								using (value) kvAn.op_Assign(value);
								kvBrutto.op_Assign(svBrutto);
								// kvBruttoEz is set to the excess, which replaces the
								// maerz-adjusted value, while kvAgEz and kvAnEz are increased
								// rather than replaced.
								kvBruttoEz.op_Assign(excess);
								value = null;
								ExactFloat.op_Addition(ref value, kvAgEz, agShare);
								using (value) kvAgEz.op_Assign(value);
								value = null;
								ExactFloat.op_Addition(ref value, kvAnEz, anShare);
								using (value) kvAnEz.op_Assign(value);
							}
						}
					}
				}

				bool rvExceedsSv;
				ExactFloat svMitAufstockung = null;
				ExactFloat.op_Addition(ref svMitAufstockung, svBrutto, aufstockungRvBrutto);
				// The pension check compares against svBrutto plus the partial-retirement top-up
				// base, so the top-up amount never counts as excess. The excess and the
				// proportional shares below also leave the top-up out. For example, with rvBrutto
				// 5000, svBrutto 4000 and aufstockungRvBrutto 300, the excess is 700 and the share
				// base is 4700. An rvAg of 470 then moves 470*700/4700 = 70 into rvAgEz.
				using (svMitAufstockung) rvExceedsSv = rvBrutto > svMitAufstockung;
				if (rvExceedsSv)
				{
					ExactFloat difference = null, excess = null;
					ExactFloat.op_Subtraction(ref difference, rvBrutto, svBrutto);
					using (difference) ExactFloat.op_Subtraction(ref excess, difference, aufstockungRvBrutto);
					using (excess)
					{
						ExactFloat rvOhneAufstockung = null, product = null, agShare = null, anShare = null;
						// The base for the RV shares is rvBrutto without the aufstockung base. It
						// is built a second time for rvAn because the first instance is disposed
						// when its using block ends.
						ExactFloat.op_Subtraction(ref rvOhneAufstockung, rvBrutto, aufstockungRvBrutto);
						using (rvOhneAufstockung)
						{
							ExactFloat.op_Multiply(ref product, rvAg, excess);
							using (product) ExactFloat.op_Division(ref agShare, product, rvOhneAufstockung);
						}
						using (agShare)
						{
							rvOhneAufstockung = null;
							ExactFloat.op_Subtraction(ref rvOhneAufstockung, rvBrutto, aufstockungRvBrutto);
							using (rvOhneAufstockung)
							{
								product = null;
								ExactFloat.op_Multiply(ref product, rvAn, excess);
								using (product) ExactFloat.op_Division(ref anShare, product, rvOhneAufstockung);
							}
							using (anShare)
							{
								value = null;
								ExactFloat.op_Subtraction(ref value, rvAg, agShare);
								using (value) rvAg.op_Assign(value);
								value = null;
								ExactFloat.op_Subtraction(ref value, rvAn, anShare);
								using (value) rvAn.op_Assign(value);
								// rvBrutto is capped at svBrutto itself; the top-up stays outside
								// it, as in the test above.
								rvBrutto.op_Assign(svBrutto);
								// As with KV, rvBruttoEz takes the excess, which already leaves
								// out aufstockungRvBrutto, instead of being increased by it.
								rvBruttoEz.op_Assign(excess);
								value = null;
								ExactFloat.op_Addition(ref value, rvAgEz, agShare);
								using (value) rvAgEz.op_Assign(value);
								value = null;
								ExactFloat.op_Addition(ref value, rvAnEz, anShare);
								using (value) rvAnEz.op_Assign(value);
							}
						}
					}
				}

				// The same split as for KV, applied to the AV base. The AV base has had no kug
				// amount removed, so it enters the test as read.
				if (avBrutto > svBrutto)
				{
					ExactFloat excess = null;
					ExactFloat.op_Subtraction(ref excess, avBrutto, svBrutto);
					using (excess)
					{
						ExactFloat product = null, agShare = null, anShare = null;
						ExactFloat.op_Multiply(ref product, avAg, excess);
						using (product) ExactFloat.op_Division(ref agShare, product, avBrutto);
						using (agShare)
						{
							product = null;
							ExactFloat.op_Multiply(ref product, avAn, excess);
							using (product) ExactFloat.op_Division(ref anShare, product, avBrutto);
							using (anShare)
							{
								value = null;
								ExactFloat.op_Subtraction(ref value, avAg, agShare);
								using (value) avAg.op_Assign(value);
								value = null;
								ExactFloat.op_Subtraction(ref value, avAn, anShare);
								using (value) avAn.op_Assign(value);
								avBrutto.op_Assign(svBrutto);
								avBruttoEz.op_Assign(excess);
								value = null;
								ExactFloat.op_Addition(ref value, avAgEz, agShare);
								using (value) avAgEz.op_Assign(value);
								value = null;
								ExactFloat.op_Addition(ref value, avAnEz, anShare);
								using (value) avAnEz.op_Assign(value);
							}
						}
					}
				}

				// The same split applied to the PV base after its kug reduction. For example,
				// pvBrutto 4400, svBrutto 4000 and pvAn 88 move 88*400/4400 = 8 into pvAnEz.
				if (pvBrutto > svBrutto)
				{
					ExactFloat excess = null;
					ExactFloat.op_Subtraction(ref excess, pvBrutto, svBrutto);
					using (excess)
					{
						ExactFloat product = null, agShare = null, anShare = null;
						ExactFloat.op_Multiply(ref product, pvAg, excess);
						using (product) ExactFloat.op_Division(ref agShare, product, pvBrutto);
						using (agShare)
						{
							product = null;
							ExactFloat.op_Multiply(ref product, pvAn, excess);
							using (product) ExactFloat.op_Division(ref anShare, product, pvBrutto);
							using (anShare)
							{
								value = null;
								ExactFloat.op_Subtraction(ref value, pvAg, agShare);
								using (value) pvAg.op_Assign(value);
								value = null;
								ExactFloat.op_Subtraction(ref value, pvAn, anShare);
								using (value) pvAn.op_Assign(value);
								pvBrutto.op_Assign(svBrutto);
								pvBruttoEz.op_Assign(excess);
								value = null;
								ExactFloat.op_Addition(ref value, pvAgEz, agShare);
								using (value) pvAgEz.op_Assign(value);
								value = null;
								ExactFloat.op_Addition(ref value, pvAnEz, anShare);
								using (value) pvAnEz.op_Assign(value);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Overwrites the Ez keys, Kassen, person group and branch id with the other month's
		/// current-month values. Ez amounts and days are not touched. Calling it before
		/// Initialize(Employee) has no lasting effect, because Initialize resets these fields from
		/// the instance's own values.
		/// </summary>
		public virtual void SetEzValuesFrom(EmployeeHealthInsuranceMonth other)
		{
			kvKeyEz = other.kvKey;
			kvKeyDisplayEz = other.kvKeyDisplay;
			rvKeyEz = other.rvKey;
			rvKeyDisplayEz = other.rvKeyDisplay;
			avKeyEz = other.avKey;
			avKeyDisplayEz = other.avKeyDisplay;
			pvKeyEz = other.pvKey;
			pvKeyDisplayEz = other.pvKeyDisplay;
			u1PflichtEz = other.u1Pflicht;
			u2PflichtEz = other.u2Pflicht;
			kvKasseEz = other.kvKasse;
			rvKasseEz = other.rvKasse;
			avKasseEz = other.avKasse;
			pvKasseEz = other.pvKasse;
			umlageKasseEz = other.umlageKasse;
			personenGruppeEz = other.personenGruppe;
			betriebsStaetteIdEz = other.betriebsStaetteId;
		}
		/// <summary>
		/// With disposing true, it disposes each ExactFloat the constructor created, in reverse
		/// order of creation. With false it does nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ExactFloat[] values = new ExactFloat[]
				{
					praktikantAvAg, praktikantRvAg, praktikantSvBrutto, flexiWertPflichtAbgang,
					maerzUmlageBruttoEz, maerzBruttoEz, maerzPvBruttoEz, maerzAvBruttoEz, maerzRvBruttoEz, maerzKvBruttoEz,
					stoerfallPvAn, stoerfallPvAg, stoerfallAvAn, stoerfallAvAg, stoerfallRvAn, stoerfallRvAg, stoerfallKvAn, stoerfallKvAg,
					stoerfallPvBrutto, stoerfallAvBrutto, stoerfallRvBrutto, stoerfallKvBrutto, stoerfall,
					atzBemessGrundEzSumme, atzBemessGrundEz, atzFiktivEz, atzRvAgEz, atzBemessGrundSumme, atzBemessGrund, atzFiktiv, atzRvAg,
					aufstockungRvOhne, aufstockungRvEz, aufstockungRv, aufstockungRvBrutto,
					kugPvAg, kugRvAg, kugKvAg, kugRvBrutto, kugKvPvBrutto, kugEntgelt, kugKurzarbeiterGeld,
					u2Ez, u1Ez, pvAnEz, pvAgEz, avAnEz, avAgEz, rvAnEz, rvAgEz, kvAnEz, kvAgEz,
					umlageBruttoEz, pvBruttoEz, avBruttoEz, rvBruttoEz, kvBruttoEz, svBruttoEz,
					pvZuschuss, rvZuschuss, kvZuschuss, pauschStAn, pauschStAg,
					u2, u1, pvAn, pvAg, avAn, avAg, rvAn, rvAg, kvAn, kvAg,
					aagErstattung, sfnZuschlagSvPflichtBrutto, umlageBrutto, pvBrutto, avBrutto, rvBrutto, kvBrutto, svBrutto,
					entgeltKug, entgeltEz, entgelt
				};
				// A failing Dispose does not stop the loop. The exception last caught is rethrown
				// after every instance has been tried.
				Exception error = null;
				foreach (ExactFloat value in values)
				{
					try
					{
						value.Dispose();
					}
					catch (Exception ex)
					{
						error = ex;
					}
				}
				if (error != null)
				{
					throw error;
				}
			}
		}
		/// <summary>
		/// Runs the full release and then tells the garbage collector not to run a finalizer for
		/// this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
