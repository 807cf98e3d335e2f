/*
 * Renders the fund-membership report for one employee month. For each insurance branch (KV, RV,
 * AV, PV, U1, U2) an override decides from the branch key, the person group or the U1/U2 flags and
 * amounts whether the branch applies. It keeps only funds that IsKasseWanted accepts and hangs a
 * membership block under the branch-office and fund node returned by RenderBsAndKasse. Render
 * hands control to the base RenderLaufendeBezuege only for non-negative person groups. The block
 * cache passed in is the shared state: RenderEmployeeBlock creates one Mitarbeiter node per fund
 * id and returns the cached node on later calls, so an employee whose branches share a fund is
 * written there once, with one Zweig entry per branch on that fund.
 */
using System;
using DatensatzberechnungNs;
using LgStdReportFactory;

public class EmployeeKassenzugehoerigkeitXmlRenderer : EmployeeBeitragsabrechnungXmlRendererBase
{
    public bool _isWorstHackEverSwitchedOn;
    public ILgDPFactory _factory;

    /// <summary>
    /// Passes every argument unchanged to the base renderer and only adds
    /// _isWorstHackEverSwitchedOn, which starts false.
    /// </summary>
    public EmployeeKassenzugehoerigkeitXmlRenderer(
        EmployeeBAXmlRendererMode rendererMode,
        bool istVereinfachtesSchaetzverfahren, 
        System.Collections.Generic.List<int> kassenIds,
        System.DateTime dateAbrech, 
        int knappschaftId, 
        BranchOfficeXmlRenderer branchOfficeRenderer,
        HealthInsuranceXmlRenderer healthInsuranceRenderer,
        LgEmployeeWageTypeProvider wageTypeProvider) :
        base(
            rendererMode,
            istVereinfachtesSchaetzverfahren,
            kassenIds,
            dateAbrech,
            knappschaftId,
            branchOfficeRenderer, 
            healthInsuranceRenderer, 
            wageTypeProvider)
    {
        _isWorstHackEverSwitchedOn = false;
    }

