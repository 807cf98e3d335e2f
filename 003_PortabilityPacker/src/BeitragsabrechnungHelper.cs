/*
 * Collects the logic shared by the contribution statement reports. It builds the renderers and the
 * branch office factory over providers of one year, loads employee versions by settlement month
 * and written date, fills an EmployeeHealthInsuranceMonth with current and EZ values, and decides
 * whether a record is rendered. ReportDate and FirstMonthDate must be set before any lookup:
 * GetEmployee drops every settlement month before FirstMonthDate, and GetEmployeeValues and
 * ResolveFusions compare against ReportDate. CreateBranchOfficeFactory fills the fusion map
 * through InitFusions, and every later GetEmployeeValues call maps the funds of its result through
 * that map.
 */
using LgStdObjectModel;
using System;
using System.Collections.Generic;
using DatensatzberechnungNs;

public partial class BeitragsabrechnungHelper : IDisposable
{
	/// <summary>
	/// Stays DateTime.MinValue until ReportDate is set. GetEmployeeValues compares the EZ month
	/// with it exactly, and ResolveFusions uses it as the fusion date.
	/// </summary>
	private DateTime _dateReport;
	/// <summary>
	/// Lower bound for settlement months: GetEmployee returns null for any earlier month. The
	/// reports set it to January 1 of a year.
	/// </summary>
	private DateTime _dateFirstMonth;
	/// <summary>
	/// Maps an old fund number to its successor and last valid day. InitFusions fills it and it is
	/// never cleared, so entries from earlier calls stay unless a later call overwrites them.
	/// </summary>
	private readonly Dictionary<int, HealthInsuranceFusion> _fusionMap = new Dictionary<int, HealthInsuranceFusion>();

	public DateTime ReportDate
	{
		get { return _dateReport; }
		set { _dateReport = value; }
	}

	public DateTime FirstMonthDate
	{
		get { return _dateFirstMonth; }
		set { _dateFirstMonth = value; }
	}

	/// <summary>
	/// Builds the employee renderer over the providers of the report year;
	/// healthInsuranceRenderer keeps the fund totals.
	/// </summary>
	public EmployeeBeitragsabrechnungXmlRenderer CreateEmployeeRenderer(ILgDPFactory factory, List<int> listHI, DateTime dateReport, out HealthInsuranceXmlRenderer healthInsuranceRenderer)
	{
		// Set by CreateBranchOfficeFactory; it is -1 when no fund is marked as Bundesknappschaft.
		int knappschaftId;
		BranchOfficeFactory branchOfficeFactory = CreateBranchOfficeFactory(factory, (short)dateReport.Year, out knappschaftId);
		// The same instance is passed to the employee renderer and returned through the out
		// parameter.
		healthInsuranceRenderer = new HealthInsuranceXmlRenderer(branchOfficeFactory);
		return new EmployeeBeitragsabrechnungXmlRenderer(EmployeeBAXmlRendererMode.Normal, false, listHI, dateReport, knappschaftId,
			new BranchOfficeXmlRenderer(branchOfficeFactory), healthInsuranceRenderer, (LgEmployeeWageTypeProvider)factory.CreateProvider("EmployeeWageType", (short)dateReport.Year));
	}

	/// <summary>
	/// Reads the fusions and the Bundesknappschaft from the funds and gives the branch office
	/// factory over the providers of that year.
	/// </summary>
	public BranchOfficeFactory CreateBranchOfficeFactory(ILgDPFactory factory, short year, out int knappschaftId)
	{
		// This one provider is read twice by InitFusions and once more by FindBundesknappschaftId.
		// Each of them calls EnumerateHealthInsuranceHistory before it reads.
		LgHealthInsuranceProvider healthInsuranceProvider = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", year);
		InitFusions(healthInsuranceProvider);
		knappschaftId = FindBundesknappschaftId(healthInsuranceProvider);
		return new BranchOfficeFactory(
			(LgCompanyProvider)factory.CreateProvider("Company", year),
			(LgBranchOfficeProvider)factory.CreateProvider("BranchOffice", year),
			(LgBuLaProvider)factory.CreateProvider("BuLa", year),
			(LgBranchOfficeHealthInsuranceProvider)factory.CreateProvider("BranchOfficeHealthInsurance", year),
			healthInsuranceProvider,
			(LgHealthInsuranceContributionRateProvider)factory.CreateProvider("HealthInsuranceContributionRate", year),
			(LgBranchOfficeHealthInsuranceRefundProvider)factory.CreateProvider("BranchOfficeHealthInsuranceRefund", year));
	}

