/*
 * Writes one employee's monthly social-insurance figures into an XML report tree, with one branch
 * per contribution kind. Render skips employees with a negative person group, always renders
 * current pay, and then calls one renderer for each further kind whose amounts are non-zero. The
 * KV, RV, AV, PV, U1 and U2 current-pay overrides all follow one sequence: check that the block
 * applies and the fund is wanted, get the branch-office and fund node, get or create the employee
 * element through RenderEmployeeBlock, fill a HealthInsuranceBeitragValues, render the
 * contribution, and add it to the fund totals. A cache keyed by fund ID carries employee elements
 * between these calls.
 */
using System;
using System.Collections.Generic;
using DatensatzberechnungNs;
using LgStdReportFactory;

public partial class EmployeeBeitragsabrechnungXmlRenderer : EmployeeBeitragsabrechnungXmlRendererBase
{
    /// <summary>
    /// Passes every argument unchanged to the base constructor.
    /// </summary>
    public EmployeeBeitragsabrechnungXmlRenderer(EmployeeBAXmlRendererMode rendererMode, bool istVereinfachtesSchaetzverfahren, List<int> kassenIds, DateTime dateAbrech, int knappschaftId, BranchOfficeXmlRenderer branchOfficeRenderer, HealthInsuranceXmlRenderer healthInsuranceRenderer, LgEmployeeWageTypeProvider wageTypeProvider)
        : base(rendererMode, istVereinfachtesSchaetzverfahren, kassenIds, dateAbrech, knappschaftId, branchOfficeRenderer, healthInsuranceRenderer, wageTypeProvider)
    {
    }

    public override void Render(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        // A negative person group skips the whole employee: Render then writes nothing and makes
        // no other call.
        if (employeeValues.personenGruppe >= 0)
        {
            // Current pay is called without any amount check, unlike every kind below it.
            RenderLaufendeBezuege(employeeValues, blockType, xmlNode);

            // Either amount is enough to open the one-off branch. For example, pay 0 with SV gross
            // 250 is still rendered, while 0 and 0 is skipped.
            if (!employeeValues.entgeltEz.IsZero() || !employeeValues.svBruttoEz.IsZero())
            {
                RenderEinmalzahlungen(employeeValues, blockType, xmlNode);
            }

            // Kurzarbeit and Störfall go through Render* methods that take no cache argument,
            // unlike the Add* calls beside them.
            if (!employeeValues.kugEntgelt.IsZero())
            {
                RenderKurzarbeit(employeeValues, blockType, xmlNode);
            }
            // Partial retirement, its one-off variant and the pension top-up each get their own
            // cache instance, so none of them looks up elements stored in another kind's cache.
            if (!employeeValues.atzFiktiv.IsZero())
            {
                HealthInsuranceEmployeeBlockCache cacheAtzRv = new HealthInsuranceEmployeeBlockCache();
                AddRvAltersteilzeit(employeeValues, cacheAtzRv, blockType, xmlNode);
            }

            if (!employeeValues.atzFiktivEz.IsZero())
            {
                HealthInsuranceEmployeeBlockCache cacheAtzRvEz = new HealthInsuranceEmployeeBlockCache();
                AddRvAltersteilzeitEz(employeeValues, cacheAtzRvEz, blockType, xmlNode);
            }

            if (!employeeValues.aufstockungRv.IsZero())
            {
                HealthInsuranceEmployeeBlockCache cacheAufstockungRv = new HealthInsuranceEmployeeBlockCache();
                AddRvAufstockung(employeeValues, cacheAufstockungRv, blockType, xmlNode);
            }
            if (!employeeValues.stoerfall.IsZero())
            {
                RenderStoerfall(employeeValues, blockType, xmlNode);
            }

            if (!employeeValues.praktikantSvBrutto.IsZero())
            {
                // One cache instance is passed to both intern calls, so an element either call
                // stores for a fund ID is visible to the other.
                HealthInsuranceEmployeeBlockCache cachePraktikant = new HealthInsuranceEmployeeBlockCache();
                AddRvPraktikant(employeeValues, cachePraktikant, blockType, xmlNode);
                AddAvPraktikant(employeeValues, cachePraktikant, blockType, xmlNode);
            }
        }
    }