	/// <summary>
	/// A negative person group produces no output at all; zero and above go to the base
	/// RenderLaufendeBezuege with the same block type and parent node.
	/// </summary>
	public override void Render(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
	{
		if (0 <= employeeValues.personenGruppe)
		{
			RenderLaufendeBezuege(employeeValues, blockType, xmlNode);
		}
	}
	public override void AddKvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
	{
		HealthInsuranceBeitragValues healthInsuranceBeitragValues = null;
		// The base IsKvBlockNeeded decides from the KV key and the person group, where the other
		// branches test their key inline.
		if (IsKvBlockNeeded(employeeValues.kvKey, employeeValues.personenGruppe))
		{
			int kvKasse = employeeValues.kvKasse;
			using (ExactFloat kvBruttoF = new ExactFloat(employeeValues.kvBrutto))
			{
				// A fund not accepted by IsKasseWanted gets no branch-office node at all, because
				// RenderBsAndKasse is only reached after this check.
				if (IsKasseWanted(kvKasse))
				{
					// RenderBsAndKasse yields the node for this branch office and fund under
					// xmlNode, and the employee block is hung beneath it.
					XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kvKasse, xmlNode);
					BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
					ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
					ExactFloat excessBrutto = new ExactFloat(0.0);
					ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
					// RenderEmployeeBlock below builds its node from employeeValues alone and adds
					// it under bsKassenNode, so the zero excess amount and the 'L' code leave the
					// output unchanged.
					RenderEmployeeBlock(employeeValues, cache, blockType, kvKasse, entgeltF, (sbyte)'L', blockFehler, excessBrutto, sfnSvPflBruttoF, bsKassenNode);
					using (healthInsuranceBeitragValues = new HealthInsuranceBeitragValues())
					{
						healthInsuranceBeitragValues.blockFehler = (int)blockFehler;
						if (BlockFehlerEnum.TERM_5008 == blockFehler)
						{
							healthInsuranceBeitragValues.atzFehler = true;
						}
					}
				}
			}
		}
	}
	public override void AddRvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
	{
		HealthInsuranceBeitragValues healthInsuranceBeitragValues = null;
		int personenGruppe = employeeValues.personenGruppe;
		RVKeyEnum rvKey = employeeValues.rvKey;
		// RV is skipped for key R0 or R7 unless the person group is 110; for example, group 110
		// with R0 still gets a block, while group 101 with R0 returns here.
		if ((rvKey == RVKeyEnum.R0 || rvKey == RVKeyEnum.R7) && personenGruppe != 110)
		{
			return;
		}
		int rvKasse = employeeValues.rvKasse;
		using (ExactFloat rvBruttoF = new ExactFloat(employeeValues.rvBrutto))
		{
			if (IsKasseWanted(rvKasse))
			{
				XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, rvKasse, xmlNode);
				BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
				ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
				ExactFloat excessBrutto = new ExactFloat(0.0);
				ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
				RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, entgeltF, (sbyte)'L', blockFehler, excessBrutto, sfnSvPflBruttoF, bsKassenNode);
				using (healthInsuranceBeitragValues = new HealthInsuranceBeitragValues())
				{
					healthInsuranceBeitragValues.blockFehler = (int)blockFehler;
					if (BlockFehlerEnum.TERM_5008 == blockFehler)
					{
						healthInsuranceBeitragValues.atzFehler = true;
					}
				}
			}
		}
	}
	public override void AddAvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
	{
		HealthInsuranceBeitragValues healthInsuranceBeitragValues = null;
		int personenGruppe = employeeValues.personenGruppe;
		AVKeyEnum avKey = employeeValues.avKey;
		// This is the inverse form of the RV test: AV proceeds for any key other than A0, and for
		// A0 only with person group 110.
		if (avKey != AVKeyEnum.A0 || personenGruppe == 110)
		{
			int avKasse = employeeValues.avKasse;
			using (ExactFloat avBruttoF = new ExactFloat(employeeValues.avBrutto))
			{
				if (IsKasseWanted(avKasse))
				{
					XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, avKasse, xmlNode);
					BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
					ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
					ExactFloat excessBrutto = new ExactFloat(0.0);
					ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
					RenderEmployeeBlock(employeeValues, cache, blockType, avKasse, entgeltF, (sbyte)'L', blockFehler, excessBrutto, sfnSvPflBruttoF, bsKassenNode);
					using (healthInsuranceBeitragValues = new HealthInsuranceBeitragValues())
					{
						healthInsuranceBeitragValues.blockFehler = (int)blockFehler;
						if (BlockFehlerEnum.TERM_5008 == blockFehler)
						{
							healthInsuranceBeitragValues.atzFehler = true;
						}
					}
				}
			}
		}
	}
	public override void AddPvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
	{
		HealthInsuranceBeitragValues healthInsuranceBeitragValues = null;
		int personenGruppe = employeeValues.personenGruppe;
		PVKeyEnum pvKey = employeeValues.pvKey;
		// PV proceeds unless the key is P0, P9, P16 or P10, and person group 110 overrides even
		// those four keys.
		if ((pvKey != PVKeyEnum.P0 && pvKey != PVKeyEnum.P9 && pvKey != PVKeyEnum.P16 && pvKey != PVKeyEnum.P10) || personenGruppe == 110)
		{
			int pvKasse = employeeValues.pvKasse;
			using (ExactFloat pvBruttoF = new ExactFloat(employeeValues.pvBrutto))
			{
				if (IsKasseWanted(pvKasse))
				{
					XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, pvKasse, xmlNode);
					BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
					ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
					ExactFloat excessBrutto = new ExactFloat(0.0);
					ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
					RenderEmployeeBlock(employeeValues, cache, blockType, pvKasse, entgeltF, (sbyte)'L', blockFehler, excessBrutto, sfnSvPflBruttoF, bsKassenNode);
					using (healthInsuranceBeitragValues = new HealthInsuranceBeitragValues())
					{
						healthInsuranceBeitragValues.blockFehler = (int)blockFehler;
						if (BlockFehlerEnum.TERM_5008 == blockFehler)
						{
							healthInsuranceBeitragValues.atzFehler = true;
						}
					}
				}
			}
		}
	}
	public override void AddU1Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
	{
		HealthInsuranceBeitragValues healthInsuranceBeitragValues = null;
		// U1 applies when u1Pflicht is set, when u1 is non-zero, or when aagErstattung is non-zero
		// and of type AAG_ERSTATTUNGSART_BRUTTOLOHNZAHLUNGEN; a non-zero refund of another type
		// alone does not qualify.
		if (employeeValues.u1Pflicht || !employeeValues.u1.IsZero() || (!employeeValues.aagErstattung.IsZero() && AagErstattungArt.AAG_ERSTATTUNGSART_BRUTTOLOHNZAHLUNGEN == employeeValues.aagErstattungsArt))
		{
			// U1 and U2 both use umlageKasse, so they land under the same fund node and, through
			// the cache, share the same employee block.
			int umlageKasse = employeeValues.umlageKasse;
			using (ExactFloat umlageBruttoF = new ExactFloat(employeeValues.umlageBrutto))
			{
				if (IsKasseWanted(umlageKasse))
				{
					XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, umlageKasse, xmlNode);
					BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
					ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
					ExactFloat excessBrutto = new ExactFloat(0.0);
					ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
					RenderEmployeeBlock(employeeValues, cache, blockType, umlageKasse, entgeltF, (sbyte)'L', blockFehler, excessBrutto, sfnSvPflBruttoF, bsKassenNode);
					using (healthInsuranceBeitragValues = new HealthInsuranceBeitragValues())
					{
						healthInsuranceBeitragValues.blockFehler = (int)blockFehler;
						if (BlockFehlerEnum.TERM_5008 == blockFehler)
						{
							healthInsuranceBeitragValues.atzFehler = true;
						}
						healthInsuranceBeitragValues.u1.op_Assign(employeeValues.u1);
						if (AagErstattungArt.AAG_ERSTATTUNGSART_BRUTTOLOHNZAHLUNGEN == employeeValues.aagErstattungsArt)
						{
							healthInsuranceBeitragValues.aagErstattung.op_Assign(employeeValues.aagErstattung);
						}
					}
				}
			}
		}
	}
	public override void AddU2Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
	{
		HealthInsuranceBeitragValues healthInsuranceBeitragValues = null;
		// U2 has no refund condition: only u2Pflicht or a non-zero u2 lets it through.
		if (employeeValues.u2Pflicht || !employeeValues.u2.IsZero())
		{
			int umlageKasse = employeeValues.umlageKasse;
			using (ExactFloat umlageBruttoF = new ExactFloat(employeeValues.umlageBrutto))
			{
				if (IsKasseWanted(umlageKasse))
				{
					XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, umlageKasse, xmlNode);
					BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
					ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
					ExactFloat excessBrutto = new ExactFloat(0.0);
					ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
					RenderEmployeeBlock(employeeValues, cache, blockType, umlageKasse, entgeltF, (sbyte)'L', blockFehler, excessBrutto, sfnSvPflBruttoF, bsKassenNode);
					using (healthInsuranceBeitragValues = new HealthInsuranceBeitragValues())
					{
						healthInsuranceBeitragValues.blockFehler = (int)blockFehler;
						if (BlockFehlerEnum.TERM_5008 == blockFehler)
						{
							healthInsuranceBeitragValues.atzFehler = true;
						}
						healthInsuranceBeitragValues.u2.op_Assign(employeeValues.u2);
					}
				}
			}
		}
	}

    protected override void Dispose(bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        base.Dispose(true);
    }
	/// <summary>
	/// One membership block per employee and fund, kept in the cache: name, personnel number,
	/// person group, contribution group and the branches insured at this fund. No amounts.
	/// </summary>
	public override unsafe XmlEasyNodeContainer RenderEmployeeBlock(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, int kasseId, ExactFloat entgelt, sbyte bezugsArt, BlockFehlerEnum blockFehler, ExactFloat kurzArbeit, ExactFloat sfnZuschlag, XmlEasyNodeContainer xmlNode)
	{
		// The cache is keyed by fund id only, so the first branch to reach a fund creates the
		// block, and every later branch for that fund gets the same node back with no new child
		// under its xmlNode.
		XmlEasyNodeContainer block = cache.GetXmlNodeForKasse(kasseId);
		if (null == block)
		{
			// The node is created under the xmlNode of the first caller for this fund, which is
			// the branch-office and fund node from RenderBsAndKasse.
			CXMLEasyNode* node = xmlNode.Node->addChild("Mitarbeiter");
			node->addChild("Name", employeeValues.employeeName);
			node->addChild("PersonalNr", employeeValues.personalNr);
			node->addChild("Personengruppe", employeeValues.personenGruppe.ToString());
			// The four display keys are joined without a separator in KV, RV, AV, PV order; keys
			// "A", "B", "C", "D" give "ABCD".
			node->addChild("Beitragsgruppe", string.Concat(employeeValues.kvKeyDisplay, employeeValues.rvKeyDisplay, employeeValues.avKeyDisplay, employeeValues.pvKeyDisplay));
			// Every branch whose fund equals kasseId gets its own Zweig child, so a fund holding
			// KV, RV and PV yields three Zweig entries in that order, fixed when the block is
			// first built.
			if (kasseId == employeeValues.kvKasse) node->addChild("Zweig", "KV");
			if (kasseId == employeeValues.rvKasse) node->addChild("Zweig", "RV");
			if (kasseId == employeeValues.avKasse) node->addChild("Zweig", "AV");
			if (kasseId == employeeValues.pvKasse) node->addChild("Zweig", "PV");
			// U1/U2 is listed only when u1Pflicht or u2Pflicht is set, independently of the amount
			// conditions that let AddU1Laufend and AddU2Laufend through.
			if (kasseId == employeeValues.umlageKasse && (employeeValues.u1Pflicht || employeeValues.u2Pflicht)) node->addChild("Zweig", "U1/U2");
			block = new XmlEasyNodeContainer(node);
			// Storing the block makes later calls for the same fund return it instead of adding a
			// second Mitarbeiter node.
			cache.SetXmlNodeForKasse(kasseId, block);
		}
		return block;
	}
}