	/// <summary>
	/// Walks the fund history and returns the fund number of the first entry marked as
	/// Bundesknappschaft. It returns -1 when the history is empty or has no such entry. The loop
	/// ends as soon as a number is set or after the last entry; a fund number of -1 itself would
	/// keep it searching.
	/// </summary>
	public int FindBundesknappschaftId(LgHealthInsuranceProvider healthInsuranceProvider)
	{
		healthInsuranceProvider.EnumerateHealthInsuranceHistory();

		int kKkNr = -1;
		if (healthInsuranceProvider.HasMoreData())
		{
			while (kKkNr == -1)
			{
				HealthInsurance healthInsurance = (HealthInsurance)healthInsuranceProvider.Current();
				if (healthInsurance.GetBaseInformation().IsBundesknappschaft())
				{
					kKkNr = healthInsurance.GetBaseInformation().GetKasseNr();
				}

				healthInsuranceProvider.Next();

				if (!healthInsuranceProvider.HasMoreData())
				{
					break;
				}
			}
		}

		return kKkNr;
	}

	/// <summary>
	/// Turns a month slot into the first day of that month. Slots 1 to 12 lie in the year of
	/// originalDate and slots 13 to 24 in the year before; for example, originalDate 2024-05-01 and
	/// slot 15 give 2023-03-01. Any other slot returns originalDate unchanged, time included. The
	/// ref parameter is only read.
	/// </summary>
	public DateTime AssembleDateTime(ref DateTime originalDate, int monthOffset)
	{
		DateTime result = originalDate;
		int originalYear = originalDate.Year;

		if (monthOffset >= 1 && monthOffset <= 12)
		{
			// Das Datum liegt im laufenden Jahr.
			DateTime newDate = new DateTime(originalYear, monthOffset, 1, 0, 0, 0);
			result = newDate;
		}
		else if (monthOffset >= 13 && monthOffset <= 24)
		{
			// Das Datum liegt im Vorjahr.
			DateTime newDate = new DateTime(originalYear - 1, monthOffset - 12, 1, 0, 0, 0);
			result = newDate;
		}
		// else: Das Datum liegt nicht im beigefügten Min-/Max-Bereich.

		return result;
	}

