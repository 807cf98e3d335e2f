/*
 * Builds the per-employee contribution lines of a contribution statement as XML and posts each
 * contribution into per-insurer totals. A caller picks one Render* group per kind of pay, and that
 * group creates a fresh cache and calls its Add* methods in a fixed order. Most concrete Add*
 * methods follow one sequence: check key, person group and wanted insurer, render the branch
 * office and insurer headers, let the derived class render the employee block, fill a
 * HealthInsuranceBeitragValues through a Distribute* method, write it with RenderBeitrag and hand
 * it to _healthInsuranceRenderer. The Assemble*Text methods build the matching group headings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using DatensatzberechnungNs;
using LgStdReportFactory;

public abstract partial class EmployeeBeitragsabrechnungXmlRendererBase : IDisposable
{
    /// <summary>
    /// Base class that renders, per employee and payment kind, the branch office, insurer and
    /// employee blocks, and posts each contribution to its insurer. The constants below are
    /// single-bit flags OR'd into forceDisplay, so each must stay a distinct power of two; e.g.
    /// Kv1000 | Rv0100 = 1 + 16 = 17.
    /// </summary>
    protected static int ForceDisplay_Kv1000 = 1;
    protected static int ForceDisplay_Kv2000 = 2;
    protected static int ForceDisplay_Kv3000 = 4;
    protected static int ForceDisplay_Kv6000 = 8;
    protected static int ForceDisplay_Rv0100 = 16;
    protected static int ForceDisplay_Rv0200 = 32;
    protected static int ForceDisplay_Rv0300 = 64;
    protected static int ForceDisplay_Rv0400 = 128;
    protected static int ForceDisplay_Rv0500 = 256;
    protected static int ForceDisplay_Rv0600 = 512;
    protected static int ForceDisplay_Av0010 = 1024;
    protected static int ForceDisplay_Av0020 = 2048;
    protected static int ForceDisplay_Pv0001 = 4096;
    /// <summary>
    /// U1 and U2 are never set by a Distribute* method. AddU1Ez and AddU2Ez pass them directly as
    /// the whole forceDisplay value.
    /// </summary>
    protected static int ForceDisplay_U1 = 8192;
    protected static int ForceDisplay_U2 = 16384;
    /// <summary>
    /// Kv and Pv flag the unnumbered kvAg/kvAn and pvAg/pvAn slots, which DistributeKvBeitrag and
    /// DistributePvBeitrag fill for keys that have no numbered slot.
    /// </summary>
    protected static int ForceDisplay_Kv = 32768;
    protected static int ForceDisplay_Pv = 65536;

    /// <summary>
    /// Only UmlageOnly is tested in this class. In that mode Korrektur and Storno blocks keep their
    /// path's normal posting type instead of becoming Stornierung.
    /// </summary>
    protected EmployeeBAXmlRendererMode _rendererMode;
    /// <summary>
    /// When this is set and an employee's dateAbrech equals dateWritten, each Assemble*Text method
    /// switches to its suffixed heading (" / Vormonat" or " / aktueller Abrechnungsmonat").
    /// </summary>
    protected bool _istVereinfachtesSchaetzverfahren;
    /// <summary>
    /// Filter read by IsKasseWanted. The caller's list is stored by reference, not copied, so later
    /// changes to it change which insurers are rendered. An empty list admits every positive id.
    /// </summary>
    protected List<int> _kassenIds;
    /// <summary>
    /// Billing month. It is passed to the branch office and insurer renderers, and GetBlockFehler
    /// compares it with the current clock.
    /// </summary>
    protected DateTime _dateAbrech;
    /// <summary>
    /// Insurer that receives the flat-rate tax in AddPauschSteuer. A value of 0 or below suppresses
    /// that posting entirely.
    /// </summary>
    protected int _knappschaftId;
    /// <summary>
    /// Renders the branch office header. The node it returns becomes the parent of the insurer
    /// header, as RenderBsAndKasse shows.
    /// </summary>
    protected BranchOfficeXmlRenderer _branchOfficeRenderer;
    /// <summary>
    /// Renders insurer headers, writes the contribution values for RenderBeitrag and receives every
    /// AddBeitragToKasse posting made by this class.
    /// </summary>
    protected HealthInsuranceXmlRenderer _healthInsuranceRenderer;
    protected LgEmployeeWageTypeProvider _wageTypeProvider;

    #region Abstract methods — must be implemented by derived classes

    /// <summary>
    /// Implemented by derived classes; nothing in this class calls it.
    /// </summary>
    public abstract void Render(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);

    /// <summary>
    /// The six current-pay Add* methods belong to derived classes. RenderLaufendeBezuege calls them
    /// in the order KV, RV, AV, PV, U1, U2 with one shared cache and then calls AddPauschSteuer.
    /// </summary>
    public abstract void AddKvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);

    public abstract void AddRvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);

    public abstract void AddAvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);

    public abstract void AddPvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);

    public abstract void AddU1Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);

    public abstract void AddU2Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);

    /// <summary>
    /// Every concrete Add* method here calls this right after RenderBsAndKasse and passes the
    /// insurer node as xmlNode. The returned container is the parent of the Beitrag element that
    /// RenderBeitrag writes. bezugsArt is a fixed constant per path: 69 one-off pay, 70 Kug, 97
    /// Altersteilzeit, 65 Altersteilzeit one-off, 102 Aufstockung, 83 Störfall, 80 interns.
    /// kurzArbeit comes from kugKurzarbeiterGeld on the Kug paths and is 0 on all others.
    /// sfnZuschlag is always 0 from this class.
    /// </summary>
    public abstract XmlEasyNodeContainer RenderEmployeeBlock(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, int kasseId, ExactFloat entgelt, sbyte bezugsArt, BlockFehlerEnum blockFehler, ExactFloat kurzArbeit, ExactFloat sfnZuschlag, XmlEasyNodeContainer xmlNode);

    /// <summary>
    /// Writes one contribution line below the employee block: branch, key, days, gross and
    /// the amounts of the set. -999 stands for "none" in keyDisplay (levies) and tage (Störfall),
    /// so those are left out then.
    /// </summary>
    public unsafe void RenderBeitrag(int kasseId, BlockTypeEnum blockType, int forceDisplay, string beitragArt, short keyDisplay, short tage, ExactFloat brutto, HealthInsuranceBeitragValues beitrag, XmlEasyNodeContainer xmlNode)
    {
        // Beitrag is appended under the container returned by RenderEmployeeBlock, so each
        // contribution line sits inside its own employee block. The children follow in a fixed
        // order: Art, optional Schluessel, optional Tage, Brutto, then the values.
        CXMLEasyNode* node = xmlNode.Node->addChild("Beitrag");
        node->addChild("Art", beitragArt);
        if (keyDisplay != -999)
            node->addChild("Schluessel", keyDisplay.ToString());
        if (tage != -999)
            node->addChild("Tage", tage.ToString());
        node->addChild("Brutto", brutto.ToString());
        // forceDisplay carries the bits set by the Distribute* call, or ForceDisplay_U1/U2, and
        // tells RenderBeitragValues which slots to show. It is 0 when the key matched no case.
        HealthInsuranceXmlRenderer.RenderBeitragValues(node, beitrag, forceDisplay);
        // The node handle from addChild is released only after every child has been written. It
        // must not be touched after this line.
        CXMLEasyNode.Release(node);
    }

    #endregion

    /// <summary>
    /// Only stores its arguments; nothing is rendered until a Render* group is called. The
    /// renderers, the wage type provider and the id list are kept as references.
    /// </summary>
    public EmployeeBeitragsabrechnungXmlRendererBase(EmployeeBAXmlRendererMode rendererMode, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool istVereinfachtesSchaetzverfahren, List<int> kassenIds, DateTime dateAbrech, int knappschaftId, BranchOfficeXmlRenderer branchOfficeRenderer, HealthInsuranceXmlRenderer healthInsuranceRenderer, LgEmployeeWageTypeProvider wageTypeProvider)
    {
        _rendererMode = rendererMode;
        _istVereinfachtesSchaetzverfahren = istVereinfachtesSchaetzverfahren;
        _kassenIds = kassenIds;
        _dateAbrech = dateAbrech;
        _knappschaftId = knappschaftId;
        _branchOfficeRenderer = branchOfficeRenderer;
        _healthInsuranceRenderer = healthInsuranceRenderer;
        _wageTypeProvider = wageTypeProvider;
    }

    #region Laufende Bezuge

    /// <summary>
    /// Creates one cache per group. The same instance reaches each Add* call, and through them each
    /// RenderEmployeeBlock call, in this group; the next group gets a new one. The flat-rate tax
    /// step runs last, under the same parent node.
    /// </summary>
    public void RenderLaufendeBezuege(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddKvLaufend(employeeValues, cache, blockType, xmlNode);
        AddRvLaufend(employeeValues, cache, blockType, xmlNode);
        AddAvLaufend(employeeValues, cache, blockType, xmlNode);
        AddPvLaufend(employeeValues, cache, blockType, xmlNode);
        AddU1Laufend(employeeValues, cache, blockType, xmlNode);
        AddU2Laufend(employeeValues, cache, blockType, xmlNode);
        AddPauschSteuer(employeeValues, cache, blockType, xmlNode);
    }

    /// <summary>
    /// One-off pay group, covering KV, RV, AV, PV, U1 and U2. All six read the *Ez fields (key,
    /// insurer, branch office, gross, days). There is no flat-rate tax step.
    /// </summary>
    public void RenderEinmalzahlungen(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddKvEz(employeeValues, cache, blockType, xmlNode);
        AddRvEz(employeeValues, cache, blockType, xmlNode);
        AddAvEz(employeeValues, cache, blockType, xmlNode);
        AddPvEz(employeeValues, cache, blockType, xmlNode);
        AddU1Ez(employeeValues, cache, blockType, xmlNode);
        AddU2Ez(employeeValues, cache, blockType, xmlNode);
    }

    /// <summary>
    /// Short-time work covers KV, RV and PV only, with no AV or levy step. All three read the
    /// current-pay keys, insurers and branch office, not the *Ez ones.
    /// </summary>
    public void RenderKurzarbeit(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddKvKug(employeeValues, cache, blockType, xmlNode);
        AddRvKug(employeeValues, cache, blockType, xmlNode);
        AddPvKug(employeeValues, cache, blockType, xmlNode);
    }

    /// <summary>
    /// RV only, with a fresh cache even though the group has a single call.
    /// </summary>
    public void RenderAltersteilzeit(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddRvAltersteilzeit(employeeValues, cache, blockType, xmlNode);
    }

    /// <summary>
    /// RV only. Days and branch office come from the one-off fields, while the key and insurer are
    /// the current-pay ones (see AddRvAltersteilzeitEz).
    /// </summary>
    public void RenderAltersteilzeitEz(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddRvAltersteilzeitEz(employeeValues, cache, blockType, xmlNode);
    }

    /// <summary>
    /// RV only. The amount is booked on the employee side, as AddRvAufstockung shows.
    /// </summary>
    public void RenderAufstockung(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddRvAufstockung(employeeValues, cache, blockType, xmlNode);
    }

    /// <summary>
    /// KV, RV, AV and PV in that order. All four leave out the Tage element by passing -999.
    /// </summary>
    public void RenderStoerfall(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddKvStoerfall(employeeValues, cache, blockType, xmlNode);
        AddRvStoerfall(employeeValues, cache, blockType, xmlNode);
        AddAvStoerfall(employeeValues, cache, blockType, xmlNode);
        AddPvStoerfall(employeeValues, cache, blockType, xmlNode);
    }

    /// <summary>
    /// RV and AV only. Both post as BeitragTypeEnum.Praktikant unless the block is cancelled.
    /// </summary>
    public void RenderPraktikant(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
        AddRvPraktikant(employeeValues, cache, blockType, xmlNode);
        AddAvPraktikant(employeeValues, cache, blockType, xmlNode);
    }

    #endregion

    #region Pausch Steuer

    /// <summary>
    /// Posts the flat-rate tax, employer plus employee share, to _knappschaftId. Unlike the other
    /// Add* methods it renders only the branch office and insurer headers. It writes no employee
    /// block or Beitrag line and never uses cache.
    /// </summary>
    public void AddPauschSteuer(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        int kasseId;

        // Check if there's any pauschalsteuer
        if (!employeeValues.pauschStAg.IsZero() || !employeeValues.pauschStAn.IsZero())
        {
            // If both shares are zero, everything is skipped, headers included. The kasseId > 0
            // test rejects a non-positive id even when a non-empty _kassenIds contains it; with an
            // empty list IsKasseWanted already rejects such an id.
            kasseId = _knappschaftId;
            if (kasseId > 0 && IsKasseWanted(kasseId))
            {
                // Called only for the headers it writes. The returned insurer node is not kept
                // because no employee block follows.
                RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);

                beitrag = new HealthInsuranceBeitragValues();
                // Example: pauschStAg 30 and pauschStAn 10 put 40 into pauschSteuer.
                beitrag.pauschSteuer.Assign(employeeValues.pauschStAg + employeeValues.pauschStAn);
                if (blockType == BlockTypeEnum.Original || blockType == BlockTypeEnum.Korrektur)
                {
                    // For Original and Korrektur, the unary-minus result of beitrag replaces it
                    // before posting. Storno and any other block type post it as assigned above.
                    beitrag = -beitrag;
                }

                int betriebsStaetteId = employeeValues.betriebsStaetteId;
                BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                // Outside UmlageOnly, Korrektur and Storno post as Stornierung. In UmlageOnly, and
                // for every other block type, the posting stays Normal. Most Add* methods below
                // repeat this rule with their own default type.
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly)
                {
                    if (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno)
                        beitragType = BeitragTypeEnum.Stornierung;
                }
                _healthInsuranceRenderer.AddBeitragToKasse(betriebsStaetteId, kasseId, beitragType, beitrag);
                // beitrag is disposed right after posting and must not be used after this line.
                beitrag.Dispose();
            }
        }
    }

    #endregion

    #region Einmalzahlungen

    /// <summary>
    /// Sets the pattern for the concrete Add* methods: check key and person group, check the
    /// insurer, render headers, let the derived class render the employee block, fill and write the
    /// contribution, post it, dispose. Here the one-off fields are used throughout, including
    /// betriebsStaetteIdEz for both the header and the posting.
    /// </summary>
    public void AddKvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        // personenGruppeEz decides here, not personenGruppe. The filtered key list is in
        // IsKvBlockNeeded.
        if (IsKvBlockNeeded(employeeValues.kvKeyEz, employeeValues.personenGruppeEz))
        {
            int kvKasse = employeeValues.kvKasseEz;
            if (IsKasseWanted(kvKasse))
            {
                // Computed once and used twice: passed to RenderEmployeeBlock and stored on
                // beitrag as an int.
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string kvName = "KV";
                ExactFloat kv = new ExactFloat(employeeValues.kvBruttoEz);

                // Writes the branch office header, then the insurer header under it. The insurer
                // node is the parent for the employee block.
                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kvKasse, xmlNode);
                // The employee block gets entgeltEz as pay and bezugsArt 69. Short-time pay and
                // the last amount are zero on this path.
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, kvKasse,
                    new ExactFloat(employeeValues.entgeltEz), 69, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d),
                    vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                // atzFehler is set only for the personenGruppe 103 case of GetBlockFehler.
                // ZeitraumFehler is recorded only through blockFehler.
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler)
                    beitrag.atzFehler = true;

                // Starts at 0, so only the bit set by DistributeKvBeitrag reaches RenderBeitrag.
                // Example: kvKeyEz K2 fills kv2000Ag/An and leaves forceDisplay at 2.
                int forceDisplay = 0;
                DistributeKvBeitrag(employeeValues.kvKeyEz, new ExactFloat(employeeValues.kvAgEz), new ExactFloat(employeeValues.kvAnEz), ref forceDisplay, beitrag);
                // Brutto in the Beitrag line shows kvBruttoEz, while the employee block above
                // received entgeltEz.
                ExactFloat kvDisplay = new ExactFloat(kv);
                RenderBeitrag(kvKasse, blockType, forceDisplay, kvName, employeeValues.kvKeyDisplayEz, employeeValues.kvTageEz, kvDisplay, beitrag, block);
                BeitragTypeEnum btEz = BeitragTypeEnum.Normal;
                // Same posting rule as in AddPauschSteuer, written as nested ifs.
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly)
                    if (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno)
                        btEz = BeitragTypeEnum.Stornierung;
                // Posted under betriebsStaetteIdEz, the branch office whose header was rendered
                // above.
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kvKasse, btEz, beitrag);
                // Both disposals come last, after RenderBeitrag and the posting have read beitrag
                // and kv.
                beitrag.Dispose();
                kv.Dispose();
            }
        }
    }

    /// <summary>
    /// Same steps as AddKvEz for RV with the one-off fields. rvKeyDisplayEz is cast to short for
    /// RenderBeitrag.
    /// </summary>
    public void AddRvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsRvBlockNeeded(employeeValues.rvKeyEz, employeeValues.personenGruppeEz))
        {
            int rvKasse = employeeValues.rvKasseEz;
            if (IsKasseWanted(rvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string rvName = "RV";
                ExactFloat rv = new ExactFloat(employeeValues.rvBruttoEz);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, rvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, new ExactFloat(employeeValues.entgeltEz), 69,
                    blockFehler, new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                // Example: rvKeyEz R3 fills rv0300Ag/An and sets bit 64. R0 and R7 reach this line
                // only when personenGruppeEz is 110, and then no slot is filled and forceDisplay
                // stays 0.
                DistributeRvBeitrag(employeeValues.rvKeyEz, new ExactFloat(employeeValues.rvAgEz), new ExactFloat(employeeValues.rvAnEz), ref forceDisplay, beitrag);
                ExactFloat rvDisplay = new ExactFloat(rv);
                RenderBeitrag(rvKasse, blockType, forceDisplay, rvName, (short)employeeValues.rvKeyDisplayEz, employeeValues.rvTageEz, rvDisplay, beitrag, block);
                BeitragTypeEnum btEz = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    btEz = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, rvKasse, btEz, beitrag);
                beitrag.Dispose();
                rv.Dispose();
            }
        }
    }

    /// <summary>
    /// Same steps as AddKvEz for AV with the one-off fields. Only A1, A2 and A11 fill a slot in
    /// DistributeAvBeitrag.
    /// </summary>
    public void AddAvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsAvBlockNeeded(employeeValues.avKeyEz, employeeValues.personenGruppeEz))
        {
            int avKasse = employeeValues.avKasseEz;
            if (IsKasseWanted(avKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string avName = "AV";
                ExactFloat av = new ExactFloat(employeeValues.avBruttoEz);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, avKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, avKasse, new ExactFloat(employeeValues.entgeltEz), 69,
                    blockFehler, new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                // Example: avKeyEz A11 shares the A2 slot, so it fills av0020Ag/An and sets bit
                // 2048.
                DistributeAvBeitrag(employeeValues.avKeyEz, new ExactFloat(employeeValues.avAgEz), new ExactFloat(employeeValues.avAnEz), ref forceDisplay, beitrag);
                ExactFloat avDisplay = new ExactFloat(av);
                RenderBeitrag(avKasse, blockType, forceDisplay, avName, (short)employeeValues.avKeyDisplayEz, employeeValues.avTageEz, avDisplay, beitrag, block);
                BeitragTypeEnum btEz = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    btEz = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, avKasse, btEz, beitrag);
                beitrag.Dispose();
                av.Dispose();
            }
        }
    }

    /// <summary>
    /// Same steps as AddKvEz for PV with the one-off fields.
    /// </summary>
    public void AddPvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsPvBlockNeeded(employeeValues.pvKeyEz, employeeValues.personenGruppeEz))
        {
            int pvKasse = employeeValues.pvKasseEz;
            if (IsKasseWanted(pvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string pvName = "PV";
                ExactFloat pv = new ExactFloat(employeeValues.pvBruttoEz);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, pvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, pvKasse, new ExactFloat(employeeValues.entgeltEz), 69,
                    blockFehler, new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                // Example: pvKeyEz P15 fills pv0001Ag/An with bit 4096. P8 goes to the unnumbered
                // pvAg/pvAn slot with ForceDisplay_Pv = 65536.
                DistributePvBeitrag(employeeValues.pvKeyEz, new ExactFloat(employeeValues.pvAgEz), new ExactFloat(employeeValues.pvAnEz), ref forceDisplay, beitrag);
                ExactFloat pvDisplay = new ExactFloat(pv);
                RenderBeitrag(pvKasse, blockType, forceDisplay, pvName, (short)employeeValues.pvKeyDisplayEz, employeeValues.pvTageEz, pvDisplay, beitrag, block);
                BeitragTypeEnum btEz = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    btEz = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, pvKasse, btEz, beitrag);
                beitrag.Dispose();
                pv.Dispose();
            }
        }
    }

    /// <summary>
    /// Levy path. It is gated by u1PflichtEz instead of a key check and posts to umlageKasseEz. The
    /// amount goes straight into beitrag.u1 without a Distribute* step, and umlageBruttoEz is the
    /// displayed gross.
    /// </summary>
    public void AddU1Ez(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (employeeValues.u1PflichtEz)
        {
            int umlageKasse = employeeValues.umlageKasseEz;
            if (IsKasseWanted(umlageKasse))
            {
                // Uses the one-argument GetBlockFehler, so personenGruppe 103 still gives
                // TriggerAtzFehler on this levy path.
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string u1Name = "U1";
                ExactFloat umlageBrutto = new ExactFloat(employeeValues.umlageBruttoEz);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, umlageKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, umlageKasse, new ExactFloat(employeeValues.entgeltEz), 69,
                    blockFehler, new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                beitrag.u1.Assign(employeeValues.u1Ez);
                ExactFloat umlageDisplay = new ExactFloat(umlageBrutto);
                // U1 has no key to distribute, so its display flag ForceDisplay_U1 is passed
                // directly. -999 stands where other blocks pass the key display value.
                RenderBeitrag(umlageKasse, blockType, ForceDisplay_U1, u1Name, -999, employeeValues.umlageTageEz, umlageDisplay, beitrag, block);
                BeitragTypeEnum btEz = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    btEz = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, umlageKasse, btEz, beitrag);
                beitrag.Dispose();
                umlageBrutto.Dispose();
            }
        }
    }

    /// <summary>
    /// Same as AddU1Ez with u2PflichtEz and beitrag.u2. U1 and U2 share umlageKasseEz, gross and
    /// days, so when both apply, each writes its own headers and employee block for the same
    /// insurer.
    /// </summary>
    public void AddU2Ez(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (employeeValues.u2PflichtEz)
        {
            int umlageKasse = employeeValues.umlageKasseEz;
            if (IsKasseWanted(umlageKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string u2Name = "U2";
                ExactFloat umlageBrutto = new ExactFloat(employeeValues.umlageBruttoEz);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, umlageKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, umlageKasse, new ExactFloat(employeeValues.entgeltEz), 69,
                    blockFehler, new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                beitrag.u2.Assign(employeeValues.u2Ez);
                ExactFloat umlageDisplay = new ExactFloat(umlageBrutto);
                // ForceDisplay_U2 is passed directly for the same reason as in AddU1Ez.
                RenderBeitrag(umlageKasse, blockType, ForceDisplay_U2, u2Name, -999, employeeValues.umlageTageEz, umlageDisplay, beitrag, block);
                BeitragTypeEnum btEz = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    btEz = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, umlageKasse, btEz, beitrag);
                beitrag.Dispose();
                umlageBrutto.Dispose();
            }
        }
    }

    #endregion

    #region Kurzarbeit

    /// <summary>
    /// Short-time work KV with the current-pay key, insurer, person group and branch office. Only
    /// the employer share kugKvAg is booked. kugEntgelt is the pay and kugKurzarbeiterGeld the
    /// short-time pay passed to RenderEmployeeBlock, and kugKvPvBrutto is the displayed gross.
    /// </summary>
    public void AddKvKug(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsKvBlockNeeded(employeeValues.kvKey, employeeValues.personenGruppe))
        {
            int kvKasse = employeeValues.kvKasse;
            if (IsKasseWanted(kvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string kvName = "KV";
                ExactFloat kv = new ExactFloat(employeeValues.kugKvPvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, kvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, kvKasse, new ExactFloat(employeeValues.kugEntgelt), 70, blockFehler,
                    new ExactFloat(employeeValues.kugKurzarbeiterGeld), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                // The employee side is fixed at 0, so only the Ag slot chosen by kvKey carries an
                // amount. Example: K1 with kugKvAg 12 sets kv1000Ag 12, kv1000An 0 and bit 1.
                DistributeKvBeitrag(employeeValues.kvKey, new ExactFloat(employeeValues.kugKvAg), new ExactFloat(0d), ref forceDisplay, beitrag);
                ExactFloat kvDisplay = new ExactFloat(kv);
                RenderBeitrag(kvKasse, blockType, forceDisplay, kvName, (short)employeeValues.kvKeyDisplay, employeeValues.kvTage, kvDisplay, beitrag, block);
                // Kug postings default to Nachberechnung, not Normal. Outside UmlageOnly,
                // Korrektur and Storno turn them into Stornierung; otherwise they stay
                // Nachberechnung, and in UmlageOnly they always do.
                BeitragTypeEnum beitragType = BeitragTypeEnum.Nachberechnung;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly)
                {
                    if (blockType != BlockTypeEnum.Korrektur && blockType != BlockTypeEnum.Storno)
                        beitragType = BeitragTypeEnum.Nachberechnung;
                    else
                        beitragType = BeitragTypeEnum.Stornierung;
                }
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kvKasse, beitragType, beitrag);
                beitrag.Dispose();
                kv.Dispose();
            }
        }
    }

    /// <summary>
    /// Same as AddKvKug for RV, with kugRvBrutto as displayed gross and kugRvAg as the employer
    /// share.
    /// </summary>
    public void AddRvKug(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
        {
            int rvKasse = employeeValues.rvKasse;
            if (IsKasseWanted(rvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string rvName = "RV";
                ExactFloat rv = new ExactFloat(employeeValues.kugRvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, rvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, new ExactFloat(employeeValues.kugEntgelt), 70, blockFehler,
                    new ExactFloat(employeeValues.kugKurzarbeiterGeld), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeRvBeitrag(employeeValues.rvKey, new ExactFloat(employeeValues.kugRvAg), new ExactFloat(0d), ref forceDisplay, beitrag);
                ExactFloat rvDisplay = new ExactFloat(rv);
                RenderBeitrag(rvKasse, blockType, forceDisplay, rvName, (short)employeeValues.rvKeyDisplay, employeeValues.rvTage, rvDisplay, beitrag, block);
                BeitragTypeEnum beitragType = BeitragTypeEnum.Nachberechnung;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly)
                {
                    if (blockType != BlockTypeEnum.Korrektur && blockType != BlockTypeEnum.Storno)
                        beitragType = BeitragTypeEnum.Nachberechnung;
                    else
                        beitragType = BeitragTypeEnum.Stornierung;
                }
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, rvKasse, beitragType, beitrag);
                beitrag.Dispose();
                rv.Dispose();
            }
        }
    }

    /// <summary>
    /// Same as AddKvKug for PV. It shares kugKvPvBrutto as displayed gross with the KV path and
    /// books kugPvAg.
    /// </summary>
    public void AddPvKug(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsPvBlockNeeded(employeeValues.pvKey, employeeValues.personenGruppe))
        {
            int pvKasse = employeeValues.pvKasse;
            if (IsKasseWanted(pvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string pvName = "PV";
                ExactFloat pv = new ExactFloat(employeeValues.kugKvPvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, pvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, pvKasse, new ExactFloat(employeeValues.kugEntgelt), 70, blockFehler,
                    new ExactFloat(employeeValues.kugKurzarbeiterGeld), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributePvBeitrag(employeeValues.pvKey, new ExactFloat(employeeValues.kugPvAg), new ExactFloat(0d), ref forceDisplay, beitrag);
                ExactFloat pvDisplay = new ExactFloat(pv);
                RenderBeitrag(pvKasse, blockType, forceDisplay, pvName, (short)employeeValues.pvKeyDisplay, employeeValues.pvTage, pvDisplay, beitrag, block);
                BeitragTypeEnum beitragType = BeitragTypeEnum.Nachberechnung;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly)
                {
                    if (blockType != BlockTypeEnum.Korrektur && blockType != BlockTypeEnum.Storno)
                        beitragType = BeitragTypeEnum.Nachberechnung;
                    else
                        beitragType = BeitragTypeEnum.Stornierung;
                }
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, pvKasse, beitragType, beitrag);
                beitrag.Dispose();
                pv.Dispose();
            }
        }
    }

    #endregion

    #region Altersteilzeit

    /// <summary>
    /// RV on notional Altersteilzeit pay. atzFiktiv is both the pay in the employee block and the
    /// displayed gross, and only the employer share atzRvAg is booked. The posting is Normal unless
    /// cancelled.
    /// </summary>
    public void AddRvAltersteilzeit(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
        {
            int rvKasse = employeeValues.rvKasse;
            if (IsKasseWanted(rvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string rvName = "RV";
                ExactFloat atzFiktiv = new ExactFloat(employeeValues.atzFiktiv);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, rvKasse, xmlNode);
                // bezugsArt 97. A separate copy of atzFiktiv goes to the employee block, so the
                // local atzFiktiv stays alive for the display copy and is disposed at the end.
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, new ExactFloat(employeeValues.atzFiktiv), 97, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeRvBeitrag(employeeValues.rvKey, new ExactFloat(employeeValues.atzRvAg), new ExactFloat(0d), ref forceDisplay, beitrag);
                ExactFloat rvDisplay = new ExactFloat(atzFiktiv);
                RenderBeitrag(rvKasse, blockType, forceDisplay, rvName, (short)employeeValues.rvKeyDisplay, employeeValues.rvTage, rvDisplay, beitrag, block);
                BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    beitragType = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, rvKasse, beitragType, beitrag);
                beitrag.Dispose();
                atzFiktiv.Dispose();
            }
        }
    }

    /// <summary>
    /// One-off Altersteilzeit. It uses atzFiktivEz, atzRvAgEz and atzRvTage and renders and posts
    /// under betriebsStaetteIdEz. The key, insurer and person group are the current-pay ones:
    /// rvKey, rvKasse and personenGruppe.
    /// </summary>
    public void AddRvAltersteilzeitEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
        {
            int rvKasse = employeeValues.rvKasse;
            if (IsKasseWanted(rvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string rvName = "RV";
                ExactFloat atzFiktivEz = new ExactFloat(employeeValues.atzFiktivEz);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, rvKasse, xmlNode);
                // bezugsArt 65 on this path.
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, new ExactFloat(employeeValues.atzFiktivEz), 65, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeRvBeitrag(employeeValues.rvKey, new ExactFloat(employeeValues.atzRvAgEz), new ExactFloat(0d), ref forceDisplay, beitrag);
                ExactFloat rvDisplay = new ExactFloat(atzFiktivEz);
                RenderBeitrag(rvKasse, blockType, forceDisplay, rvName, (short)employeeValues.rvKeyDisplay, employeeValues.atzRvTage, rvDisplay, beitrag, block);
                BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly)
                {
                    if (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno)
                        beitragType = BeitragTypeEnum.Stornierung;
                }
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, rvKasse, beitragType, beitrag);
                beitrag.Dispose();
                atzFiktivEz.Dispose();
            }
        }
    }

    #endregion

    #region Aufstockung

    /// <summary>
    /// Top-up RV. aufstockungRvBrutto is both the pay and the displayed gross. Unlike the other
    /// notional paths, the amount aufstockungRv goes into the An slot and the Ag side is 0. Days
    /// come from aufstockungRvTage.
    /// </summary>
    public void AddRvAufstockung(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
        {
            int rvKasse = employeeValues.rvKasse;
            if (IsKasseWanted(rvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string rvName = "RV";
                ExactFloat rv = new ExactFloat(employeeValues.aufstockungRvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, rvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, new ExactFloat(employeeValues.aufstockungRvBrutto), 102, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                // Example: rvKey R1 with aufstockungRv 20 leaves rv0100Ag at 0, sets rv0100An to
                // 20 and sets bit 16.
                DistributeRvBeitrag(employeeValues.rvKey, new ExactFloat(0d), new ExactFloat(employeeValues.aufstockungRv), ref forceDisplay, beitrag);
                ExactFloat rvDisplay = new ExactFloat(rv);
                RenderBeitrag(rvKasse, blockType, forceDisplay, rvName, (short)employeeValues.rvKeyDisplay, employeeValues.aufstockungRvTage, rvDisplay, beitrag, block);
                BeitragTypeEnum bt = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    bt = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, rvKasse, bt, beitrag);
                beitrag.Dispose();
                rv.Dispose();
            }
        }
    }

    #endregion

    #region Störfall

    /// <summary>
    /// Störfall KV. stoerfall is the pay in the employee block with bezugsArt 83, stoerfallKvBrutto
    /// is the displayed gross, and both shares stoerfallKvAg and stoerfallKvAn are booked. The key
    /// display is still written, but the day count is not.
    /// </summary>
    public void AddKvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsKvBlockNeeded(employeeValues.kvKey, employeeValues.personenGruppe))
        {
            int kvKasse = employeeValues.kvKasse;
            if (IsKasseWanted(kvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string kvName = "KV";
                ExactFloat kv = new ExactFloat(employeeValues.stoerfallKvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, kvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, kvKasse, new ExactFloat(employeeValues.stoerfall), 83, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeKvBeitrag(employeeValues.kvKey, new ExactFloat(employeeValues.stoerfallKvAg), new ExactFloat(employeeValues.stoerfallKvAn), ref forceDisplay, beitrag);
                ExactFloat kvDisplay = new ExactFloat(kv);
                RenderBeitrag(kvKasse, blockType, forceDisplay, kvName, (short)employeeValues.kvKeyDisplay, -999, kvDisplay, beitrag, block);
                BeitragTypeEnum bt = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    bt = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kvKasse, bt, beitrag);
                beitrag.Dispose();
                kv.Dispose();
            }
        }
    }

    /// <summary>
    /// Same as AddKvStoerfall for RV, with stoerfallRvBrutto and both stoerfallRv shares.
    /// </summary>
    public void AddRvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
        {
            int rvKasse = employeeValues.rvKasse;
            if (IsKasseWanted(rvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string rvName = "RV";
                ExactFloat rv = new ExactFloat(employeeValues.stoerfallRvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, rvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, new ExactFloat(employeeValues.stoerfall), 83, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeRvBeitrag(employeeValues.rvKey, new ExactFloat(employeeValues.stoerfallRvAg), new ExactFloat(employeeValues.stoerfallRvAn), ref forceDisplay, beitrag);
                ExactFloat rvDisplay = new ExactFloat(rv);
                RenderBeitrag(rvKasse, blockType, forceDisplay, rvName, (short)employeeValues.rvKeyDisplay, -999, rvDisplay, beitrag, block);
                BeitragTypeEnum bt = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    bt = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, rvKasse, bt, beitrag);
                beitrag.Dispose();
                rv.Dispose();
            }
        }
    }

    /// <summary>
    /// Same as AddKvStoerfall for AV, with stoerfallAvBrutto and both stoerfallAv shares.
    /// </summary>
    public void AddAvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsAvBlockNeeded(employeeValues.avKey, employeeValues.personenGruppe))
        {
            int avKasse = employeeValues.avKasse;
            if (IsKasseWanted(avKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string avName = "AV";
                ExactFloat av = new ExactFloat(employeeValues.stoerfallAvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, avKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, avKasse, new ExactFloat(employeeValues.stoerfall), 83, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeAvBeitrag(employeeValues.avKey, new ExactFloat(employeeValues.stoerfallAvAg), new ExactFloat(employeeValues.stoerfallAvAn), ref forceDisplay, beitrag);
                ExactFloat avDisplay = new ExactFloat(av);
                RenderBeitrag(avKasse, blockType, forceDisplay, avName, (short)employeeValues.avKeyDisplay, -999, avDisplay, beitrag, block);
                BeitragTypeEnum bt = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    bt = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, avKasse, bt, beitrag);
                beitrag.Dispose();
                av.Dispose();
            }
        }
    }

    /// <summary>
    /// Same as AddKvStoerfall for PV, with stoerfallPvBrutto and both stoerfallPv shares.
    /// </summary>
    public void AddPvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsPvBlockNeeded(employeeValues.pvKey, employeeValues.personenGruppe))
        {
            int pvKasse = employeeValues.pvKasse;
            if (IsKasseWanted(pvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string pvName = "PV";
                ExactFloat pv = new ExactFloat(employeeValues.stoerfallPvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, pvKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, pvKasse, new ExactFloat(employeeValues.stoerfall), 83, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributePvBeitrag(employeeValues.pvKey, new ExactFloat(employeeValues.stoerfallPvAg), new ExactFloat(employeeValues.stoerfallPvAn), ref forceDisplay, beitrag);
                ExactFloat pvDisplay = new ExactFloat(pv);
                RenderBeitrag(pvKasse, blockType, forceDisplay, pvName, (short)employeeValues.pvKeyDisplay, -999, pvDisplay, beitrag, block);
                BeitragTypeEnum bt = BeitragTypeEnum.Normal;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    bt = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, pvKasse, bt, beitrag);
                beitrag.Dispose();
                pv.Dispose();
            }
        }
    }

    #endregion

    #region Praktikanten

    /// <summary>
    /// Intern RV. praktikantSvBrutto is both the pay and the displayed gross, and only the employer
    /// share praktikantRvAg is booked. The posting defaults to Praktikant and becomes Stornierung
    /// only for Korrektur or Storno outside UmlageOnly.
    /// </summary>
    public void AddRvPraktikant(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
        {
            int rvKasse = employeeValues.rvKasse;
            if (IsKasseWanted(rvKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string rvName = "RV";
                ExactFloat rv = new ExactFloat(employeeValues.praktikantSvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, rvKasse, xmlNode);
                // bezugsArt 80. The pay passed here is a copy of rv, so rv stays alive for the
                // display copy and is disposed at the end.
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, rvKasse, new ExactFloat(rv), 80, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeRvBeitrag(employeeValues.rvKey, new ExactFloat(employeeValues.praktikantRvAg), new ExactFloat(0d), ref forceDisplay, beitrag);
                ExactFloat rvDisplay = new ExactFloat(rv);
                RenderBeitrag(rvKasse, blockType, forceDisplay, rvName, (short)employeeValues.rvKeyDisplay, employeeValues.rvTage, rvDisplay, beitrag, block);
                BeitragTypeEnum bt = BeitragTypeEnum.Praktikant;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    bt = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, rvKasse, bt, beitrag);
                beitrag.Dispose();
                rv.Dispose();
            }
        }
    }

    /// <summary>
    /// Same as AddRvPraktikant for AV. It books praktikantAvAg and takes days from avTage.
    /// </summary>
    public void AddAvPraktikant(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
    {
        HealthInsuranceBeitragValues beitrag = null;
        if (IsAvBlockNeeded(employeeValues.avKey, employeeValues.personenGruppe))
        {
            int avKasse = employeeValues.avKasse;
            if (IsKasseWanted(avKasse))
            {
                BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);
                string avName = "AV";
                ExactFloat sv = new ExactFloat(employeeValues.praktikantSvBrutto);

                XmlEasyNodeContainer vorspannMitKasse = RenderBsAndKasse(employeeValues.betriebsStaetteId, avKasse, xmlNode);
                XmlEasyNodeContainer block = RenderEmployeeBlock(employeeValues, cache, blockType, avKasse, new ExactFloat(sv), 80, blockFehler,
                    new ExactFloat(0d), new ExactFloat(0d), vorspannMitKasse);

                beitrag = new HealthInsuranceBeitragValues();
                beitrag.blockFehler = (int)blockFehler;
                if (blockFehler == BlockFehlerEnum.TriggerAtzFehler) beitrag.atzFehler = true;

                int forceDisplay = 0;
                DistributeAvBeitrag(employeeValues.avKey, new ExactFloat(employeeValues.praktikantAvAg), new ExactFloat(0d), ref forceDisplay, beitrag);
                ExactFloat avDisplay = new ExactFloat(sv);
                RenderBeitrag(avKasse, blockType, forceDisplay, avName, (short)employeeValues.avKeyDisplay, employeeValues.avTage, avDisplay, beitrag, block);
                BeitragTypeEnum bt = BeitragTypeEnum.Praktikant;
                if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly && (blockType == BlockTypeEnum.Korrektur || blockType == BlockTypeEnum.Storno))
                    bt = BeitragTypeEnum.Stornierung;
                _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, avKasse, bt, beitrag);
                beitrag.Dispose();
                sv.Dispose();
            }
        }
    }

    #endregion

    #region Util methods

    /// <summary>
    /// Picks one amount from wageInfo and stores a new ExactFloat copy of it in h. Net pay comes
    /// first: when GetNettoLohn() is true, GetDmpfVollGehalt is always used. Otherwise GetBasis()
    /// chooses the getter: 6000, 0, 1000 and 2000 each have their own, and 9000, 9001, 9011 and
    /// 9021 share GetDmpfBetrag. Any other basis, such as 3000, -1 or 7000, keeps the initial 0.
    /// </summary>
    public void ReadBetrag(ref ExactFloat h, EmployeeWageTypeInformation wageInfo)
    {
        bool isNettoLohn = wageInfo.GetNettoLohn();
        int key = wageInfo.GetBasis();
        ExactFloat dmpfVollGehalt = null;
        wageInfo.GetDmpfVollGehalt(ref dmpfVollGehalt);

        // Default for an unmatched basis. Every matching case replaces it rather than adding to
        // it.
        ExactFloat currentValue = new ExactFloat(0d);
        if (isNettoLohn)
        {
            currentValue = dmpfVollGehalt;
        }
        else if (key <= 6000)
        {
            // Every basis up to 6000 lands here, negatives included. Only four of these values are
            // mapped.
            switch (key)
            {
                case 6000:
                {
                    ExactFloat stflBem = null;
                    wageInfo.GetStfdmpfBetrag(ref stflBem);
                    currentValue = stflBem;
                    break;
                }
                case 0:
                {
                    ExactFloat lgStf = null;
                    wageInfo.GetLGdmpfBetrag(ref lgStf);
                    currentValue = lgStf;
                    break;
                }
                case 1000:
                {
                    ExactFloat ez = null;
                    wageInfo.GetEZBetrag(ref ez);
                    currentValue = ez;
                    break;
                }
                case 2000:
                {
                    ExactFloat gwv = null;
                    wageInfo.GetGWVBetrag(ref gwv);
                    currentValue = gwv;
                    break;
                }
            }
        }
        else
        {
            // Above 6000 only the four 9000-series values are mapped. Others, such as 6001 to 8999
            // or 9002, fall through with 0.
            switch (key)
            {
                case 9000:
                case 9001:
                case 9011:
                case 9021:
                {
                    ExactFloat dmpf = null;
                    wageInfo.GetDmpfBetrag(ref dmpf);
                    currentValue = dmpf;
                    break;
                }
            }
        }

        // h is given a fresh copy of whichever value was picked, so the caller's previous h
        // reference is replaced rather than changed.
        h = new ExactFloat(currentValue);
    }

    ////////////////////////////////////////////////////////////////////////////
    // Distribution of KV, RV, AV, PV beitraege into their bag slots

    public void DistributeKvBeitrag(KVKeyEnum kvKey, ExactFloat kvAg, ExactFloat kvAn, ref int forceFlags, HealthInsuranceBeitragValues beitrag)
    {
        // Maps a KV key to one pair of Ag/An slots and ORs in that slot's flag. K0, K1, K4 and K5
        // share kv1000. K2, K3 and K6 each have their own slot. K8, K13, K18, K19 and K40 to K43
        // go to the unnumbered kvAg/kvAn with ForceDisplay_Kv. Any other key assigns nothing and
        // leaves forceFlags unchanged. Because forceFlags is OR'd, bits already set survive.
        switch (kvKey)
        {
            case KVKeyEnum.K0:
            case KVKeyEnum.K1:
            case KVKeyEnum.K4:
            case KVKeyEnum.K5:
                // Example: K4 with Ag 50 and An 45 sets kv1000Ag to 50, kv1000An to 45 and ORs in
                // bit 1.
                beitrag.kv1000Ag.Assign(kvAg); beitrag.kv1000An.Assign(kvAn); forceFlags |= ForceDisplay_Kv1000;
                break;
            case KVKeyEnum.K2:
                beitrag.kv2000Ag.Assign(kvAg); beitrag.kv2000An.Assign(kvAn); forceFlags |= ForceDisplay_Kv2000;
                break;
            case KVKeyEnum.K3:
                beitrag.kv3000Ag.Assign(kvAg); beitrag.kv3000An.Assign(kvAn); forceFlags |= ForceDisplay_Kv3000;
                break;
            case KVKeyEnum.K6:
                beitrag.kv6000Ag.Assign(kvAg); beitrag.kv6000An.Assign(kvAn); forceFlags |= ForceDisplay_Kv6000;
                break;
            case KVKeyEnum.K8:
            case KVKeyEnum.K13:
            case KVKeyEnum.K18:
            case KVKeyEnum.K19:
            case KVKeyEnum.K40:
            case KVKeyEnum.K41:
            case KVKeyEnum.K42:
            case KVKeyEnum.K43:
                beitrag.kvAg.Assign(kvAg); beitrag.kvAn.Assign(kvAn); forceFlags |= ForceDisplay_Kv;
                break;
        }
    }

    /// <summary>
    /// RV counterpart. R1, R2, R9, R10, R17, R18 and R19 fill rv0100 (bit 16). R3, R4 and R12 fill
    /// rv0300 (64). R5 fills rv0500 (256). R6 and R11 fill rv0600 (512). Any other key, R0 and R7
    /// included, fills nothing and adds no bit.
    /// </summary>
    public void DistributeRvBeitrag(RVKeyEnum rvKey, ExactFloat rvAg, ExactFloat rvAn, ref int forceFlags, HealthInsuranceBeitragValues beitrag)
    {
        switch (rvKey)
        {
            case RVKeyEnum.R1:
            case RVKeyEnum.R2:
            case RVKeyEnum.R9:
            case RVKeyEnum.R10:
            case RVKeyEnum.R17:
            case RVKeyEnum.R18:
            case RVKeyEnum.R19:
                beitrag.rv0100Ag.Assign(rvAg); beitrag.rv0100An.Assign(rvAn); forceFlags |= ForceDisplay_Rv0100;
                break;
            case RVKeyEnum.R3:
            case RVKeyEnum.R4:
            case RVKeyEnum.R12:
                beitrag.rv0300Ag.Assign(rvAg); beitrag.rv0300An.Assign(rvAn); forceFlags |= ForceDisplay_Rv0300;
                break;
            case RVKeyEnum.R5:
                beitrag.rv0500Ag.Assign(rvAg); beitrag.rv0500An.Assign(rvAn); forceFlags |= ForceDisplay_Rv0500;
                break;
            case RVKeyEnum.R6:
            case RVKeyEnum.R11:
                beitrag.rv0600Ag.Assign(rvAg); beitrag.rv0600An.Assign(rvAn); forceFlags |= ForceDisplay_Rv0600;
                break;
        }
    }

    /// <summary>
    /// AV counterpart. A1 fills av0010 (bit 1024), and A2 and A11 fill av0020 (2048). A0 and every
    /// other key fill nothing.
    /// </summary>
    public void DistributeAvBeitrag(AVKeyEnum avKey, ExactFloat avAg, ExactFloat avAn, ref int forceFlags, HealthInsuranceBeitragValues beitrag)
    {
        switch (avKey)
        {
            case AVKeyEnum.A1:
                beitrag.av0010Ag.Assign(avAg); beitrag.av0010An.Assign(avAn); forceFlags |= ForceDisplay_Av0010;
                break;
            case AVKeyEnum.A2:
            case AVKeyEnum.A11:
                beitrag.av0020Ag.Assign(avAg); beitrag.av0020An.Assign(avAn); forceFlags |= ForceDisplay_Av0020;
                break;
        }
    }

    /// <summary>
    /// PV counterpart. P1, P2, P14 and P15 fill pv0001 (bit 4096). P8, P18, P19, P40, P42 and P43
    /// fill pvAg/pvAn (65536). Other keys, P0, P9, P10 and P16 among them, fill nothing.
    /// </summary>
    public void DistributePvBeitrag(PVKeyEnum pvKey, ExactFloat pvAg, ExactFloat pvAn, ref int forceFlags, HealthInsuranceBeitragValues beitrag)
    {
        switch (pvKey)
        {
            case PVKeyEnum.P1:
            case PVKeyEnum.P2:
            case PVKeyEnum.P14:
            case PVKeyEnum.P15:
                beitrag.pv0001Ag.Assign(pvAg); beitrag.pv0001An.Assign(pvAn); forceFlags |= ForceDisplay_Pv0001;
                break;
            case PVKeyEnum.P8:
            case PVKeyEnum.P18:
            case PVKeyEnum.P19:
            case PVKeyEnum.P40:
            case PVKeyEnum.P42:
            case PVKeyEnum.P43:
                beitrag.pvAg.Assign(pvAg); beitrag.pvAn.Assign(pvAn); forceFlags |= ForceDisplay_Pv;
                break;
        }
    }

    /// <summary>
    /// Returns false only for K0, K7, K9, K15, K16 or K17 combined with a person group other than
    /// 110. Every other key, and any key in group 110, returns true. Example: K9 with group 101
    /// gives false, K9 with 110 gives true, and K1 gives true for any group. The return value is
    /// marshalled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsKvBlockNeeded(KVKeyEnum kvKey, int personGroup)
    {
        if (kvKey == KVKeyEnum.K0 || kvKey == KVKeyEnum.K7 || kvKey == KVKeyEnum.K9 || kvKey == KVKeyEnum.K15 || kvKey == KVKeyEnum.K16 || kvKey == KVKeyEnum.K17)
        {
            if (personGroup != 110) return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule for RV: only R0 and R7 are filtered, and group 110 lets them through.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsRvBlockNeeded(RVKeyEnum rvKey, int personGroup)
    {
        if (rvKey == RVKeyEnum.R0 || rvKey == RVKeyEnum.R7)
        {
            if (personGroup != 110) return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule for AV: only A0 is filtered, and group 110 lets it through.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsAvBlockNeeded(AVKeyEnum avKey, int personGroup)
    {
        if (avKey == AVKeyEnum.A0)
        {
            if (personGroup != 110) return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule for PV: P0, P9, P10 and P16 are filtered, and group 110 lets them through.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsPvBlockNeeded(PVKeyEnum pvKey, int personGroup)
    {
        if (pvKey == PVKeyEnum.P0 || pvKey == PVKeyEnum.P9 || pvKey == PVKeyEnum.P16 || pvKey == PVKeyEnum.P10)
        {
            if (personGroup != 110) return false;
        }
        return true;
    }

    /// <summary>
    /// Maps block type and flavor to a posting type, then forwards to _healthInsuranceRenderer.
    /// Outside UmlageOnly, Korrektur and Storno always give Stornierung. For other block types, and
    /// for every block type in UmlageOnly, the flavor decides through the branches below, with
    /// Normal as the fallback. Example: UmlageOnly, block type Storno and flavor Vorspann give
    /// Nachberechnung.
    /// </summary>
    public void AddBeitragToKasse(int branchOfficeId, int kasseId, BlockTypeEnum blockType, BlockFlavorEnum blockFlavor, HealthInsuranceBeitragValues beitrag)
    {
        BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
        if (_rendererMode != EmployeeBAXmlRendererMode.UmlageOnly)
        {
            if (blockType != BlockTypeEnum.Korrektur && blockType != BlockTypeEnum.Storno)
            {
                if (blockFlavor == BlockFlavorEnum.Vorspann)
                    beitragType = BeitragTypeEnum.Nachberechnung;
                else if (blockFlavor == BlockFlavorEnum.Storno)
                    beitragType = BeitragTypeEnum.Praktikant;
            }
            else
                beitragType = BeitragTypeEnum.Stornierung;
        }
        else if (blockFlavor == BlockFlavorEnum.Vorspann)
            beitragType = BeitragTypeEnum.Nachberechnung;
        else if (blockFlavor == BlockFlavorEnum.Storno)
            beitragType = BeitragTypeEnum.Praktikant;

        _healthInsuranceRenderer.AddBeitragToKasse(branchOfficeId, kasseId, beitragType, beitrag);
    }

    /// <summary>
    /// An empty _kassenIds admits any positive id and rejects 0 and negatives. A non-empty list
    /// admits exactly the ids it contains, whatever their sign. Example: with the list {5, 7}, 7
    /// matches on the second pass and returns true, while 9 runs past the end and returns false.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsKasseWanted(int kasseId)
    {
        if (_kassenIds.Count == 0 && kasseId > 0)
            return true;

        bool found = false;
        int count = _kassenIds.Count;
        if (0 < count)
        {
            int i = 0;
            // The loop stops at the first match or after the last element. The count check above
            // keeps index 0 from being read on an empty list.
            while (!found)
            {
                if (_kassenIds[i] == kasseId)
                    found = true;
                ++i;
                if (i >= count)
                    break;
            }
        }

        return found;
    }

    /// <summary>
    /// personenGruppe 103 is checked first and wins over the date test. Otherwise the result
    /// depends on DateTime.Now, so the same employee month can give KeinFehler now and
    /// ZeitraumFehler a few months later.
    /// </summary>
    public BlockFehlerEnum GetBlockFehler(EmployeeHealthInsuranceMonth employeeValues)
    {
        if (employeeValues.personenGruppe == 103)
            return BlockFehlerEnum.TriggerAtzFehler;

        DateTime dateNow = DateTime.Now;
        // monthsGap is the number of months from the billing month to the current month: (yearNow -
        // yearAbrech) * 12 - monthAbrech + monthNow. Billing month 12 with current month 1 of the
        // next year gives 12 - 12 + 1 = 1. Billing month 3 with current month 5 of the same year
        // gives -3 + 5 = 2.
        int monthsGap = (dateNow.Year - _dateAbrech.Year) * 12 - _dateAbrech.Month + dateNow.Month;
        // The unsigned cast folds a range test into one compare. Only monthsGap = -1, 0 or 1 maps to
        // 0..2 and passes. A gap of 2 gives 3, and anything below -1 wraps to a huge value, so
        // both return ZeitraumFehler.
        if ((uint)(monthsGap + 1) > 2u)
            return BlockFehlerEnum.ZeitraumFehler;
        return BlockFehlerEnum.KeinFehler;
    }

    /// <summary>
    /// Same as the one-argument overload, except that umlagePflicht true skips the 103 check and
    /// leaves only the date test. The month arithmetic and its range check are identical.
    /// </summary>
    public BlockFehlerEnum GetBlockFehler(EmployeeHealthInsuranceMonth employeeValues, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool umlagePflicht)
    {
        if (!umlagePflicht && employeeValues.personenGruppe == 103)
            return BlockFehlerEnum.TriggerAtzFehler;

        DateTime dateNow = DateTime.Now;
        int monthsGap = (dateNow.Year - _dateAbrech.Year) * 12 - _dateAbrech.Month + dateNow.Month;
        if ((uint)(monthsGap + 1) > 2u)
            return BlockFehlerEnum.ZeitraumFehler;
        return BlockFehlerEnum.KeinFehler;
    }

    /// <summary>
    /// Writes the branch office header under xmlNode and the insurer header under it, both for
    /// _dateAbrech, and returns the insurer node for RenderEmployeeBlock. Every Add* call makes
    /// this call, even when several calls in one group share a branch office and insurer.
    /// </summary>
    public XmlEasyNodeContainer RenderBsAndKasse(int bsId, int kasseId, XmlEasyNodeContainer xmlNode)
    {
        var bsNode = _branchOfficeRenderer.Render(bsId, _dateAbrech, xmlNode);
        return _healthInsuranceRenderer.Render(bsId, kasseId, _dateAbrech, bsNode);
    }

    #endregion

    #region Text assemblers

    /// <summary>
    /// Heading for current pay. Parts are appended in this order: " / Vormonat" when
    /// _istVereinfachtesSchaetzverfahren is set and the dates match, then the Gleitzone marker,
    /// then the PV surcharge, then the KV additional contribution.
    /// </summary>
    public string AssembleLaufendeBezuegeText(EmployeeHealthInsuranceMonth employeeValues)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Beiträge aus laufendem Arbeitsentgelt");
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            sb.Append(" / Vormonat");

        var gleitzoneArt = employeeValues.gleitzonenArt;
        // Keine and NotInComboEnum add nothing. Any other kind adds ", Gleitzone".
        if (gleitzoneArt != GleitzoneArtEnum.Keine && gleitzoneArt != GleitzoneArtEnum.NotInComboEnum)
        {
            sb.Append(", Gleitzone");
            bool kvActive = employeeValues.gleitzoneKv;
            // The four-part pattern is appended only when at least one branch is off. Example: KV
            // on, RV off, AV on and PV on give ", Gleitzone 1-0-1-1", while all four on give just
            // ", Gleitzone".
            if (!kvActive || !employeeValues.gleitzoneRv || !employeeValues.gleitzoneAv || !employeeValues.gleitzonePv)
            {
                if (kvActive)
                    sb.Append(" 1-");
                else
                    sb.Append(" 0-");
                if (employeeValues.gleitzoneRv)
                    sb.Append("1-");
                else
                    sb.Append("0-");
                if (employeeValues.gleitzoneAv)
                    sb.Append("1-");
                else
                    sb.Append("0-");
                if (employeeValues.gleitzonePv)
                    sb.Append("1");
                else
                    sb.Append("0");
            }
        }
        if (employeeValues.pvZuschlag)
            sb.Append(", PV+Beitragszuschlag");
        if (employeeValues.kvZuschlag0705)
            sb.Append(", KV+Zusatzbeitrag");
        return sb.ToString();
    }

    /// <summary>
    /// One-off heading. Its suffix is " / aktueller Abrechnungsmonat" instead of " / Vormonat", the
    /// Märzklausel note comes before the surcharge notes, and there is no Gleitzone part. Example:
    /// maerzKlausel and pvZuschlag set with the suffix condition false give "Beiträge aus
    /// einmaligem Arbeitsentgelt (mit Märzklausel), PV+Beitragszuschlag".
    /// </summary>
    public string AssembleEinmalzahlungText(EmployeeHealthInsuranceMonth employeeValues)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Beiträge aus einmaligem Arbeitsentgelt");
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            sb.Append(" / aktueller Abrechnungsmonat");
        if (employeeValues.maerzKlausel)
            sb.Append(" (mit Märzklausel)");
        if (employeeValues.pvZuschlag)
            sb.Append(", PV+Beitragszuschlag");
        if (employeeValues.kvZuschlag0705)
            sb.Append(", KV+Zusatzbeitrag");
        return sb.ToString();
    }

    /// <summary>
    /// Each remaining heading is one of two constants. The suffixed one is chosen under the same
    /// condition as in AssembleLaufendeBezuegeText.
    /// </summary>
    public string AssembleKugText(EmployeeHealthInsuranceMonth employeeValues)
    {
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            return "Beiträge aus KuG fiktivem Arbeitsentgelt / Vormonat";
        else
            return "Beiträge aus KuG fiktivem Arbeitsentgelt";
    }

    public string AssembleAltersteilzeitText(EmployeeHealthInsuranceMonth employeeValues)
    {
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            return "Beiträge aus laufendem fiktivem Arbeitsentgelt (AtG) / Vormonat";
        else
            return "Beiträge aus laufendem fiktivem Arbeitsentgelt (AtG)";
    }

    /// <summary>
    /// Like the one-off heading, this uses " / aktueller Abrechnungsmonat" rather than " /
    /// Vormonat".
    /// </summary>
    public string AssembleAltersteilzeitEzText(EmployeeHealthInsuranceMonth employeeValues)
    {
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            return "Beiträge aus einmaligem fiktivem Arbeitsentgelt (AtG) / aktueller Abrechnungsmonat";
        else
            return "Beiträge aus einmaligem fiktivem Arbeitsentgelt (AtG)";
    }

    public string AssembleAufstockungText(EmployeeHealthInsuranceMonth employeeValues)
    {
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            return "Beiträge aus fiktivem Arbeitsentgelt (Aufstockung bis Mindestbetrag) / Vormonat";
        else
            return "Beiträge aus fiktivem Arbeitsentgelt (Aufstockung bis Mindestbetrag)";
    }

    public string AssembleStoerfallText(EmployeeHealthInsuranceMonth employeeValues)
    {
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            return "Beiträge aus Störfall / Vormonat";
        else
            return "Beiträge aus Störfall";
    }

    public string AssemblePraktikantOhneEntgeltText(EmployeeHealthInsuranceMonth employeeValues)
    {
        if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
            return "Beiträge aus fiktivem Arbeitsentgelt Praktikanten / Vormonat";
        else
            return "Beiträge aus fiktivem Arbeitsentgelt Praktikanten";
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Hook for derived classes; it does nothing in this class.
    /// </summary>
    protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
    }

    /// <summary>
    /// Calls the virtual hook with true, then suppresses finalization. No finalizer is declared in
    /// this class.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