    /// <summary>
    /// Writes nothing and adds no totals when IsKvBlockNeeded rejects the key and person group, or
    /// when IsKasseWanted rejects the fund.
    /// </summary>
    public override void AddKvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues kvAllgValues = null;
        if (IsKvBlockNeeded(employeeValues.kvKey, employeeValues.personenGruppe))
        {
            int kvKasse = employeeValues.kvKasse;
            int kvKeyDisplay = employeeValues.kvKeyDisplay;
            short kvTage = employeeValues.kvTage;
            // kvBruttoF is disposed when this using block ends, so beitragF is built from it
            // inside the block.
            using (ExactFloat kvBruttoF = new ExactFloat(employeeValues.kvBrutto))
            {
                const string blockName = "KV";
                if (IsKasseWanted(kvKasse))
                {
                    XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kvKasse, xmlNode);
                    BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                    ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
                    ExactFloat svBruttoF = new ExactFloat(0.0);
                    ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
                    // The employee element is created, or taken from the cache for kvKasse, before
                    // any contribution is rendered. svBruttoF is 0 in the Kurzarbeit position, so
                    // this path never adds a Kurzarbeitergeld child. The letter 'L' falls to the
                    // current-pay text.
                    XmlEasyNodeContainer beschaeftigtContainer = RenderEmployeeBlock(employeeValues, cache,
                    blockType, kvKasse, entgeltF, (sbyte)'L', blockFehler, svBruttoF, sfnSvPflBruttoF, bsKassenNode);

                    // kvAllgValues is disposed when this block ends, so RenderBeitrag and
                    // AddBeitragToKasse both have to read it inside the block.
                    using (kvAllgValues = new HealthInsuranceBeitragValues())
                    {
                        kvAllgValues.blockFehler = (int)blockFehler;
                        // blockFehler is stored for every outcome, KeinFehler included, while the
                        // separate atzFehler flag is raised only for the ATZ code.
                        if (BlockFehlerEnum.ATZ == blockFehler)
                        {
                            kvAllgValues.atzFehler = true;
                        }
                        // Starts at 0 and is set through ref by DistributeKvBeitrag from the key
                        // and the employer and employee shares; RenderBeitrag receives the result.
                        int smallBlockType = 0;
                        ExactFloat anF = new ExactFloat(employeeValues.kvAn);
                        ExactFloat agF = new ExactFloat(employeeValues.kvAg);
                        DistributeKvBeitrag(employeeValues.kvKey, agF, anF, ref smallBlockType, kvAllgValues);
                        ExactFloat beitragF = new ExactFloat(kvBruttoF);
                        RenderBeitrag(kvKasse, blockType, smallBlockType, blockName, (short)kvKeyDisplay, kvTage, beitragF, kvAllgValues, beschaeftigtContainer);

                        // Totals are added after rendering, under the same branch office and fund,
                        // with the DEFAULT flavor.
                        AddBeitragToKasse(employeeValues.betriebsStaetteId, kvKasse, blockType, BlockFlavorEnum.DEFAULT, kvAllgValues);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Written for person group 110 whatever the key; otherwise only when IsRvBlockNeeded accepts
    /// the key. Apart from that it follows the KV path with the RV fields and DistributeRvBeitrag.
    /// </summary>
    public override void AddRvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues rvValues = null;
        if (EmployeeHasOwnRvBlock(employeeValues.personenGruppe) || EmployeeMustHaveOwnRvBlock(employeeValues.rvKey))
        {
            int rvKasse = employeeValues.rvKasse;
            int rvKeyDisplay = employeeValues.rvKeyDisplay;
            short rvTage = employeeValues.rvTage;
            using (ExactFloat rvBruttoF = new ExactFloat(employeeValues.rvBrutto))
            {
                const string blockName = "RV";
                if (IsKasseWanted(rvKasse))
                {
                    XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, rvKasse, xmlNode);
                    BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                    ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
                    ExactFloat svBruttoF = new ExactFloat(0.0);
                    ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
                    XmlEasyNodeContainer beschaeftigtContainer = RenderEmployeeBlock(employeeValues, cache,
                    blockType, rvKasse, entgeltF, (sbyte)'L', blockFehler, svBruttoF, sfnSvPflBruttoF, bsKassenNode);
                    using (rvValues = new HealthInsuranceBeitragValues())
                    {
                        rvValues.blockFehler = (int)blockFehler;
                        if (BlockFehlerEnum.ATZ == blockFehler)
                        {
                            rvValues.atzFehler = true;
                        }
                        int smallBlockType = 0;
                        ExactFloat anF = new ExactFloat(employeeValues.rvAn);
                        ExactFloat agF = new ExactFloat(employeeValues.rvAg);
                        DistributeRvBeitrag(employeeValues.rvKey, agF, anF, ref smallBlockType, rvValues);
                        // beitragF is a separate ExactFloat built from rvBruttoF while that value
                        // is still alive inside the outer using block.
                        ExactFloat beitragF = new ExactFloat(rvBruttoF);
                        RenderBeitrag(rvKasse, blockType, smallBlockType, blockName, (short)rvKeyDisplay, rvTage, beitragF, rvValues, beschaeftigtContainer);
                        AddBeitragToKasse(employeeValues.betriebsStaetteId, rvKasse, blockType, BlockFlavorEnum.DEFAULT, rvValues);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Written when the AV key is anything but OHNE, and also for person group 110 even with OHNE.
    /// Otherwise it follows the RV path with the AV fields and DistributeAvBeitrag.
    /// </summary>
    public override void AddAvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues avValues = null;
        if (AVKeyEnum.OHNE != employeeValues.avKey || employeeValues.personenGruppe == 110)
        {
            int avKasse = employeeValues.avKasse;
            int avKeyDisplay = employeeValues.avKeyDisplay;
            short avTage = employeeValues.avTage;
            using (ExactFloat avBruttoF = new ExactFloat(employeeValues.avBrutto))
            {
                const string blockName = "AV";
                if (IsKasseWanted(avKasse))
                {
                    XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, avKasse, xmlNode);
                    BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                    ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
                    ExactFloat svBruttoF = new ExactFloat(0.0);
                    ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
                    XmlEasyNodeContainer beschaeftigtContainer = RenderEmployeeBlock(employeeValues, cache,
                    blockType, avKasse, entgeltF, (sbyte)'L', blockFehler, svBruttoF, sfnSvPflBruttoF, bsKassenNode);
                    using (avValues = new HealthInsuranceBeitragValues())
                    {
                        avValues.blockFehler = (int)blockFehler;
                        if (BlockFehlerEnum.ATZ == blockFehler)
                        {
                            avValues.atzFehler = true;
                        }
                        int smallBlockType = 0;
                        ExactFloat anF = new ExactFloat(employeeValues.avAn);
                        ExactFloat agF = new ExactFloat(employeeValues.avAg);
                        DistributeAvBeitrag(employeeValues.avKey, agF, anF, ref smallBlockType, avValues);
                        ExactFloat beitragF = new ExactFloat(avBruttoF);
                        RenderBeitrag(avKasse, blockType, smallBlockType, blockName, (short)avKeyDisplay, avTage, beitragF, avValues, beschaeftigtContainer);
                        AddBeitragToKasse(employeeValues.betriebsStaetteId, avKasse, blockType, BlockFlavorEnum.DEFAULT, avValues);
                    }
                }
            }
        }
    }
    public override void AddPvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues pvValues = null;
        // Calls the one-argument IsPvBlockNeeded wrapper, which fixes its second argument at 0.
        // Person group 110 opens the block regardless of the key.
        if (IsPvBlockNeeded(employeeValues.pvKey) || employeeValues.personenGruppe == 110)
        {
            int pvKasse = employeeValues.pvKasse;
            int pvKeyDisplay = employeeValues.pvKeyDisplay;
            short pvTage = employeeValues.pvTage;
            using (ExactFloat pvBruttoF = new ExactFloat(employeeValues.pvBrutto))
            {
                const string blockName = "PV";
                if (IsKasseWanted(pvKasse))
                {
                    XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, pvKasse, xmlNode);
                    BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                    ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
                    ExactFloat svBruttoF = new ExactFloat(0.0);
                    ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
                    XmlEasyNodeContainer beschaeftigtContainer = RenderEmployeeBlock(employeeValues, cache,
                    blockType, pvKasse, entgeltF, (sbyte)'L', blockFehler, svBruttoF, sfnSvPflBruttoF, bsKassenNode);
                    using (pvValues = new HealthInsuranceBeitragValues())
                    {
                        pvValues.blockFehler = (int)blockFehler;
                        if (BlockFehlerEnum.ATZ == blockFehler)
                        {
                            pvValues.atzFehler = true;
                        }
                        int smallBlockType = 0;
                        ExactFloat anF = new ExactFloat(employeeValues.pvAn);
                        ExactFloat agF = new ExactFloat(employeeValues.pvAg);
                        DistributePvBeitrag(employeeValues.pvKey, agF, anF, ref smallBlockType, pvValues);
                        ExactFloat beitragF = new ExactFloat(pvBruttoF);
                        RenderBeitrag(pvKasse, blockType, smallBlockType, blockName, (short)pvKeyDisplay, pvTage, beitragF, pvValues, beschaeftigtContainer);
                        AddBeitragToKasse(employeeValues.betriebsStaetteId, pvKasse, blockType, BlockFlavorEnum.DEFAULT, pvValues);
                    }
                }
            }
        }
    }
    /// <summary>
    /// U1 has no key or distribution step. It copies the U1 amount directly and passes a flag word
    /// where the KV path passes smallBlockType.
    /// </summary>
    public override void AddU1Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues umlageValues = null;
        // See umlagePruefung for the cases that open this block.
        if (umlagePruefung(employeeValues))
        {
            int umlageKasse = employeeValues.umlageKasse;
            short umlageTage = employeeValues.umlageTage;
            using (ExactFloat umlageBruttoF = new ExactFloat(employeeValues.umlageBrutto))
            {
                const string blockName = "U1";
                if (IsKasseWanted(umlageKasse))
                {
                    XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, umlageKasse, xmlNode);
                    BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                    ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
                    ExactFloat svBruttoF = new ExactFloat(0.0);
                    ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
                    XmlEasyNodeContainer beschaeftigtContainer = RenderEmployeeBlock(employeeValues, cache,
                    blockType, umlageKasse, entgeltF, (sbyte)'L', blockFehler, svBruttoF, sfnSvPflBruttoF, bsKassenNode);
                    using (umlageValues = new HealthInsuranceBeitragValues())
                    {
                        umlageValues.blockFehler = (int)blockFehler;
                        if (BlockFehlerEnum.ATZ == blockFehler)
                        {
                            umlageValues.atzFehler = true;
                        }

                        int umlageU1 = 0;
                        if (employeeValues.u1Pflicht)
                        {
                            // ForceDisplay_U1 in the flags passed to RenderBeitrag marks the employee
                            // as liable for U1; without it the flags stay 0.
                            umlageU1 |= ForceDisplay_U1;
                        }

                        // u1 is copied in every case, but aagErstattung only for the PAUSCHAL
                        // kind. A BRUTTOLOHNZAHLUNGEN refund can open the block in umlagePruefung,
                        // yet it is not carried into umlageValues here.
                        umlageValues.u1.op_Assign(employeeValues.u1);
                        if (AagErstattungArt.PAUSCHAL == employeeValues.aagErstattungsArt)
                        {
                            umlageValues.aagErstattung.op_Assign(employeeValues.aagErstattung);
                        }
                        ExactFloat beitragF = new ExactFloat(umlageBruttoF);
                        // -999 is passed where the KV path passes its key display, and umlageU1
                        // where the KV path passes smallBlockType.
                        RenderBeitrag(umlageKasse, blockType, umlageU1, blockName, -999, umlageTage, beitragF, umlageValues, beschaeftigtContainer);
                        AddBeitragToKasse(employeeValues.betriebsStaetteId, umlageKasse, blockType, BlockFlavorEnum.DEFAULT, umlageValues);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Uses the same fund, days and gross fields as U1. When both are rendered with one cache
    /// instance, they therefore land in one employee element.
    /// </summary>
    public override void AddU2Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues umlageValues = null;
        if (umlagePruefungU2(employeeValues))
        {
            int umlageKasse = employeeValues.umlageKasse;
            short umlageTage = employeeValues.umlageTage;
            using (ExactFloat umlageBruttoF = new ExactFloat(employeeValues.umlageBrutto))
            {
                const string blockName = "U2";
                if (IsKasseWanted(umlageKasse))
                {
                    XmlEasyNodeContainer bsKassenNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, umlageKasse, xmlNode);
                    BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                    ExactFloat sfnSvPflBruttoF = new ExactFloat(employeeValues.sfnZuschlagSvPflichtBrutto);
                    ExactFloat svBruttoF = new ExactFloat(0.0);
                    ExactFloat entgeltF = new ExactFloat(employeeValues.entgelt);
                    XmlEasyNodeContainer beschaeftigtContainer = RenderEmployeeBlock(employeeValues, cache,
                    blockType, umlageKasse, entgeltF, (sbyte)'L', blockFehler, svBruttoF, sfnSvPflBruttoF, bsKassenNode);

                    using (umlageValues = new HealthInsuranceBeitragValues())
                    {
                        umlageValues.blockFehler = (int)blockFehler;
                        if (BlockFehlerEnum.ATZ == blockFehler)
                        {
                            umlageValues.atzFehler = true;
                        }
                        // U2 always uses ForceDisplay_U2; unlike U1 there is no liability condition.
                        int umlageU2 = ForceDisplay_U2;
                        // Only the U2 amount is copied; no refund value is set for U2.
                        umlageValues.u2.op_Assign(employeeValues.u2);

                        ExactFloat beitragF = new ExactFloat(umlageBruttoF);
                        RenderBeitrag(umlageKasse, blockType, umlageU2, blockName, -999, umlageTage, beitragF, umlageValues, beschaeftigtContainer);
                        AddBeitragToKasse(employeeValues.betriebsStaetteId, umlageKasse, blockType, BlockFlavorEnum.DEFAULT, umlageValues);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Writes the employee block below the fund node once per fund and payment kind; the cache
    /// hands it to the other branches of the same fund. bezugsArt is the kind's letter: 'L'
    /// current pay, 'E' one-off, 'F' Kug, 'a'/'A' partial retirement (one-off), 'f' top-up, 'S'
    /// Störfall, 'P' intern. blockType tells the old values of a correction (1) from the new (2).
    /// </summary>
    public override unsafe XmlEasyNodeContainer RenderEmployeeBlock(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, int kasseId, ExactFloat entgelt, sbyte bezugsArt, BlockFehlerEnum blockFehler, ExactFloat kurzArbeit, ExactFloat sfnZuschlag, XmlEasyNodeContainer xmlNode)
    {
        // A cache hit returns the stored element unchanged, so the name, text, pay and error
        // written by the first caller for this fund ID stay in place. For example, if KV and then
        // RV run on fund 7 with one cache, RV's contribution goes under KV's element.
        XmlEasyNodeContainer block = cache.GetXmlNodeForKasse(kasseId);
        if (null == block)
        {
            string text;
            // Letters without a case, including 'L', fall to the current-pay text.
            switch ((char)bezugsArt)
            {
                case 'E': text = AssembleEinmalzahlungText(employeeValues); break;
                case 'F': text = AssembleKugText(employeeValues); break;
                case 'a': text = AssembleAltersteilzeitText(employeeValues); break;
                case 'A': text = AssembleAltersteilzeitEzText(employeeValues); break;
                case 'f': text = AssembleAufstockungText(employeeValues); break;
                case 'S': text = AssembleStoerfallText(employeeValues); break;
                case 'P': text = AssemblePraktikantOhneEntgeltText(employeeValues); break;
                default: text = AssembleLaufendeBezuegeText(employeeValues); break;
            }
            // The element is appended as a child of the node passed in; the Block attribute holds
            // blockType as its integer value.
            CXMLEasyNode* node = xmlNode.Node->addChild("Mitarbeiter");
            node->setAttribute("Block", ((int)blockType).ToString());
            node->addChild("Name", employeeValues.employeeName);
            node->addChild("PersonalNr", employeeValues.personalNr);
            node->addChild("Bezugsart", ((char)bezugsArt).ToString());
            node->addChild("Text", text);
            node->addChild("Entgelt", entgelt.ToString());
            // Kurzarbeitergeld and SfnZuschlag appear only for non-zero amounts, and Fehler only
            // for an error other than KeinFehler, so readers of the XML must treat all three as
            // optional.
            if (!kurzArbeit.IsZero())
                node->addChild("Kurzarbeitergeld", kurzArbeit.ToString());
            if (!sfnZuschlag.IsZero())
                node->addChild("SfnZuschlag", sfnZuschlag.ToString());
            if (BlockFehlerEnum.KeinFehler != blockFehler)
                node->addChild("Fehler", ((int)blockFehler).ToString());
            // Caching the wrapped element under kasseId makes the next call for the same fund
            // return it instead of creating a second element.
            block = new XmlEasyNodeContainer(node);
            cache.SetXmlNodeForKasse(kasseId, block);
        }
        return block;
    }

    /// <summary>
    /// The same group value also opens the AV and PV blocks, independently of their keys.
    /// </summary>
    private bool EmployeeHasOwnRvBlock(int personenGruppe)
    {
        return personenGruppe == 110;
    }

    /// <summary>
    /// Fixes the second argument at 0, so among the arguments only the key varies.
    /// </summary>
    private bool EmployeeMustHaveOwnRvBlock(RVKeyEnum rvKey)
    {
        return IsRvBlockNeeded(rvKey, 0);
    }

    /// <summary>
    /// Overload that fixes the second argument at 0; AddPvLaufend adds the person-group 110 case on
    /// top of it.
    /// </summary>
    private bool IsPvBlockNeeded(PVKeyEnum pvKey)
    {
        return IsPvBlockNeeded(pvKey, 0);
    }

    /// <summary>
    /// True when the employee is liable, when a U1 amount exists, or when a non-zero refund is of
    /// the BRUTTOLOHNZAHLUNGEN kind. For example, not liable, u1 of 0 and a PAUSCHAL refund of 40
    /// gives false, so no U1 block is written.
    /// </summary>
    private bool umlagePruefung(EmployeeHealthInsuranceMonth employeeValues)
    {
        return employeeValues.u1Pflicht || !employeeValues.u1.IsZero() || (!employeeValues.aagErstattung.IsZero() && AagErstattungArt.AAG_ERSTATTUNGSART_BRUTTOLOHNZAHLUNGEN == employeeValues.aagErstattungsArt);
    }

    /// <summary>
    /// Refunds play no part here; only liability or a non-zero u2 opens U2.
    /// </summary>
    private bool umlagePruefungU2(EmployeeHealthInsuranceMonth employeeValues)
    {
        return employeeValues.u2Pflicht || !employeeValues.u2.IsZero();
    }
}