	/// <summary>
	/// Returns null for a null employee. Otherwise it fills the values from the employee, and when
	/// the EZ month is set and differs from ReportDate, it replaces the EZ values with those of the
	/// version found for that EZ month. Finally it maps all fund numbers through the fusion chain.
	/// </summary>
	public EmployeeHealthInsuranceMonth GetEmployeeValues(
		Employee employee,
		LgEmployeeProvider employeeProvider,
		FusionMode fusionMode)
	{
		if (null == employee)
		{
			return null;
		}

		var employeeHealthInsuranceMonth = new EmployeeHealthInsuranceMonth();
		employeeHealthInsuranceMonth.Initialize(employee);

		int employeeId = employeeHealthInsuranceMonth.mitarbeiterId;
		DateTime dateEz = employeeHealthInsuranceMonth.anrechnungsMonatEz;
		// EZ months on or before 1900-01-01 count as unset.
		var dateNull = new DateTime(1900, 1, 1, 0, 0, 0);
		if (dateEz > dateNull && dateEz != _dateReport)
		{
			EmployeeHealthInsuranceMonth employeeValuesEz = null;

			// The EZ month lies in a year before FirstMonthDate. In that case the previous-year
			// carryover values of a version are used, and only when the flag of that month has bit
			// 8 set.
			if (dateEz < _dateFirstMonth)
			{
				EmployeeXKorrFlagInformation xkorrInformation = employee.GetXKorrFlagInformation();

				int korrMonth = dateEz.Month;
				// This is the slot of the EZ month counted from ReportDate's year: report year
				// 2024 and EZ 2023-11 give 11 + 12 = 23. Months more than a year back fall outside
				// 1..24 and are skipped.
				korrMonth += (_dateReport.Year - dateEz.Year) * 12;

				if (korrMonth >= 1 && korrMonth <= 24 && (xkorrInformation.GetXKorrFlag(korrMonth) & 8) > 0)
				{
					// A written date 100 years back finds the version stored under such a date. If
					// there is none, the lookup falls back to searching back from the report date.
					DateTime dateNullClone = _dateReport.AddYears(-100);
					// The settlement month is FirstMonthDate rather than the EZ month, so the
					// lookup passes GetEmployee's lower bound.
					Employee employeeEzCurrent = GetEmployee(employeeHealthInsuranceMonth.mitarbeiterId, _dateFirstMonth, dateNullClone, employeeProvider);
					if (null == employeeEzCurrent)
					{
						// Tries written dates from ReportDate backwards month by month, down to
						// FirstMonthDate.
						employeeEzCurrent = GetEmployeeLookBackWritten(employeeHealthInsuranceMonth.mitarbeiterId, _dateFirstMonth, _dateReport, employeeProvider);
					}

					if (null != employeeEzCurrent)
					{
						employeeValuesEz = new EmployeeHealthInsuranceMonth();
						employeeValuesEz.Initialize(employeeEzCurrent.GetEmployeeVortraegeVorjahrInformation());
					}
				}
			}
			else
			{
				// The EZ month lies within the reporting year. Written dates are searched from
				// ReportDate backwards, stopping at the EZ month. For example, report 2024-05-01
				// and EZ 2024-02-01 try written May, April, March and February, and the first
				// version found is kept.
				Employee employeeEz = null;
				DateTime dateEzCurrent = _dateReport;
				DateTime dateEzRenderer = employeeHealthInsuranceMonth.anrechnungsMonatEz;
				while (null == employeeEz)
				{
					// An EZ month after ReportDate ends the search without any lookup.
					if (dateEzCurrent < dateEzRenderer)
					{
						break;
					}

					employeeEz = GetEmployee(employeeId, dateEzRenderer, dateEzCurrent, employeeProvider);
					if (null != employeeEz)
					{
						break;
					}

					dateEzCurrent = dateEzCurrent.AddMonths(-1);
				}

				if (null != employeeEz)
				{
					employeeValuesEz = new EmployeeHealthInsuranceMonth();
					employeeValuesEz.Initialize(employeeEz);
				}
			}

			// When no version was found, the EZ values read from the employee itself stay.
			if (null != employeeValuesEz)
			{
				employeeHealthInsuranceMonth.SetEzValuesFrom(employeeValuesEz);
			}
		}

		// Runs in every case, so current and EZ fund numbers reach the caller already mapped to
		// successors.
		ResolveFusions(employeeHealthInsuranceMonth, fusionMode);

		return employeeHealthInsuranceMonth;
	}

	/// <summary>
	/// Returns null for a settlement month before FirstMonthDate without asking the provider.
	/// Otherwise it returns the provider's version for that settlement month and written date.
	/// </summary>
	public Employee GetEmployee(int employeeId, DateTime dateAbrech, DateTime dateWritten, LgEmployeeProvider employeeProvider)
	{
		if (dateAbrech < _dateFirstMonth)
		{
			return null;
		}

		return (Employee)employeeProvider.GetByDate(employeeId, dateAbrech, dateWritten);
	}

