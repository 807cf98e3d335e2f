/*
 * Renders the contribution part of an employee's monthly health-insurance statement into an XML
 * node tree and adds each contribution to totals kept per branch office and Kasse. Each public
 * Render* entry point creates a fresh HealthInsuranceEmployeeBlockCache and runs a fixed sequence
 * of Add* fragment methods against one EmployeeHealthInsuranceMonth. Every fragment first checks
 * whether its block is needed and whether the Kasse passes the _kassenIds filter. It then renders
 * the branch office and Kasse nodes, the employee block and the contribution. A Distribute* helper
 * sorts the Ag and An amounts into key-specific fields and force-display bits, and the result goes
 * to _healthInsuranceRenderer.AddBeitragToKasse. Subclasses supply the abstract current-month
 * fragments and the two abstract XML writers, RenderEmployeeBlock and RenderBeitrag.
 */
using System;
using System.Collections.Generic;

using LgStdObjectModel;
using DatensatzberechnungNs;

namespace LgStdReportFactory
{
    public abstract partial class EmployeeBeitragsabrechnungXmlRendererBase : IDisposable
    {
        /// <summary>
        /// Each force-display value is a distinct power of two, so several can be OR-ed into one
        /// int without overlap. The Distribute* helpers set exactly one bit per recognised key, and
        /// the U1/U2 fragments pass their own bit directly. For example, an
        /// ErmaessigterBeitragssatz KV key gives forceFlags = 2, that is ForceDisplay_Kv2000. The
        /// combined value is passed to RenderBeitrag as forceDisplay. These are mutable statics, so
        /// changing one changes it for every renderer instance.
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
        protected static int ForceDisplay_U1 = 8192;
        protected static int ForceDisplay_U2 = 16384;
        /// <summary>
        /// Kv and Pv are catch-all bits. DistributeKvBeitrag and DistributePvBeitrag set them for
        /// the key groups that go into the generic kvAg/kvAn and pvAg/pvAn fields instead of a
        /// numbered bucket such as kv1000 or pv0001.
        /// </summary>
        protected static int ForceDisplay_Kv = 32768;
        protected static int ForceDisplay_Pv = 65536;

        /// <summary>
        /// Only EmployeeBAXmlRendererMode.Normal lets the storno block types (StorniertAufrechnung,
        /// StorniertZustPgAnfang) map to BeitragTypeEnum.Storniert when totals are added. In any
        /// other mode those blocks are totalled as Normal, Kurzarbeit or Praktikant, depending on
        /// the fragment.
        /// </summary>
        protected EmployeeBAXmlRendererMode _rendererMode;
        /// <summary>
        /// Read only by the Assemble*Text methods here. When it is true and the month's dateAbrech
        /// equals dateWritten, a "/ Vormonat" or "/ aktueller Abrechnungsmonat" suffix is appended.
        /// </summary>
        protected bool _istVereinfachtesSchaetzverfahren;
        /// <summary>
        /// Kasse filter used by IsKasseWanted. An empty list means every Kasse with a positive id.
        /// A non-empty list admits only the ids it contains. The constructor stores the caller's
        /// list reference, so later changes to that list affect filtering.
        /// </summary>
        protected List<int> _kassenIds;
        /// <summary>
        /// Statement month. It is passed to both sub-renderers in RenderBsAndKasse and compared
        /// with the current clock in GetBlockFehler to decide whether a block is flagged Atypische.
        /// </summary>
        protected DateTime _dateAbrech;
        /// <summary>
        /// The Kasse id that AddPauschSteuer books flat-rate tax to. A value of zero or below
        /// suppresses that booking entirely.
        /// </summary>
        protected int _knappschaftId;
        /// <summary>
        /// Renders the branch-office node. Its result is the parent for the Kasse node that
        /// _healthInsuranceRenderer renders in RenderBsAndKasse.
        /// </summary>
        protected BranchOfficeXmlRenderer _branchOfficeRenderer;
        /// <summary>
        /// Serves two roles: it renders the Kasse node under a branch office, and it receives every
        /// contribution through AddBeitragToKasse to build the per-Kasse totals.
        /// </summary>
        protected HealthInsuranceXmlRenderer _healthInsuranceRenderer;
        protected LgEmployeeWageTypeProvider _wageTypeProvider;