	/// <summary>
	/// Tries written dates from dateWritten backwards in one-month steps until a version is found
	/// or the written date falls below dateAbrech. It then returns null, and it also returns null
	/// at once when dateWritten already lies before dateAbrech. Unlike GetEmployee, it does not
	/// check FirstMonthDate.
	/// </summary>
	public Employee GetEmployeeLookBackWritten(int employeeId, DateTime dateAbrech, DateTime dateWritten, LgEmployeeProvider employeeProvider)
	{
		DateTime codClone = dateWritten;
		Employee employee = null;
		while (null == employee)
		{
			if (codClone < dateAbrech)
			{
				break;
			}

			employee = (Employee)employeeProvider.GetByDate(employeeId, dateAbrech, codClone);

			if (null != employee)
			{
				break;
			}

			codClone = codClone.AddMonths(-1);
		}

		return employee;
	}

	/// <summary>
	/// Any non-zero amount renders the record. Without amounts, an employee employed this month is
	/// still rendered unless the person group is negative or both names are empty; an employee not
	/// employed this month is not rendered. employeeValues is dereferenced without a null check.
	/// </summary>
	public bool MustRenderEmployee(EmployeeHealthInsuranceMonth employeeValues)
	{
		bool result = true;
		bool hasAmounts =
			!employeeValues.kvAn.IsZero() ||
			!employeeValues.kvAg.IsZero() ||
			!employeeValues.rvAn.IsZero() ||
			!employeeValues.rvAg.IsZero() ||
			!employeeValues.avAn.IsZero() ||
			!employeeValues.avAg.IsZero() ||
			!employeeValues.pvAn.IsZero() ||
			!employeeValues.pvAg.IsZero() ||
			!employeeValues.u1.IsZero() ||
			!employeeValues.u2.IsZero() ||
			!employeeValues.aagErstattung.IsZero() ||
			!employeeValues.entgelt.IsZero() ||
			!employeeValues.pauschStAg.IsZero() ||
			!employeeValues.pauschStAn.IsZero() ||
			!employeeValues.entgeltEz.IsZero() ||
			!employeeValues.kugEntgelt.IsZero() ||
			!employeeValues.atzFiktiv.IsZero() ||
			!employeeValues.atzFiktivEz.IsZero() ||
			!employeeValues.aufstockungRv.IsZero() ||
			!employeeValues.stoerfall.IsZero() ||
			!employeeValues.praktikantSvBrutto.IsZero();

		if (employeeValues.employedThisMonth)
		{
			if (!hasAmounts)
			{
				if (employeeValues.personenGruppe < 0)
				{
					result = false;
				}

				if (employeeValues.firstName == "" && employeeValues.lastName == "")
				{
					result = false;
				}
			}
		}
		else if (!hasAmounts)
		{
			result = false;
		}

		return result;
	}

	/// <summary>
	/// Acts when the settlement month of the previous-month version has flag bit 0x01. It first
	/// writes the values of the version stored under a written date 100 years back as a correction,
	/// then the previous-month values as a normal block. Nothing is written for a null employee,
	/// when no such version exists, or when neither record needs rendering.
	/// </summary>
	public void CheckRestbeitragsschuld(
		Employee employeePreviousMonth,
		LgEmployeeProvider employeeProvider,
		EmployeeBeitragsabrechnungXmlRenderer employeeRenderer,
		XmlEasyNodeContainer xmlRoot)
	{
		if (null != employeePreviousMonth)
		{
			// Bescheide in Vormonat vorhanden?
			EmployeeXKorrFlagInformation xkorrInformation = employeePreviousMonth.GetXKorrFlagInformation();

			DateTime dateAbrech = employeePreviousMonth.GetMiscellaneousInformation().GetDateAbrech();
			DateTime dateLimit = dateAbrech.AddYears(-100);
			
			int mitarbeiter = employeePreviousMonth.GetBaseInformation().GetMitarbeiter();

			int month = dateAbrech.Month;
			// The slot is the calendar month 1 to 12 of the settlement date, so slots 13 to 24 are
			// never read here.
			if ((xkorrInformation.GetXKorrFlag(month) & 0x01) > 0)
			{
				EmployeeHealthInsuranceMonth employeeValuesPreviousMonth = GetEmployeeValues(employeePreviousMonth, employeeProvider, FusionMode.FIXED_DATE);

				// Returns null when dateAbrech lies before FirstMonthDate, and then nothing is
				// written.
				Employee employeeCurrentMonth = GetEmployee(mitarbeiter, dateAbrech, dateLimit, employeeProvider);
				if (null != employeeCurrentMonth)
				{
					EmployeeHealthInsuranceMonth employeeValuesCurrentMonth = GetEmployeeValues(employeeCurrentMonth, employeeProvider, FusionMode.FIXED_DATE);
					if (MustRenderEmployee(employeeValuesCurrentMonth) || MustRenderEmployee(employeeValuesPreviousMonth))
					{
						// A version without names takes the names, prefix and personnel number
						// from the previous-month values. employeeName becomes "last, first", and
						// when a prefix exists, the prefix and a space are appended at its end.
						if (employeeValuesCurrentMonth.firstName == "" && employeeValuesCurrentMonth.lastName == "")
						{
							employeeValuesCurrentMonth.firstName = employeeValuesPreviousMonth.firstName;
							employeeValuesCurrentMonth.lastName = employeeValuesPreviousMonth.lastName;
							employeeValuesCurrentMonth.namePrefix = employeeValuesPreviousMonth.namePrefix;
							employeeValuesCurrentMonth.employeeName = employeeValuesCurrentMonth.lastName + ", " + employeeValuesCurrentMonth.firstName;
							string namePrefix = employeeValuesCurrentMonth.namePrefix;
							if (null != namePrefix && namePrefix != "")
							{
								employeeValuesCurrentMonth.employeeName += employeeValuesCurrentMonth.namePrefix + " ";
							}

							employeeValuesCurrentMonth.personalNr = employeeValuesPreviousMonth.personalNr;
						}

						employeeRenderer.Render(
							employeeValuesCurrentMonth, // erster Datensatz ist neue Meldung.
							BlockTypeEnum.CORRECTION,
							xmlRoot);
						employeeRenderer.Render(
							employeeValuesPreviousMonth, // zweiter Datensatz ist Storno der letzten Meldung.
							BlockTypeEnum.NORMAL,
							xmlRoot);
					}
				}
			}
		}
	}

	// Fusionslogik

	public void InitFusions(LgHealthInsuranceProvider healthInsuranceProvider)
	{
		// First pass: maps fusion id to fund number for each fund that carries an id. If an id
		// repeats, the later fund in the history wins.
		var mapFusionIdToCustomerNumber = new Dictionary<string, int>();
		healthInsuranceProvider.EnumerateHealthInsuranceHistory();
		if (healthInsuranceProvider.HasMoreData())
		{
			do
			{
				HealthInsurance healthInsurance = (HealthInsurance)healthInsuranceProvider.Current();
				string fusionId = healthInsurance.GetMiscellaneousInformation().GetFusionId();
				int customerNumber = healthInsurance.GetBaseInformation().GetKasseNr();
				if (null != fusionId && fusionId != "")
				{
					mapFusionIdToCustomerNumber[fusionId] = customerNumber;
				}

				healthInsuranceProvider.Next();
			}
			while (healthInsuranceProvider.HasMoreData());
		}

		// Second pass, which is needed because a successor may come later in the history than the
		// fund pointing to it. Each fund whose successor id is known and whose end date is set
		// maps its own number to the successor and that date. An unknown successor id or a default
		// end date adds nothing.
		healthInsuranceProvider.EnumerateHealthInsuranceHistory();
		if (healthInsuranceProvider.HasMoreData())
		{
			do
			{
				HealthInsurance healthInsurance = (HealthInsurance)healthInsuranceProvider.Current();
				string successorFusionId = healthInsurance.GetMiscellaneousInformation().GetFusionSuccessorId();

				if (null != successorFusionId && successorFusionId != "")
				{
					if (mapFusionIdToCustomerNumber.ContainsKey(successorFusionId))
					{
						int customerNumberNew = mapFusionIdToCustomerNumber[successorFusionId];
						DateTime fusionValidUntil = healthInsurance.GetMiscellaneousInformation().GetFusionValidUntil();
						if (fusionValidUntil != default(DateTime))
						{
							var fusionInformation = new HealthInsuranceFusion(customerNumberNew, fusionValidUntil);

							int customerNumberOld = healthInsurance.GetBaseInformation().GetKasseNr();
							_fusionMap[customerNumberOld] = fusionInformation;
						}
					}
				}

				healthInsuranceProvider.Next();
			}
			while (healthInsuranceProvider.HasMoreData());
		}
	}