    #region Public and protected interface
        //Rendern
        public abstract void Render(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);
        /// <summary>
        /// The current-month fragments are abstract. RenderLaufendeBezuege calls them in the order
        /// KV, RV, AV, PV, U1, U2 with one shared cache, so implementations may depend on what
        /// earlier calls left in that cache.
        /// </summary>
        public abstract void AddKvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);
        public abstract void AddRvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);
        public abstract void AddAvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);
        public abstract void AddPvLaufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);
        public abstract void AddU1Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);
        public abstract void AddU2Laufend(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode);
        /// <summary>
        /// Contract as used here: it receives the Kasse node from RenderBsAndKasse and returns the
        /// node that RenderBeitrag must write into. It also gets the amount for this case
        /// (entgelt), a one-byte code chosen per fragment and the block error. Only the Kurzarbeit
        /// fragments pass a non-zero kurzArbeit, and every fragment here passes zero for
        /// sfnZuschlag.
        /// </summary>
        public abstract XmlEasyNodeContainer RenderEmployeeBlock(EmployeeHealthInsuranceMonth employeeValues, 
            HealthInsuranceEmployeeBlockCache cache, BlockTypeEnum blockType, int kasseId, ExactFloat entgelt, sbyte bezugsArt, 
            BlockFehlerEnum blockFehler, ExactFloat kurzArbeit, ExactFloat sfnZuschlag, XmlEasyNodeContainer xmlNode);
        /// <summary>
        /// Writes one contribution line. forceDisplay is the OR of ForceDisplay_* bits, and brutto
        /// is the display amount. keyDisplay and tage come from the month data, except that some
        /// fragments pass the fixed value -999 for one of them.
        /// </summary>
        public abstract void RenderBeitrag(int kasseId, BlockTypeEnum blockType, int forceDisplay, string beitragArt, short keyDisplay, short tage, 
            ExactFloat brutto, HealthInsuranceBeitragValues beitrag, XmlEasyNodeContainer xmlNode);


        /// <summary>
        /// Only stores its arguments; no rendering happens until a Render* method is called. All
        /// the renderer and provider references are used later without null checks, so they must be
        /// supplied.
        /// </summary>
        public EmployeeBeitragsabrechnungXmlRendererBase(EmployeeBAXmlRendererMode rendererMode, bool istVereinfachtesSchaetzverfahren, 
            List<int> kassenIds, DateTime dateAbrech, int knappschaftId, BranchOfficeXmlRenderer branchOfficeRenderer, 
            HealthInsuranceXmlRenderer healthInsuranceRenderer, LgEmployeeWageTypeProvider wageTypeProvider)
        {
            _rendererMode = rendererMode;
            _istVereinfachtesSchaetzverfahren = istVereinfachtesSchaetzverfahren;
            _kassenIds = kassenIds;
            _dateAbrech = dateAbrech;
            _knappschaftId = knappschaftId;
            _branchOfficeRenderer= branchOfficeRenderer;
            _healthInsuranceRenderer = healthInsuranceRenderer;
            _wageTypeProvider = wageTypeProvider;
        }


        // Beiträge des laufenden Monats rendern
        //
        public void RenderLaufendeBezuege(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // A new cache per call keeps block state from leaking between the current-month pass
            // and the other Render* passes on the same renderer instance.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();

            // Die Reihenfolge der Rentenversicherung vor der Arbeitslosenversicherung ist wichtig!
            // Denn: die 1. Kasse pro Branchenbereich bekommt die Summe aller Beiträge für diesen Baureich.
            // 
            AddKvLaufend(employeeValues, cache, blockType, xmlNode);
            AddRvLaufend(employeeValues, cache, blockType, xmlNode);
            AddAvLaufend(employeeValues, cache, blockType, xmlNode);
            AddPvLaufend(employeeValues, cache, blockType, xmlNode);
            AddU1Laufend(employeeValues, cache, blockType, xmlNode);
            AddU2Laufend(employeeValues, cache, blockType, xmlNode);
            // The flat-rate tax fragment comes last and does not render an employee block of its
            // own. It adds its amount only to the totals of the _knappschaftId Kasse.
            AddPauschSteuer(employeeValues, cache, blockType, xmlNode);            
        }


        // Beiträge der laufenden einmalen Zahlung (Einmalzahlung) rendern
        //
        public void RenderEinmalzahlungen(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Runs the one-off payment (Ez) fragments with a cache of their own. Unlike the
            // current-month pass, it has no flat-rate tax step.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
            AddKvEz(employeeValues, cache, blockType, xmlNode);
            AddRvEz(employeeValues, cache, blockType, xmlNode);
            AddAvEz(employeeValues, cache, blockType, xmlNode);
            AddPvEz(employeeValues, cache, blockType, xmlNode);
            AddU1Ez(employeeValues, cache, blockType, xmlNode);
            AddU2Ez(employeeValues, cache, blockType, xmlNode);
        }


        // Beiträge des KuG-Falls rendern
        //
        public void RenderKurzarbeit(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType, 
            XmlEasyNodeContainer xmlNode)
        {
            // The Kurzarbeit pass covers only KV, RV and PV. There are no AV, U1 or U2 fragments
            // for this case.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
            AddKvKug(employeeValues, cache, blockType, xmlNode);
            AddRvKug(employeeValues, cache, blockType, xmlNode);
            AddPvKug(employeeValues, cache, blockType, xmlNode);
        }


        // Beiträge des Altersteilzeit-Falls rendern
        //
        public void RenderAltersteilzeit(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType,
            XmlEasyNodeContainer xmlNode)
        {
            // The Altersteilzeit pass has a single RV fragment. The cache is still created so that
            // RenderEmployeeBlock gets the same argument shape as in the other passes.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
            AddRvAltersteilzeit(employeeValues, cache, blockType, xmlNode);
        }


        // Beiträge der laufenden einmalen Zahlung (Einmalzahlung) im Altersteilzeit-Fall rendern
        //
        public void RenderAltersteilzeitEz(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType,
            XmlEasyNodeContainer xmlNode)
        {
            // Same single-RV structure as RenderAltersteilzeit, but it uses the one-off payment
            // variant, which reads the atz*Ez amounts.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
            AddRvAltersteilzeitEz(employeeValues, cache, blockType, xmlNode);
        }



        // Beiträge des Aufstockung-Falls rendern
        //
        public void RenderAufstockung(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType,
            XmlEasyNodeContainer xmlNode)
        {
            // The Aufstockung pass renders only RV, and in it the An amount carries the
            // contribution.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
            AddRvAufstockung(employeeValues, cache, blockType, xmlNode);
        }

        
        // Beiträge des Störfall rendern
        //
        public void RenderStoerfall(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType,
            XmlEasyNodeContainer xmlNode)
        {
            // The Störfall pass covers KV, RV, AV and PV; there are no U1 or U2 fragments for it.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
            AddKvStoerfall(employeeValues, cache, blockType, xmlNode);
            AddRvStoerfall(employeeValues, cache, blockType, xmlNode);
            AddAvStoerfall(employeeValues, cache, blockType, xmlNode);
            AddPvStoerfall(employeeValues, cache, blockType, xmlNode);
        }


        // Beiträge bei Praktikanten ohne Entgelt rendern
        //
        public void RenderPraktikant(EmployeeHealthInsuranceMonth employeeValues, BlockTypeEnum blockType,
            XmlEasyNodeContainer xmlNode)
        {
            // The Praktikant pass covers only RV and AV. Both book their totals under
            // BeitragTypeEnum.Praktikant unless a storno block in Normal mode turns them into
            // Storniert.
            HealthInsuranceEmployeeBlockCache cache = new HealthInsuranceEmployeeBlockCache();
            AddRvPraktikant(employeeValues, cache, blockType, xmlNode);
            AddAvPraktikant(employeeValues, cache, blockType, xmlNode);
        }
    #endregion


    #region Fragment block renderers for monthly WageInformation
        // Beiträge für monatliche (laufende) Zahlungen
        //
        public void AddPauschSteuer(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Nothing happens unless at least one of the two flat-rate tax amounts is non-zero. A
            // month with both at zero adds no Kasse node and no total.
            if (!employeeValues.pauschStAg.IsZero() || !employeeValues.pauschStAn.IsZero())
            {
                // The Kasse here comes from the constructor and not from the month data, so every
                // employee's flat-rate tax is booked to the same Kasse id.
                int kasseId = _knappschaftId;
                if (kasseId > 0 && IsKasseWanted(kasseId))
                {
                    // This call is made only to ensure the branch office and Kasse nodes exist;
                    // the returned node is not used because no employee block or line is written
                    // for this amount.
                    RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);

                    // Beiträge zur pauschalierten Steuer: fügt sie automatisch hinzu, brauchen also nicht
                    // an anderer Stelle gerendert zu werden
                    //
                    using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                    {
                        // The two amounts are added into a temporary that is disposed right after
                        // being assigned into beitrag.pauschSteuer. For example, Ag 12.50 and An 0
                        // give pauschSteuer 12.50.
                        using (ExactFloat tmp = employeeValues.pauschStAg + employeeValues.pauschStAn)
                            beitrag.pauschSteuer.Assign(tmp);

                        // For FehlerAufrechnungGetarnt and StorniertAufrechnung blocks the whole
                        // value set is replaced by its negation, so 12.50 becomes -12.50.
                        // StorniertAufrechnung in Normal mode is therefore both negated here and
                        // typed Storniert below.
                        if (BlockTypeEnum.FehlerAufrechnungGetarnt == blockType || BlockTypeEnum.StorniertAufrechnung == blockType)
                        {
                            using (HealthInsuranceBeitragValues tmp = -beitrag) beitrag.Assign(tmp);
                        }

                        BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                        // This type choice matches the private AddBeitragToKasse overload with a
                        // Normal flavor. A storno block in a mode other than Normal stays typed
                        // Normal.
                        if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                            (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                        {
                            beitragType = BeitragTypeEnum.Storniert;
                        }

                        _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                    }
                }
            }
        }


        // Einmalzahlung rendern
        //
        public void AddKvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Template for every Ez fragment. It checks the block key, filters by Kasse, renders
            // the branch office and Kasse, then the employee block with the Ez entgelt, then
            // builds a HealthInsuranceBeitragValues. It sorts Ag and An through
            // DistributeKvBeitrag, renders the line and adds the values to the Kasse totals. The
            // Ez variants read the *Ez fields and betriebsStaetteIdEz. The current-month fragments
            // use betriebsStaetteId.
            if (IsKvBlockNeeded(employeeValues.kvKeyEz, employeeValues.personenGruppeEz))
            {
                // The Kasse id is read before the filter check, and IsKasseWanted rejects ids of
                // zero or below when no filter list is set.
                int kasseId = employeeValues.kvKasseEz;

                // displayBeitrag is disposed when this using ends. RenderBeitrag therefore
                // receives a separate copy (forceDisplayBeitrag) and not this instance.
                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.kvBruttoEz))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "KV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kasseId, xmlNode);
                        // Block error for the whole line. Person group 103 gives Altersteilzeit;
                        // otherwise the result depends on how far _dateAbrech lies from the
                        // current month.
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        // entgelt, kurzArbeit and sfnZuschlag are fresh ExactFloat objects for
                        // RenderEmployeeBlock. In Ez blocks kurzArbeit and sfnZuschlag are always
                        // zero.
                        ExactFloat entgelt = new ExactFloat(employeeValues.entgeltEz);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        // The one-byte code passed to RenderEmployeeBlock differs per case. Every
                        // Ez fragment passes the same code, while Kurzarbeit, Altersteilzeit,
                        // Altersteilzeit-Ez, Aufstockung, Störfall and Praktikant each pass their
                        // own.
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x45, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        // The value set lives only for this using. AddBeitragToKasse is called
                        // inside it, so the totals receiver gets the object before it is disposed.
                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            // atzFehler is set only when the error is Altersteilzeit. Atypische
                            // and NoFehler leave it at its default.
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            // forceBeitrag starts at zero, and DistributeKvBeitrag ORs in at most
                            // one bit. It stays zero for BefreitKeinBeitrag and for unrecognised
                            // keys, which then render with no force bit.
                            int forceBeitrag = 0;
                            ExactFloat kvAn = new ExactFloat(employeeValues.kvAnEz);
                            ExactFloat kvAg = new ExactFloat(employeeValues.kvAgEz);
                            // DistributeKvBeitrag disposes kvAg and kvAn in its finally block, so
                            // these two objects must not be touched after this call. They exist
                            // only to be handed over.
                            DistributeKvBeitrag(employeeValues.kvKeyEz, kvAg, kvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            // Unlike the other Ez fragments, this one passes kvKeyDisplayEz and
                            // kvTageEz directly, with no local copies and no cast.
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, employeeValues.kvKeyDisplayEz, employeeValues.kvTageEz, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            // Totals are keyed by betriebsStaetteIdEz, the Ez branch office, which
                            // can differ from the one used by the current-month fragments.
                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }


        // Einmalzahlung rendern
        //
        public void AddRvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Same steps as AddKvEz, using the RV Ez key, Kasse, display key, days and amounts.
            // The block is skipped for BefreitKeinBeitrag or GeringfuegigEntlohntBeschaeftigt
            // unless the person group is 110.
            if (IsRvBlockNeeded(employeeValues.rvKeyEz, employeeValues.personenGruppeEz))
            {
                int kasseId = employeeValues.rvKasseEz;
                // Held as int and cast back to short when passed to RenderBeitrag, so values
                // outside the short range would be truncated by the cast.
                int keyDisplay = employeeValues.rvKeyDisplayEz;
                short tage = employeeValues.rvTageEz;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.rvBruttoEz))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "RV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat entgelt = new ExactFloat(employeeValues.entgeltEz);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x45, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat rvAn = new ExactFloat(employeeValues.rvAnEz);
                            ExactFloat rvAg = new ExactFloat(employeeValues.rvAgEz);
                            // rvAg and rvAn are disposed inside DistributeRvBeitrag. The key
                            // chooses the rv0100, rv0300, rv0500 or rv0600 bucket and its force
                            // bit.
                            DistributeRvBeitrag(employeeValues.rvKeyEz, rvAg, rvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }


        // Einmalzahlung rendern
        //
        public void AddAvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Same steps as AddKvEz for AV. The block is skipped only for AVKeyEnum.KeinBeitrag
            // outside person group 110.
            if (IsAvBlockNeeded(employeeValues.avKeyEz, employeeValues.personenGruppeEz))
            {
                int kasseId = employeeValues.avKasseEz;
                int keyDisplay = employeeValues.avKeyDisplayEz;
                short tage = employeeValues.avTageEz;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.avBruttoEz))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "AV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat entgelt = new ExactFloat(employeeValues.entgeltEz);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x45, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat avAn = new ExactFloat(employeeValues.avAnEz);
                            ExactFloat avAg = new ExactFloat(employeeValues.avAgEz);
                            // avAg and avAn are disposed inside DistributeAvBeitrag.
                            // NormaleBeitragspflicht goes to av0010, and the two Pauschalbeitrag
                            // keys go to av0020.
                            DistributeAvBeitrag(employeeValues.avKeyEz, avAg, avAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }


        // Einmalzahlung rendern
        //
        public void AddPvEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Same steps as AddKvEz for PV. The block is skipped for KeinBeitrag, Mutterschutz and
            // both geringfügig exemption keys, except for person group 110.
            if (IsPvBlockNeeded(employeeValues.pvKeyEz, employeeValues.personenGruppeEz))
            {
                int kasseId = employeeValues.pvKasseEz;
                int keyDisplay = employeeValues.pvKeyDisplayEz;
                short tage = employeeValues.pvTageEz;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.pvBruttoEz))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "PV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat entgelt = new ExactFloat(employeeValues.entgeltEz);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x45, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat pvAn = new ExactFloat(employeeValues.pvAnEz);
                            ExactFloat pvAg = new ExactFloat(employeeValues.pvAgEz);
                            // pvAg and pvAn are disposed inside DistributePvBeitrag, which sorts
                            // the amounts into pv0001 or the generic pv fields.
                            DistributePvBeitrag(employeeValues.pvKeyEz, pvAg, pvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }


        // U1 Einmalzahlung rendern
        //
        public void AddU1Ez(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // U1 is gated by the u1PflichtEz flag instead of a key check. It uses the umlage
            // Kasse, days and brutto shared with U2, so both fragments render under the same Kasse
            // node when both flags are set.
            if (employeeValues.u1PflichtEz)
            {
                // Because U1 and U2 both read umlageKasseEz, a filter list that excludes that id
                // suppresses both at once.
                int kasseId = employeeValues.umlageKasseEz;
                short tage = employeeValues.umlageTageEz;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.umlageBruttoEz))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "U1";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat entgelt = new ExactFloat(employeeValues.entgeltEz);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x45, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            // Hier u1 und u2 separat bearbeiten, da auf einer Abrechnung die 
                            // Erstattung und die Zuschuss von verschiedenen Kassen kommen können!
                            //
                            beitrag.u1.Assign(employeeValues.u1Ez);

                            // No Distribute* call is made for U1; only beitrag.u1 is filled, and
                            // every other contribution field keeps its default.
                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            // The force bit is fixed to ForceDisplay_U1 (8192), so the U1 line is
                            // always forced. -999 is passed as keyDisplay because there is no U1
                            // key to show.
                            RenderBeitrag(kasseId, blockType, ForceDisplay_U1, beitragArt, -999, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }


        // U2 Einmalzahlung rendern
        //
        public void AddU2Ez(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Mirror of AddU1Ez gated by u2PflichtEz. Only beitrag.u2 is filled, and the fixed bit
            // ForceDisplay_U2 (16384) is passed.
            if (employeeValues.u2PflichtEz)
            {
                int kasseId = employeeValues.umlageKasseEz;
                short tage = employeeValues.umlageTageEz;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.umlageBruttoEz))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "U2";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat entgelt = new ExactFloat(employeeValues.entgeltEz);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x45, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            // Hier u1 und u2 separat bearbeiten, da auf einer Abrechnung die 
                            // Erstattung und die Zuschuss von verschiedenen Kassen kommen können!
                            //
                            beitrag.u2.Assign(employeeValues.u2Ez);

                            // A separate copy again, because displayBeitrag is disposed when the
                            // outer using ends.
                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, ForceDisplay_U2, beitragArt, -999, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        #endregion


        #region Fragment renderers for Kurzarbeit
        // Laufender Monat (Kurzarbeit)
        //
        public void AddKvKug(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Kurzarbeit fragment for KV. It uses the current-month key, Kasse and days, and
            // kugKvPvBrutto as the display amount; AddPvKug uses that same amount.
            if (IsKvBlockNeeded(employeeValues.kvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.kvKasse;
                int keyDisplay = employeeValues.kvKeyDisplay;
                short tage = employeeValues.kvTage;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.kugKvPvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "KV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        // This is the only fragment group where kurzArbeit is non-zero: it carries
                        // kugKurzarbeiterGeld beside kugEntgelt into RenderEmployeeBlock.
                        ExactFloat entgelt = new ExactFloat(employeeValues.kugEntgelt);
                        ExactFloat kurzArbeit = new ExactFloat(employeeValues.kugKurzarbeiterGeld);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x46, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            // The An amount is fixed at zero and only kugKvAg is distributed, so
                            // for a Kurzarbeit block only the Ag bucket of the chosen KV field
                            // receives a value.
                            ExactFloat kvAn = new ExactFloat(0);
                            ExactFloat kvAg = new ExactFloat(employeeValues.kugKvAg);
                            DistributeKvBeitrag(employeeValues.kvKey, kvAg, kvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            // In Normal mode a storno block is typed Storniert and everything else
                            // Kurzarbeit. In any other mode it is always Kurzarbeit, the same
                            // outcome as the private AddBeitragToKasse overload with
                            // BlockFlavorEnum.Kurzarbeit.
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode)
                            {
                                if (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType)
                                    beitragType = BeitragTypeEnum.Storniert;
                                else
                                    beitragType = BeitragTypeEnum.Kurzarbeit;
                            }
                            else
                                beitragType = BeitragTypeEnum.Kurzarbeit;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        // Laufender Monat (Kurzarbeit)
        //
        public void AddRvKug(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Kurzarbeit fragment for RV. Its display amount is kugRvBrutto, separate from the
            // KV/PV amount.
            if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.rvKasse;
                int keyDisplay = employeeValues.rvKeyDisplay;
                short tage = employeeValues.rvTage;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.kugRvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "RV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat entgelt = new ExactFloat(employeeValues.kugEntgelt);
                        ExactFloat kurzArbeit = new ExactFloat(employeeValues.kugKurzarbeiterGeld);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x46, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            // An is zero here too; kugRvAg alone goes to the RV bucket chosen by
                            // rvKey.
                            ExactFloat rvAn = new ExactFloat(0);
                            ExactFloat rvAg = new ExactFloat(employeeValues.kugRvAg);
                            DistributeRvBeitrag(employeeValues.rvKey, rvAg, rvAn, ref forceBeitrag, beitrag);
                            
                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode)
                            {
                                if (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType)
                                    beitragType = BeitragTypeEnum.Storniert;
                                else
                                    beitragType = BeitragTypeEnum.Kurzarbeit;
                            }
                            else
                                beitragType = BeitragTypeEnum.Kurzarbeit;


                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        // Laufender Monat (Kurzarbeit)
        //
        public void AddPvKug(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Kurzarbeit fragment for PV. It shares kugKvPvBrutto with AddKvKug as the display
            // amount and distributes only kugPvAg.
            if (IsPvBlockNeeded(employeeValues.pvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.pvKasse;
                int keyDisplay = employeeValues.pvKeyDisplay;
                short tage = employeeValues.pvTage;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.kugKvPvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "PV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat entgelt = new ExactFloat(employeeValues.kugEntgelt);
                        ExactFloat kurzArbeit = new ExactFloat(employeeValues.kugKurzarbeiterGeld);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            entgelt, 0x46, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat pvAn = new ExactFloat(0);
                            ExactFloat pvAg = new ExactFloat(employeeValues.kugPvAg);
                            DistributePvBeitrag(employeeValues.pvKey, pvAg, pvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode)
                            {
                                if (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType)
                                    beitragType = BeitragTypeEnum.Storniert;
                                else
                                    beitragType = BeitragTypeEnum.Kurzarbeit;
                            }
                            else
                                beitragType = BeitragTypeEnum.Kurzarbeit;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }
        #endregion


        #region Fragment renderers for Altersteilzeit
        // Laufender Monat (AlterTZ)
        //
        public void AddRvAltersteilzeit(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Altersteilzeit fragment for RV. atzFiktiv serves both as the display amount and as
            // the entgelt passed to RenderEmployeeBlock.
            if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.rvKasse;
                int keyDisplay = employeeValues.rvKeyDisplay;
                short tage = employeeValues.rvTage;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.atzFiktiv))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "RV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat atzFiktiv = new ExactFloat(employeeValues.atzFiktiv);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            atzFiktiv, 0x61, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            // Only atzRvAg is distributed; the An amount is fixed at zero.
                            ExactFloat rvAn = new ExactFloat(0);
                            ExactFloat rvAg = new ExactFloat(employeeValues.atzRvAg);
                            DistributeRvBeitrag(employeeValues.rvKey, rvAg, rvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            // No Altersteilzeit flavor exists for the totals, so apart from the
                            // storno case in Normal mode these amounts are typed Normal.
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        // Einmalzahlung (AlterTZ)
        //
        public void AddRvAltersteilzeitEz(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // One-off Altersteilzeit fragment. It checks the current-month rvKey and uses rvKasse
            // and rvKeyDisplay, yet reads its days from atzRvTage and books to
            // betriebsStaetteIdEz.
            if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.rvKasse;
                int keyDisplay = employeeValues.rvKeyDisplay;
                short tage = employeeValues.atzRvTage;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.atzFiktivEz))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "RV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteIdEz, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        // atzFiktivEz is both the display amount and the entgelt, mirroring
                        // AddRvAltersteilzeit with the Ez amounts.
                        ExactFloat atzFiktivEz = new ExactFloat(employeeValues.atzFiktivEz);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            atzFiktivEz, 0x41, blockFehler, kurzArbeit, sfnZuschlag, blockNode);


                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat rvAn = new ExactFloat(0);
                            // Only atzRvAgEz is distributed; the An amount is zero.
                            ExactFloat rvAg = new ExactFloat(employeeValues.atzRvAgEz);
                            DistributeRvBeitrag(employeeValues.rvKey, rvAg, rvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteIdEz, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }
        #endregion


        #region Fragment renderers for Aufstockung
        //
        public void AddRvAufstockung(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Aufstockung fragment for RV. aufstockungRvBrutto is both the display amount and the
            // entgelt, and the days come from aufstockungRvTage.
            if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.rvKasse;
                int keyDisplay = employeeValues.rvKeyDisplay;
                short tage = employeeValues.aufstockungRvTage;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.aufstockungRvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "RV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat aufstockungRv = new ExactFloat(employeeValues.aufstockungRvBrutto);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            aufstockungRv, 0x66, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            // The reverse of the other single-side fragments: the An amount
                            // carries aufstockungRv and the Ag amount is zero.
                            ExactFloat rvAn = new ExactFloat(employeeValues.aufstockungRv);
                            ExactFloat rvAg = new ExactFloat(0);
                            DistributeRvBeitrag(employeeValues.rvKey, rvAg, rvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }
        #endregion


        #region Fragment renderers for Störfall
        // Laufender Monat (Störfall)
        //
        public void AddKvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Störfall fragment for KV. The entgelt passed to RenderEmployeeBlock is the shared
            // stoerfall amount, while the display amount is the KV-specific stoerfallKvBrutto.
            if (IsKvBlockNeeded(employeeValues.kvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.kvKasse;
                int keyDisplay = employeeValues.kvKeyDisplay;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.stoerfallKvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "KV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat stoerfall = new ExactFloat(employeeValues.stoerfall);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            stoerfall, 83, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            // Both sides are filled here, from stoerfallKvAn and stoerfallKvAg,
                            // and both are disposed by DistributeKvBeitrag.
                            ExactFloat kvAn = new ExactFloat(employeeValues.stoerfallKvAn);
                            ExactFloat kvAg = new ExactFloat(employeeValues.stoerfallKvAg);
                            DistributeKvBeitrag(employeeValues.kvKey, kvAg, kvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            // No days value is read for the Störfall fragments; -999 is passed as
                            // tage in all four of them.
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, -999, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        // Laufender Monat (Störfall)
        //
        public void AddRvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Störfall fragment for RV. It has the same shape as AddKvStoerfall, with
            // stoerfallRvBrutto as display amount and the RV An and Ag amounts.
            if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.rvKasse;
                int keyDisplay = employeeValues.rvKeyDisplay;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.stoerfallRvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "RV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat stoerfall = new ExactFloat(employeeValues.stoerfall);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            stoerfall, 83, blockFehler, kurzArbeit, sfnZuschlag, blockNode);


                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat rvAn = new ExactFloat(employeeValues.stoerfallRvAn);
                            ExactFloat rvAg = new ExactFloat(employeeValues.stoerfallRvAg);
                            DistributeRvBeitrag(employeeValues.rvKey, rvAg, rvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, -999, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        // Laufender Monat (Störfall)
        //
        public void AddAvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Störfall fragment for AV. Same shape, using stoerfallAvBrutto and the AV An and Ag
            // amounts.
            if (IsAvBlockNeeded(employeeValues.avKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.avKasse;
                int keyDisplay = employeeValues.avKeyDisplay;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.stoerfallAvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "AV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat stoerfall = new ExactFloat(employeeValues.stoerfall);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            stoerfall, 83, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat avAn = new ExactFloat(employeeValues.stoerfallAvAn);
                            ExactFloat avAg = new ExactFloat(employeeValues.stoerfallAvAg);
                            DistributeAvBeitrag(employeeValues.avKey, avAg, avAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, -999, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        // Laufender Monat (Störfall)
        //
        public void AddPvStoerfall(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Störfall fragment for PV. Same shape, using stoerfallPvBrutto and the PV An and Ag
            // amounts.
            if (IsPvBlockNeeded(employeeValues.pvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.pvKasse;
                int keyDisplay = employeeValues.pvKeyDisplay;

                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.stoerfallPvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "PV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat stoerfall = new ExactFloat(employeeValues.stoerfall);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            stoerfall, 83, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat pvAn = new ExactFloat(employeeValues.stoerfallPvAn);
                            ExactFloat pvAg = new ExactFloat(employeeValues.stoerfallPvAg);
                            DistributePvBeitrag(employeeValues.pvKey, pvAg, pvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, -999, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                                beitragType = BeitragTypeEnum.Storniert;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }
        #endregion


        #region Fragment block renderers for school trainees ("Praktikanten")
        //
        public void AddRvPraktikant(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Praktikant fragment for RV. praktikantSvBrutto is the display amount, and
            // AddAvPraktikant uses the same value.
            if (IsRvBlockNeeded(employeeValues.rvKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.rvKasse;
                int keyDisplay = employeeValues.rvKeyDisplay;
                short tage = employeeValues.rvTage;
 
                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.praktikantSvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "RV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        // The entgelt is built from displayBeitrag itself, so in this block the
                        // employee-block amount always equals the display amount.
                        ExactFloat praktikantBrutto = new ExactFloat(displayBeitrag);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            praktikantBrutto, 0x50, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            // Only praktikantRvAg is distributed; the An amount is zero.
                            ExactFloat rvAn = new ExactFloat(0);
                            ExactFloat rvAg = new ExactFloat(employeeValues.praktikantRvAg);
                            DistributeRvBeitrag(employeeValues.rvKey, rvAg, rvAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            // Same decision as in the Kurzarbeit fragments, with Praktikant in
                            // place of Kurzarbeit. Only a storno block in Normal mode escapes the
                            // Praktikant type.
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode)
                            {
                                if (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType)
                                    beitragType = BeitragTypeEnum.Storniert;
                                else
                                    beitragType = BeitragTypeEnum.Praktikant;
                            }
                            else
                                beitragType = BeitragTypeEnum.Praktikant;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }

        //
        public void AddAvPraktikant(EmployeeHealthInsuranceMonth employeeValues, HealthInsuranceEmployeeBlockCache cache, 
            BlockTypeEnum blockType, XmlEasyNodeContainer xmlNode)
        {
            // Praktikant fragment for AV. It mirrors AddRvPraktikant, with avKey, avKasse, avTage
            // and praktikantAvAg.
            if (IsAvBlockNeeded(employeeValues.avKey, employeeValues.personenGruppe))
            {
                int kasseId = employeeValues.avKasse;
                int keyDisplay = employeeValues.avKeyDisplay;
                short tage = employeeValues.avTage;
 
                using (ExactFloat displayBeitrag = new ExactFloat(employeeValues.praktikantSvBrutto))
                {
                    if (IsKasseWanted(kasseId))
                    {
                        string beitragArt = "AV";

                        // BlockFehlerEnum
                        //
                        XmlEasyNodeContainer blockNode = RenderBsAndKasse(employeeValues.betriebsStaetteId, kasseId, xmlNode);
                        BlockFehlerEnum blockFehler = GetBlockFehler(employeeValues);

                        ExactFloat praktikantBrutto = new ExactFloat(displayBeitrag);
                        ExactFloat kurzArbeit = new ExactFloat(0);
                        ExactFloat sfnZuschlag = new ExactFloat(0);
                        blockNode = RenderEmployeeBlock(employeeValues, cache, blockType, kasseId, 
                            praktikantBrutto, 0x50, blockFehler, kurzArbeit, sfnZuschlag, blockNode);

                        using (HealthInsuranceBeitragValues beitrag = new HealthInsuranceBeitragValues())
                        {
                            beitrag.blockFehler = (int)blockFehler;
                            if (BlockFehlerEnum.Altersteilzeit == blockFehler) beitrag.atzFehler = true;

                            int forceBeitrag = 0;
                            ExactFloat avAn = new ExactFloat(0);
                            ExactFloat avAg = new ExactFloat(employeeValues.praktikantAvAg);
                            DistributeAvBeitrag(employeeValues.avKey, avAg, avAn, ref forceBeitrag, beitrag);

                            ExactFloat forceDisplayBeitrag = new ExactFloat(displayBeitrag);
                            RenderBeitrag(kasseId, blockType, forceBeitrag, beitragArt, (short)keyDisplay, tage, 
                                forceDisplayBeitrag, beitrag, blockNode);

                            // Beitrag in übergeordnete Summen aufnehmen 
                            //
                            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
                            if (EmployeeBAXmlRendererMode.Normal == _rendererMode)
                            {
                                if (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType)
                                    beitragType = BeitragTypeEnum.Storniert;
                                else
                                    beitragType = BeitragTypeEnum.Praktikant;
                            }
                            else
                                beitragType = BeitragTypeEnum.Praktikant;

                            _healthInsuranceRenderer.AddBeitragToKasse(employeeValues.betriebsStaetteId, kasseId, beitragType, beitrag);
                        }
                    }
                }
            }
        }
        #endregion


    #region Private and helper interface
        //
        public void ReadBetrag(ref ExactFloat h, EmployeeWageTypeInformation wageInfo)
        {
            // Replaces h with a new ExactFloat holding the amount chosen from wageInfo. Netto pay
            // always uses the full Dmpf salary; otherwise the choice depends on the basis code.
            // The object that h referenced before the call is not disposed here.
            bool nettoLohn = wageInfo.GetNettoLohn();
            int basis = wageInfo.GetBasis();

            // GDmpfVoll hier holen, damit Variablenlebendauer sauber bleibt
            ExactFloat gDmpfVoll = null;
            // The full Dmpf salary is fetched even when it is not needed, so that one using block
            // below owns it on every path. A using statement on a null reference simply skips
            // Dispose.
            wageInfo.GetDmpfVollGehalt(ref gDmpfVoll);
            using (gDmpfVoll)
            using (ExactFloat p = new ExactFloat(0))
            {
                // The netto flag takes priority: when it is set, the basis code is never looked
                // at.
                if (nettoLohn)
                {
                    p.Assign(gDmpfVoll);
                }
                else
                {
                    // Basis dispatch. 6000, 0, 1000 and 2000 each read their own getter. 9000,
                    // 9001, 9011 and 9021 read the Dmpf amount. 9002 to 9010 and 9012 to 9020 give
                    // zero, and so does any value not listed. For example, 9011 reads Dmpf, 9012
                    // gives 0, and 9022 falls to default and gives 0.
                    switch (basis)
                    {
                        default:
                            p.Assign(0);
                            break;
                        // Each getter fills a local through ref; the local is disposed straight
                        // after its value has been assigned into p.
                        case 6000:
                            {
                                ExactFloat stfdmpf = null;
                                wageInfo.GetStfdmpfBetrag(ref stfdmpf);
                                using (stfdmpf) p.Assign(stfdmpf);
                            }
                            break;

                        case 0:
                            {
                                ExactFloat gdmpf = null;
                                wageInfo.GetLGdmpfBetrag(ref gdmpf);
                                using (gdmpf) p.Assign(gdmpf);
                            }
                            break;

                        case 1000:
                            {
                                ExactFloat ez = null;
                                wageInfo.GetEZBetrag(ref ez);
                                using (ez) p.Assign(ez);
                            }
                            break;
                        case 2000:
                            {
                                ExactFloat gwv = null;
                                wageInfo.GetGWVBetrag(ref gwv);
                                using (gwv) p.Assign(gwv);
                            }
                            break;

                        // Only these four codes in the 9000 range read the Dmpf amount; the other
                        // listed 9000-range codes give zero below.
                        case (9000+0):
                        case (9000+1):
                        case (9000+11):
                        case (9000+21):
                            {
                                ExactFloat dmpf = null;
                                wageInfo.GetDmpfBetrag(ref dmpf);
                                using (dmpf) p.Assign(dmpf);
                            }
                            break;

                        // Listed only to give zero, which matches the default branch.
                        case (9000+2):
                        case (9000+3):
                        case (9000+4):
                        case (9000+5):
                        case (9000+6):
                        case (9000+7):
                        case (9000+8):
                        case (9000+9):
                        case (9000+10):
                        
                        case (9000+12):
                        case (9000+13):
                        case (9000+14):
                        case (9000+15):
                        case (9000+16):
                        case (9000+17):
                        case (9000+18):
                        case (9000+19):
                        case (9000+20):
                            p.Assign(0);
                            break;
                    }
                }

                // h receives a fresh ExactFloat built from p, because p is disposed when the using
                // block ends.
                h = new ExactFloat(p);
            }
        }


        //
        public void DistributeKvBeitrag(KVKeyEnum kvKey, ExactFloat /* !! */ kvAg, ExactFloat /* !! */ kvAn, 
            ref int forceFlags, HealthInsuranceBeitragValues beitrag)
        {
            // Takes ownership of kvAg and kvAn: the finally block disposes both whether or not a
            // case matched or an exception was thrown. It writes the amounts into the KV bucket
            // that matches the key and sets that bucket's force bit in forceFlags. Callers must
            // pass objects they will not use afterwards.
            try
            {
                switch (kvKey)
                {
                // KeinBeitrag and the three general-rate variants share the kv1000 bucket.
                // IsKvBlockNeeded filters KeinBeitrag out except for person group 110, so in
                // practice it reaches this point only for that group.
                case KVKeyEnum.KeinBeitrag:
                case KVKeyEnum.AllgemeinerBeitragssatz:
                case KVKeyEnum.AllgemeinerBeitragssatzMit5000DM:
                case KVKeyEnum.AllgemeinerBeitragssatzMit5250DM:
                    beitrag.kv1000Ag.Assign(kvAg);
                    beitrag.kv1000An.Assign(kvAn);
                    forceFlags |= ForceDisplay_Kv1000;
                    break;

                case KVKeyEnum.ErmaessigterBeitragssatz:
                    beitrag.kv2000Ag.Assign(kvAg);
                    beitrag.kv2000An.Assign(kvAn);
                    forceFlags |= ForceDisplay_Kv2000;
                    break;

                case KVKeyEnum.ErhoehterBeitragssatz:
                    beitrag.kv3000Ag.Assign(kvAg);
                    beitrag.kv3000An.Assign(kvAn);
                    forceFlags |= ForceDisplay_Kv3000;
                    break;

                // This Altersteilzeit key has its own kv6000 bucket and bit (8), separate from the
                // Altersteilzeit Gleitzone key in the generic group below.
                case KVKeyEnum.AltersteilzeitOhneAnspruchAufUmrechnung:
                    beitrag.kv6000Ag.Assign(kvAg);
                    beitrag.kv6000An.Assign(kvAn);
                    forceFlags |= ForceDisplay_Kv6000;
                    break;

                // BefreitKeinBeitrag stores nothing and sets no bit. IsKvBlockNeeded lets it
                // through only for person group 110, so such a block renders with forceFlags still
                // zero.
                case KVKeyEnum.BefreitKeinBeitrag:
                    break;

                // Every Gleitzone, flat-rate and voluntary-firm-payer key goes to the generic
                // kvAg/kvAn fields with ForceDisplay_Kv (32768).
                case KVKeyEnum.AllgemeinerBeitragssatzOhneAnteilFuerKuZ:
                case KVKeyEnum.FreiwilligVersichertFirmenzahler:
                case KVKeyEnum.PauschalbeitragGeringfuegigBeschaeftigte:
                case KVKeyEnum.PauschalbeitragPrivathaushalt:
                case KVKeyEnum.AllgemeinerBeitragssatzGleitzone:
                case KVKeyEnum.ErmaessigterBeitragssatzGleitzone:
                case KVKeyEnum.ErhoehterBeitragssatzGleitzone:
                case KVKeyEnum.AltersteilzeitGleitzone:
                    beitrag.kvAg.Assign(kvAg);
                    beitrag.kvAn.Assign(kvAn);
                    forceFlags |= ForceDisplay_Kv;
                    break;

                // Keys not listed, such as FreiwilligVersichert, leave beitrag and forceFlags
                // unchanged, but the amounts are still disposed in finally.
                default:
                    break;
                }
            }
            finally
            {
                // The null checks allow a caller to pass null for either side without this cleanup
                // throwing.
                if (kvAg != null)
                    kvAg.Dispose();

                if (kvAn != null)
                    kvAn.Dispose();
            }
        }


        //
        public void DistributeRvBeitrag(RVKeyEnum rvKey, ExactFloat /* !! */ rvAg, ExactFloat /* !! */ rvAn, 
            ref int forceFlags, HealthInsuranceBeitragValues beitrag)
        {
            // Same ownership rule as DistributeKvBeitrag: rvAg and rvAn are always disposed in
            // finally. Only the 0100, 0300, 0500 and 0600 buckets are written here.
            try
            {
                switch (rvKey)
                {
                // The general rate and its Altersteilzeit, Kurzarbeit, Gleitzone, Praktikant and
                // Störfall variants all share rv0100. The case-specific fragments therefore land
                // in the same bucket as regular contributions.
                case RVKeyEnum.AllgemeinerBeitragssatz:
                case RVKeyEnum.SVTageAusHilfstaeigkeitNichtGesetzlichKrankenversichert:
                case RVKeyEnum.AllgemeinerBeitragssatzAltersteilzeit:
                case RVKeyEnum.AllgemeinerBeitragssatzKurzarbeit:
                case RVKeyEnum.AllgemeinerBeitragssatzGleitzone:
                case RVKeyEnum.AllgemeinerBeitragssatzPraktikant:
                case RVKeyEnum.AllgemeinerBeitragssatzStoerfall:
                    beitrag.rv0100Ag.Assign(rvAg);
                    beitrag.rv0100An.Assign(rvAn);
                    forceFlags |= ForceDisplay_Rv0100;
                    break;

                case RVKeyEnum.Schwerhoerige:
                case RVKeyEnum.HalberBeitragssatz:
                case RVKeyEnum.HalberBeitragssatzGleitzone:
                    beitrag.rv0300Ag.Assign(rvAg);
                    beitrag.rv0300An.Assign(rvAn);
                    forceFlags |= ForceDisplay_Rv0300;
                    break;

                case RVKeyEnum.MinderbemittelteWerktaetige:
                    beitrag.rv0500Ag.Assign(rvAg);
                    beitrag.rv0500An.Assign(rvAn);
                    forceFlags |= ForceDisplay_Rv0500;
                    break;

                // KeineRentenversicherungspflicht and the geringfügig flat-rate key both map to
                // rv0600 with bit 512.
                case RVKeyEnum.KeineRentenversicherungspflicht:
                case RVKeyEnum.PauschalbeitragGeringfuegigBeschaeftigte:
                    beitrag.rv0600Ag.Assign(rvAg);
                    beitrag.rv0600An.Assign(rvAn);
                    forceFlags |= ForceDisplay_Rv0600;
                    break;

                default:
                    break;
                }
            }
            finally
            {
                if (rvAg != null)
                    rvAg.Dispose();

                if (rvAn != null)
                    rvAn.Dispose();
            }
        }


        //
        public void DistributeAvBeitrag(AVKeyEnum avKey, ExactFloat /* !! */ avAg, ExactFloat /* !! */ avAn, 
            ref int forceFlags, HealthInsuranceBeitragValues beitrag)
        {
            // Same ownership rule: avAg and avAn are disposed in finally. Only the av0010 and
            // av0020 buckets are written.
            try
            {
                switch (avKey)
                {
                case AVKeyEnum.NormaleBeitragspflicht:
                    beitrag.av0010Ag.Assign(avAg);
                    beitrag.av0010An.Assign(avAn);
                    forceFlags |= ForceDisplay_Av0010;
                    break;

                case AVKeyEnum.EntrichtungPauschalbeitrag:
                case AVKeyEnum.KeinBeitragEntrichtungPauschalbeitrag:
                    beitrag.av0020Ag.Assign(avAg);
                    beitrag.av0020An.Assign(avAn);
                    forceFlags |= ForceDisplay_Av0020;
                    break;
   
                // Any other AV key, including KeinBeitrag for person group 110, adds no amount and
                // no bit.
                default:
                    break;
                }
            }
            finally
            {
                if (avAg != null)
                    avAg.Dispose();

                if (avAn != null)
                    avAn.Dispose();
            }
        }


        //
        public void DistributePvBeitrag(PVKeyEnum pvKey, ExactFloat /* !! */ pvAg, ExactFloat /* !! */ pvAn, 
            ref int forceFlags, HealthInsuranceBeitragValues beitrag)
        {
            // Same ownership rule: pvAg and pvAn are disposed in finally. The general-rate keys go
            // to pv0001 (bit 4096); the half-rate, Gleitzone, childless-surcharge and pre-2004
            // exemption keys go to the generic pv fields (bit 65536).
            try
            {
                switch (pvKey)
                {
                case PVKeyEnum.AllgemeinerBeitragssatz:
                case PVKeyEnum.AllgemeinerBeitragssatzMit5000DM:
                case PVKeyEnum.AllgemeinerBeitragssatzOhneAnteilFuerKuZ:
                case PVKeyEnum.AllgemeinerBeitragssatzMit5250DM:
                    beitrag.pv0001Ag.Assign(pvAg);
                    beitrag.pv0001An.Assign(pvAn);
                    forceFlags |= ForceDisplay_Pv0001;
                    break;

                case PVKeyEnum.BefreiungAusschliesslichGeringfuegigBeschaeftigtePreAb2004:
                case PVKeyEnum.HalberBeitragssatz:
                case PVKeyEnum.HalberBeitragssatzGleitzone:
                case PVKeyEnum.AllgemeinerBeitragssatzGleitzone:
                case PVKeyEnum.BeitragszuschlagKinderlose:
                case PVKeyEnum.BeitragszuschlagKinderloseGleitzone:
                    beitrag.pvAg.Assign(pvAg);
                    beitrag.pvAn.Assign(pvAn);
                    forceFlags |= ForceDisplay_Pv;
                    break;

                default:
                    break;
                }
            }
            finally
            {
                if (pvAg != null)
                    pvAg.Dispose();

                if (pvAn != null)
                    pvAn.Dispose();
            }
        }


        //
        public bool IsKvBlockNeeded(KVKeyEnum kvKey, int personGroup)
        {
            // A KV block is skipped only when the key is one of these six and the person group is
            // not 110. For example, FreiwilligVersichert with group 101 returns false, while the
            // same key with group 110 returns true, and any other key returns true regardless of
            // group.
            if ((KVKeyEnum.KeinBeitrag == kvKey ||
                 KVKeyEnum.FreiwilligVersichert == kvKey ||
                 KVKeyEnum.BefreitAusbilderNichtPflichtversichert == kvKey ||
                 KVKeyEnum.BefreitAltersteilzeitFalschVorZugang == kvKey ||
                 KVKeyEnum.BefreitAltersteilzeitManuell == kvKey ||
                 KVKeyEnum.BefreitKeinBeitrag == kvKey) &&
                 personGroup != 110 /* PG_PHANTOMZ */)
                return false;

            return true;
        }


        //
        public bool IsRvBlockNeeded(RVKeyEnum rvKey, int personGroup)
        {
            // An RV block is skipped only for BefreitKeinBeitrag or
            // GeringfuegigEntlohntBeschaeftigt outside person group 110.
            if ((RVKeyEnum.BefreitKeinBeitrag == rvKey ||
                 RVKeyEnum.GeringfuegigEntlohntBeschaeftigt == rvKey) &&
                 personGroup != 110 /* PG_PHANTOMZ */)
                return false;

            return true;
        }


        //
        public bool IsAvBlockNeeded(AVKeyEnum avKey, int personGroup)
        {
            // An AV block is skipped only for KeinBeitrag outside person group 110.
            if ((AVKeyEnum.KeinBeitrag == avKey) && 
                personGroup != 110 /* PG_PHANTOMZ */)
                return false;

            return true;
        }

        //
        public bool IsPvBlockNeeded(PVKeyEnum pvKey, int personGroup)
        {
            // A PV block is skipped for these four keys outside person group 110; every other key,
            // or group 110, returns true.
            if ((PVKeyEnum.KeinBeitrag == pvKey ||
                 PVKeyEnum.Mutterschutz == pvKey ||
                 PVKeyEnum.BefreiungAusschliesslichGeringfuegigBeschaeftigtePreAus2013 == pvKey ||
                 PVKeyEnum.BefreiungAusschliesslichGeringfuegigBeschaeftigtePostAb2013 == pvKey) &&
                 personGroup != 110 /* PG_PHANTOMZ */)
                return false;

            return true;
        }


        //
        public void AddBeitragToKasse(int branchOfficeId, int kasseId, BlockTypeEnum blockType, BlockFlavorEnum blockFlavor, HealthInsuranceBeitragValues beitrag)
        {
            // Beitrags-Art bestimmen
            //
            BeitragTypeEnum beitragType = BeitragTypeEnum.Normal;
            // The storno check comes first, so in Normal mode a storno block is Storniert even if
            // its flavor is Kurzarbeit or Praktikant. Outside that case the flavor decides, and
            // any other flavor stays Normal. For example, Kurzarbeit flavor with blockType
            // StorniertAufrechnung in a mode other than Normal gives Kurzarbeit.
            if (EmployeeBAXmlRendererMode.Normal == _rendererMode &&
                (BlockTypeEnum.StorniertAufrechnung == blockType || BlockTypeEnum.StorniertZustPgAnfang == blockType))
                beitragType = BeitragTypeEnum.Storniert;
            else if (BlockFlavorEnum.Kurzarbeit == blockFlavor)
                beitragType = BeitragTypeEnum.Kurzarbeit;
            else if (BlockFlavorEnum.Praktikant == blockFlavor)
                beitragType = BeitragTypeEnum.Praktikant;

            _healthInsuranceRenderer.AddBeitragToKasse(branchOfficeId, kasseId, beitragType, beitrag);
        }


        //
        public bool IsKasseWanted(int kasseId)
        {
            // With an empty filter list every positive id is wanted, and an id of zero or below is
            // rejected because the loop below never runs. With a non-empty list only membership
            // counts, so a listed 0 or negative id would also be accepted. For example, list {5,
            // 7}: id 7 gives true, id 6 gives false.
            if (0 == _kassenIds.Count && kasseId > 0) // Sonderfall: keine Kasse angegeben --> es kommen alle Kassen
                return true;
            else
            {
                bool found = false;
                // Linear search that stops at the first match, so duplicate ids in the list do not
                // change the result.
                for (int i = 0; !found && i < _kassenIds.Count; ++i) if (_kassenIds[i] == kasseId) found = true;
                return found;
            }
        }


        //
        public BlockFehlerEnum GetBlockFehler(EmployeeHealthInsuranceMonth employeeValues)
        {
            // Person group 103 always yields Altersteilzeit, before any date check. This is what
            // lets the fragments set atzFehler.
            if (employeeValues.personenGruppe == 103)
                return BlockFehlerEnum.Altersteilzeit;
            else 
            {
                int abrMonat, abrJahr;
                // The current clock is read on every call, so the same month can be classified
                // differently depending on when the statement is produced.
                DateTime dateNow = System.DateTime.Now;
                abrJahr = _dateAbrech.Year;
                abrMonat = _dateAbrech.Month;

                // Computes (nowYear - abrYear) * 12 - abrMonth + nowMonth, which is the month
                // distance from the statement month to now. Statement March with now in May gives
                // 2, so Atypische; statement April gives 1, so NoFehler. The absolute value makes
                // a statement month ahead of now count the same way.
                if (Math.Abs(((dateNow.Year - abrJahr) * 12) - abrMonat + dateNow.Month) > 1)
                    return BlockFehlerEnum.Atypische;
                else
                    return BlockFehlerEnum.NoFehler;
            }
        }


        //
        public BlockFehlerEnum GetBlockFehler(EmployeeHealthInsuranceMonth employeeValues, bool umlagePflicht)
        {
            // Umlagepflicht ist ausschlaggebend; lediglich Umlagepflicht für ALV zählt; da U1 aus KV und U2 aus RV
            // wird hier die Person ausgeschlossen
            if (!umlagePflicht && employeeValues.personenGruppe == 103)
                return BlockFehlerEnum.Altersteilzeit;
            else 
            {
                int abrMonat, abrJahr;
                DateTime dateNow = System.DateTime.Now;
                abrJahr = _dateAbrech.Year;
                abrMonat = _dateAbrech.Month;

                // Same date test as the single-argument overload. Here person group 103 maps to
                // Altersteilzeit only when umlagePflicht is false; with umlagePflicht true, group
                // 103 falls through to the date check.
                if (Math.Abs(((dateNow.Year - abrJahr) * 12) - abrMonat + dateNow.Month) > 1)
                    return BlockFehlerEnum.Atypische;
                else
                    return BlockFehlerEnum.NoFehler;
            }
        }


        //
        public XmlEasyNodeContainer RenderBsAndKasse(int bsId, int kasseId, XmlEasyNodeContainer xmlNode)
        {
            XmlEasyNodeContainer tmp;
            // The branch-office node is rendered first and used as the parent for the Kasse node.
            // The returned Kasse node is the parent that RenderEmployeeBlock receives in every
            // fragment.
            tmp = _branchOfficeRenderer.Render(bsId, _dateAbrech, xmlNode);
            return _healthInsuranceRenderer.Render(bsId, kasseId, _dateAbrech, tmp);
        }


        /// <summary>
        /// Builds the caption for the current-month section from the month's flags. The base text
        /// gets an optional "/ Vormonat", an optional Gleitzone part, and then the PV and KV
        /// markers in that fixed order.
        /// </summary>
        public string AssembleLaufendeBezuegeText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            // Text fuer Abrechnung zusammenbauen
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("Beiträge aus laufendem Arbeitsentgelt");
            // The suffix needs both the simplified estimation setting and a month whose dateAbrech
            // equals dateWritten; either one alone adds nothing.
            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                builder.Append(" / Vormonat");

            // Gleitzonenregelung 
            GleitzoneArtEnum gleitType = employeeValues.gleitzonenArt;
            // Keine and Unbekannt both suppress the Gleitzone part completely, whatever the four
            // per-branch flags say.
            if (GleitzoneArtEnum.Keine != gleitType && GleitzoneArtEnum.Unbekannt != gleitType)
            {
                builder.Append(", Gleitzone");
                bool kv = employeeValues.gleitzoneKv;
                // The digit pattern is appended only when at least one branch is not in the
                // Gleitzone, in the order KV-RV-AV-PV with 1 for yes and 0 for no. For example, KV
                // yes, RV no, AV yes, PV yes gives ", Gleitzone 1-0-1-1". When all four are yes,
                // only ", Gleitzone" is written.
                if (!kv || !employeeValues.gleitzoneRv || !employeeValues.gleitzoneAv || !employeeValues.gleitzonePv)
                {
                    if (kv) 
                        builder.Append(" 1-");
                    else
                        builder.Append(" 0-");

                    if (employeeValues.gleitzoneRv) 
                        builder.Append("1-");
                    else
                        builder.Append("0-");

                    if (employeeValues.gleitzoneAv) 
                        builder.Append("1-");
                    else
                        builder.Append("0-");

                    if (employeeValues.gleitzonePv) 
                        builder.Append("1");
                    else
                        builder.Append("0");
                }
            }
            
            // Appended after the Gleitzone part, so a month with both flags reads ",
            // PV+Beitragszuschlag, KV+Zusatzbeitrag" at the end.
            if (employeeValues.pvZuschlag) 
                builder.Append(", PV+Beitragszuschlag");
            
            if (employeeValues.kvZuschlag0705) 
                builder.Append(", KV+Zusatzbeitrag");

            text = builder.ToString();
            return text;

        }


        /// <summary>
        /// Caption for the one-off payment section. It uses the same date condition as the
        /// current-month text, but with the suffix "/ aktueller Abrechnungsmonat", and it has no
        /// Gleitzone part.
        /// </summary>
        public string AssembleEinmalzahlungText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            // Text fuer Abrechnung zusammenbauen
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("Beiträge aus einmaligem Arbeitsentgelt");
            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                builder.Append(" / aktueller Abrechnungsmonat");

            // The Märzklausel note comes right after the optional suffix and before the PV and KV
            // markers.
            if (employeeValues.maerzKlausel)
                builder.Append(" (mit Märzklausel)");

            if (employeeValues.pvZuschlag) 
                builder.Append(", PV+Beitragszuschlag");

            if (employeeValues.kvZuschlag0705) 
                builder.Append(", KV+Zusatzbeitrag");

            text = builder.ToString();
            return text;
        }


        /// <summary>
        /// Fixed caption for the KuG section; only the "/ Vormonat" suffix varies, under the same
        /// date condition as the other captions.
        /// </summary>
        public string AssembleKugText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                text = "Beiträge aus KuG fiktivem Arbeitsentgelt / Vormonat";
            else
                text = "Beiträge aus KuG fiktivem Arbeitsentgelt";

            return text;
        }


        /// <summary>
        /// Fixed caption for the current-month Altersteilzeit section, with the same optional "/
        /// Vormonat" suffix.
        /// </summary>
        public string AssembleAltersteilzeitText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                text = "Beiträge aus laufendem fiktivem Arbeitsentgelt (AtG) / Vormonat";
            else
                text = "Beiträge aus laufendem fiktivem Arbeitsentgelt (AtG)";

            return text;
        }


        /// <summary>
        /// One-off Altersteilzeit caption. Like AssembleEinmalzahlungText, it uses "/ aktueller
        /// Abrechnungsmonat" instead of "/ Vormonat".
        /// </summary>
        public string AssembleAltersteilzeitEzText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                text = "Beiträge aus einmaligem fiktivem Arbeitsentgelt (AtG) / aktueller Abrechnungsmonat";
            else
                text = "Beiträge aus einmaligem fiktivem Arbeitsentgelt (AtG)";

            return text;
        }


        /// <summary>
        /// Fixed caption for the Aufstockung section, with the same optional "/ Vormonat" suffix.
        /// </summary>
        public string AssembleAufstockungText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                text = "Beiträge aus fiktivem Arbeitsentgelt (Aufstockung bis Mindestbetrag) / Vormonat";
            else
                text = "Beiträge aus fiktivem Arbeitsentgelt (Aufstockung bis Mindestbetrag)";

            return text;
        }


        /// <summary>
        /// Fixed caption for the Störfall section, with the same optional "/ Vormonat" suffix.
        /// </summary>
        public string AssembleStoerfallText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                text = "Beiträge aus Störfall / Vormonat";
            else
                text = "Beiträge aus Störfall";

            return text;
        }


        /// <summary>
        /// Fixed caption for the Praktikant section, with the same optional "/ Vormonat" suffix.
        /// </summary>
        public string AssemblePraktikantOhneEntgeltText(EmployeeHealthInsuranceMonth employeeValues)
        {
            string text;

            if (_istVereinfachtesSchaetzverfahren && employeeValues.dateAbrech == employeeValues.dateWritten)
                text = "Beiträge aus fiktivem Arbeitsentgelt Praktikanten / Vormonat";
            else
                text = "Beiträge aus fiktivem Arbeitsentgelt Praktikanten";

            return text;
        }
    #endregion
    


    #region Members of System.IDisposable
        /// <summary>
        /// Empty hook that subclasses can override to release their own resources. The base class
        /// holds nothing that it disposes here; the renderer references it stores are not disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Runs the disposal hook with disposing = true, then tells the garbage collector not to
        /// run a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    #endregion
    }
}