	/// <summary>
	/// Replaces each current and EZ fund number with the end of its fusion chain as of ReportDate;
	/// both listed modes use ReportDate, and any other mode leaves the values unchanged. Example:
	/// if 101 ends 2023-12-31 toward 202 and 202 ends 2024-03-31 toward 303, report 2024-05-01
	/// turns 101 into 202 and then 303, where the chain stops.
	/// </summary>
	public void ResolveFusions(EmployeeHealthInsuranceMonth employeeValues, FusionMode fusionMode)
	{
		DateTime fusionDate = default(DateTime);

		switch (fusionMode)
		{
			case FusionMode.CURRENT_DAY:
				fusionDate = _dateReport;
				break;
			case FusionMode.FIXED_DATE:
				fusionDate = _dateReport;
				break;
			default:
				return;
		}

		// Each field below runs the same loop as ResolveFusion: step until a step returns its
		// input.
		int kvKasse = employeeValues.kvKasse;
		int kvKasseNew = ResolveFusionInternal(kvKasse, fusionDate);
		if (kvKasse != kvKasseNew)
		{
			do
			{
				kvKasse = kvKasseNew;
				kvKasseNew = ResolveFusionInternal(kvKasseNew, fusionDate);
			}
			while (kvKasse != kvKasseNew);
		}

		employeeValues.kvKasse = kvKasseNew;

		int rvKasse = employeeValues.rvKasse;
		int rvKasseNew = ResolveFusionInternal(rvKasse, fusionDate);
		if (rvKasse != rvKasseNew)
		{
			do
			{
				rvKasse = rvKasseNew;
				rvKasseNew = ResolveFusionInternal(rvKasseNew, fusionDate);
			}
			while (rvKasse != rvKasseNew);
		}

		employeeValues.rvKasse = rvKasseNew;

		int avKasse = employeeValues.avKasse;
		int avKasseNew = ResolveFusionInternal(avKasse, fusionDate);
		if (avKasse != avKasseNew)
		{
			do
			{
				avKasse = avKasseNew;
				avKasseNew = ResolveFusionInternal(avKasseNew, fusionDate);
			}
			while (avKasse != avKasseNew);
		}

		employeeValues.avKasse = avKasseNew;

		int pvKasse = employeeValues.pvKasse;
		int pvKasseNew = ResolveFusionInternal(pvKasse, fusionDate);
		if (pvKasse != pvKasseNew)
		{
			do
			{
				pvKasse = pvKasseNew;
				pvKasseNew = ResolveFusionInternal(pvKasseNew, fusionDate);
			}
			while (pvKasse != pvKasseNew);
		}

		employeeValues.pvKasse = pvKasseNew;

		int umlKasse = employeeValues.umlageKasse;
		int umlKasseNew = ResolveFusionInternal(umlKasse, fusionDate);
		if (umlKasse != umlKasseNew)
		{
			do
			{
				umlKasse = umlKasseNew;
				umlKasseNew = ResolveFusionInternal(umlKasseNew, fusionDate);
			}
			while (umlKasse != umlKasseNew);
		}

		employeeValues.umlageKasse = umlKasseNew;

		int kvKasseEz = employeeValues.kvKasseEz;
		int kvKasseEzNew = ResolveFusionInternal(kvKasseEz, fusionDate);
		if (kvKasseEz != kvKasseEzNew)
		{
			do
			{
				kvKasseEz = kvKasseEzNew;
				kvKasseEzNew = ResolveFusionInternal(kvKasseEzNew, fusionDate);
			}
			while (kvKasseEz != kvKasseEzNew);
		}

		employeeValues.kvKasseEz = kvKasseEzNew;

		int rvKasseEz = employeeValues.rvKasseEz;
		int rvKasseEzNew = ResolveFusionInternal(rvKasseEz, fusionDate);
		if (rvKasseEz != rvKasseEzNew)
		{
			do
			{
				rvKasseEz = rvKasseEzNew;
				rvKasseEzNew = ResolveFusionInternal(rvKasseEzNew, fusionDate);
			}
			while (rvKasseEz != rvKasseEzNew);
		}

		employeeValues.rvKasseEz = rvKasseEzNew;

		int avKasseEz = employeeValues.avKasseEz;
		int avKasseEzNew = ResolveFusionInternal(avKasseEz, fusionDate);
		if (avKasseEz != avKasseEzNew)
		{
			do
			{
				avKasseEz = avKasseEzNew;
				avKasseEzNew = ResolveFusionInternal(avKasseEzNew, fusionDate);
			}
			while (avKasseEz != avKasseEzNew);
		}

		employeeValues.avKasseEz = avKasseEzNew;

		employeeValues.pvKasseEz = ResolveFusion(employeeValues.pvKasseEz, fusionDate);
		employeeValues.umlageKasseEz = ResolveFusion(employeeValues.umlageKasseEz, fusionDate);
	}

	/// <summary>
	/// Copies the 24 month flags into an array of 25, so slot n sits at index n and index 0 stays
	/// 0. It returns null for a null employee or missing flag information, and the correction
	/// checks treat null as nothing to do.
	/// </summary>
	public int[] GetXKorrFlags(Employee employee)
	{
		if (null == employee)
		{
			return null;
		}

		EmployeeXKorrFlagInformation xkorrInformation = employee.GetXKorrFlagInformation();
		if (null == xkorrInformation)
		{
			return null;
		}
		int idx;
		var result = new int[25];
		for (idx = 1; idx <= 24; idx++)
		{
			result[idx] = xkorrInformation.GetXKorrFlag(idx);
		}

		return result;
	}

	/// <summary>
	/// Uses the same layout as GetXKorrFlags, filled from the has-corrected values.
	/// </summary>
	public int[] GetKorrFlags(Employee employee)
	{
		if (null == employee)
		{
			return null;
		}

		EmployeeKorrFlagInformation korrInformation = employee.GetKorrFlagInformation();
		if (null == korrInformation)
		{
			return null;
		}
		int idx;
		var result = new int[25];
		for (idx = 1; idx <= 24; idx++)
		{
			result[idx] = korrInformation.GetHasCorrected(idx);
		}

		return result;
	}

	/// <summary>
	/// Follows the chain until a step returns its input. It returns the input when no fusion of it
	/// has ended by the given date.
	/// </summary>
	private int ResolveFusion(int healthInsuranceId, DateTime date)
	{
		int result = ResolveFusionInternal(healthInsuranceId, date);

		if (healthInsuranceId != result)
		{
			int resultOld;
			do
			{
				resultOld = result;
				result = ResolveFusionInternal(result, date);
			}
			while (resultOld != result);
		}

		return result;
	}

	/// <summary>
	/// One step of the chain: after the insurer's last valid day its successor is returned.
	/// </summary>
	private int ResolveFusionInternal(int healthInsuranceId, DateTime date)
	{
		HealthInsuranceFusion fusion;
		// The day given as ValidUntilInclusive still counts as valid, so the successor applies
		// only from the next day on.
		if (_fusionMap.TryGetValue(healthInsuranceId, out fusion) && date > fusion.ValidUntilInclusive)
		{
			return fusion.SuccessorId;
		}

		return healthInsuranceId;
	}

	/// <summary>
	/// Frees nothing itself; the report classes override it to free their XML document and then
	/// call it.
	/// </summary>
	protected virtual void Dispose(bool bDisposing)
	{
	}

	public void Dispose()
	{
		// The virtual call reaches the subclass override, which frees the unmanaged document.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
