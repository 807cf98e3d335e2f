/*
 * Builds an XML report tree of branch offices and their health insurance funds over native
 * CXMLEasyNode pointers, writing each office or fund node only once and caching it by id.
 * XmlEasyNodeContainer holds one native node pointer and releases it on Dispose.
 * BranchOfficeXmlRenderer.Render writes an office node, and HealthInsuranceXmlRenderer.Render
 * writes a fund node below the office node it is given. AddBeitragToKasse then adds contributions
 * into one of four running sums per fund, and RenderSummen writes those sums into every fund node.
 * Render must run for a fund before AddBeitragToKasse is called for it, and RenderSummen shows
 * only the amounts added so far.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LgStdReportFactory;
using PortabilityPacker;

public partial class XmlEasyNodeContainer : IDisposable
{
    /// <summary>
    /// Native node owned by this container; it is set to null once released.
    /// </summary>
    private unsafe CXMLEasyNode* _node;
    public unsafe XmlEasyNodeContainer(CXMLEasyNode* node)
    {
        this._node = node;
    }
    /// <summary>
    /// Releases at most once: clearing the pointer after the release makes a second call do
    /// nothing.
    /// </summary>
    private unsafe void ReleaseNode()
    {
        if (this._node != null)
        {
            CXMLEasyNode.Release(this._node);
            this._node = null;
        }
    }
    /// <summary>
    /// Hands out the raw pointer without transferring ownership; it reads null after Dispose.
    /// </summary>
    public unsafe CXMLEasyNode* Node
    {
        get
        {
            return _node;
        }
    }
    /// <summary>
    /// The node is released only on the explicit Dispose path, where disposing is true.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNode();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
public class BranchOfficeXmlRenderer : IDisposable
{
    private BranchOfficeFactory _branchOfficeFactory;
    /// <summary>
    /// Keyed by branch office id; each entry holds the office node written by the first Render call
    /// for that id.
    /// </summary>
    private readonly Dictionary<int, XmlEasyNodeContainer> _branchOfficeXmlNodes = new Dictionary<int, XmlEasyNodeContainer>();
    public BranchOfficeXmlRenderer(BranchOfficeFactory branchOfficeFactory)
    {
        this._branchOfficeFactory = branchOfficeFactory;
    }
    private void ReleaseFactory()
    {
        this._branchOfficeFactory = null;
    }
    /// <summary>
    /// Writes the branch office node below xmlNode on the first call for an id and returns the
    /// stored node on every later one, so all funds of the office end up below one node.
    /// </summary>
    public unsafe XmlEasyNodeContainer Render(int branchOfficeId, DateTime dateAbrech, XmlEasyNodeContainer xmlNode)
    {
        // The xmlNode argument matters only on the first call for an id. For example, Render(7, d,
        // a) followed by Render(7, d, b) returns the node created below a, and nothing is written
        // below b.
        if (!this._branchOfficeXmlNodes.ContainsKey(branchOfficeId))
        {
            // Office values are fetched from the factory only when the node is first created.
            BranchOfficeValues branchOfficeValues = this._branchOfficeFactory.GetBranchOfficeValues(branchOfficeId, dateAbrech);
            CXMLEasyNode* node = xmlNode.Node->addChild("Betriebsstaette");
            node->setAttribute("Nr", branchOfficeId.ToString());
            node->addChild("Name", branchOfficeValues.name);
            node->addChild("Betriebsnummer", branchOfficeValues.betriebsNummer);
            node->addChild("Strasse", branchOfficeValues.strasse);
            node->addChild("Plz", branchOfficeValues.plz);
            node->addChild("Ort", branchOfficeValues.ort);
            // The office node pointer is not released here; the stored container keeps it for
            // later fund nodes.
            this._branchOfficeXmlNodes[branchOfficeId] = new XmlEasyNodeContainer(node);
        }
        return this._branchOfficeXmlNodes[branchOfficeId];
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this._branchOfficeFactory = null;
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Holds, per fund, its XML node and four running sums. The sums are created once in the
/// constructor and never replaced.
/// </summary>
internal class HealthInsuranceRenderData : IDisposable
{
    public XmlEasyNodeContainer xmlEasyNodeContainer;
    private readonly HealthInsuranceBeitragValues _beitragsSummen;
    private readonly HealthInsuranceBeitragValues _beitragsSummenVormonat;
    private readonly HealthInsuranceBeitragValues _beitragsSummenKug;
    private readonly HealthInsuranceBeitragValues _beitragsSummenPraktikant;
    public HealthInsuranceRenderData()
    {
        this._beitragsSummen = new HealthInsuranceBeitragValues();
        this._beitragsSummenVormonat = new HealthInsuranceBeitragValues();
        this._beitragsSummenKug = new HealthInsuranceBeitragValues();
        this._beitragsSummenPraktikant = new HealthInsuranceBeitragValues();
    }
    public HealthInsuranceBeitragValues Summen
    {
        get
        {
            return this._beitragsSummen;
        }
        set
        {
            // op_Assign copies the value into the existing object, so the reference returned by
            // the getter stays the same instance. The caller keeps ownership of value, and
            // AddBeitragToKasse disposes its temporary right after this.
            this._beitragsSummen.op_Assign(value);
        }
    }
    public HealthInsuranceBeitragValues SummenVormonat
    {
        get
        {
            return this._beitragsSummenVormonat;
        }
        set
        {
            this._beitragsSummenVormonat.op_Assign(value);
        }
    }
    public HealthInsuranceBeitragValues SummenKug
    {
        get
        {
            return this._beitragsSummenKug;
        }
        set
        {
            this._beitragsSummenKug.op_Assign(value);
        }
    }
    public HealthInsuranceBeitragValues SummenPraktikant
    {
        get
        {
            return this._beitragsSummenPraktikant;
        }
        set
        {
            this._beitragsSummenPraktikant.op_Assign(value);
        }
    }
    public void Release()
    {
    }
    /// <summary>
    /// The return inside try still runs the nested finally blocks. They dispose the sums in reverse
    /// order of creation, Praktikant first and Summen last, and each later Dispose still runs if an
    /// earlier one throws.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                return;
            }
            finally
            {
                try
                {
                    this._beitragsSummenPraktikant.Dispose();
                }
                finally
                {
                    try
                    {
                        this._beitragsSummenKug.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this._beitragsSummenVormonat.Dispose();
                        }
                        finally
                        {
                            this._beitragsSummen.Dispose();
                        }
                    }
                }
            }
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
public class HealthInsuranceXmlRenderer : IDisposable
{
    public ILgDPFactory _factory;
    public bool _isWorstHackEverSwitchedOn;
    private BranchOfficeFactory _branchOfficeFactory;
    /// <summary>
    /// The outer key is the branch office id and the inner key is the fund id. The same fund under
    /// two offices therefore gets two separate nodes and two separate sets of sums.
    /// </summary>
    private readonly Dictionary<int, Dictionary<int, HealthInsuranceRenderData>> _healthInsuranceXmlNodes = new Dictionary<int, Dictionary<int, HealthInsuranceRenderData>>();
    public HealthInsuranceXmlRenderer(BranchOfficeFactory branchOfficeFactory)
    {
        this._branchOfficeFactory = branchOfficeFactory;
        this._isWorstHackEverSwitchedOn = false;
    }
    private void ReleaseFactory()
    {
        this._branchOfficeFactory = null;
    }
    /// <summary>
    /// Writes the fund node below the branch office node on the first call for the pair and
    /// registers it with its four sums; later calls return the stored node.
    /// </summary>
    public unsafe XmlEasyNodeContainer Render(int branchOfficeId, int kasseId, DateTime dateAbrech, XmlEasyNodeContainer xmlNode)
    {
        if (!this._healthInsuranceXmlNodes.ContainsKey(branchOfficeId))
        {
            // The inner dictionary is created the first time an office is seen.
            this._healthInsuranceXmlNodes[branchOfficeId] = new Dictionary<int, HealthInsuranceRenderData>();
        }
        Dictionary<int, HealthInsuranceRenderData> kassen = this._healthInsuranceXmlNodes[branchOfficeId];
        if (!kassen.ContainsKey(kasseId))
        {
            // Fund values are looked up only when the fund node is first written.
            HealthInsuranceValues healthInsuranceValues = this._branchOfficeFactory.GetRelatedHealthInsuranceValues(branchOfficeId, kasseId);
            CXMLEasyNode* node = xmlNode.Node->addChild("Kasse");
            node->setAttribute("Nr", kasseId.ToString());
            node->addChild("Name", healthInsuranceValues.name);
            node->addChild("Betriebsnummer", healthInsuranceValues.betriebsNummer);
            node->addChild("BeitragsKonto", healthInsuranceValues.beitragsKonto);
            // The rate periods are ordered by their start; the one in force in dateAbrech is written.
            HealthInsuranceContributionRateValues beitragssatz = healthInsuranceValues.contributionRates.FindLast(r => r.gueltigAb <= dateAbrech);
            if (null != beitragssatz)
            {
                CXMLEasyNode* satzNode = node->addChild("Beitragssatz");
                satzNode->addChild("Kv1000", beitragssatz.kv1000Rate.ToString());
                satzNode->addChild("Kv2000", beitragssatz.kv2000Rate.ToString());
                satzNode->addChild("Kv3000", beitragssatz.kv3000Rate.ToString());
                // Only the fund node pointer is kept; the rate node pointer is released once its
                // three children are written.
                CXMLEasyNode.Release(satzNode);
            }
            HealthInsuranceRefundRateValues erstattungssatz = healthInsuranceValues.refundRates.FindLast(r => r.gueltigAb <= dateAbrech);
            if (null != erstattungssatz)
            {
                CXMLEasyNode* satzNode = node->addChild("Erstattungssatz");
                // U1 and U2 are each written only when their flag is set, so an Erstattungssatz
                // element with no children results when neither flag is set.
                if (erstattungssatz.hasU1Rate)
                {
                    satzNode->addChild("U1", erstattungssatz.u1Rate.ToString());
                }
                if (erstattungssatz.hasU2Rate)
                {
                    satzNode->addChild("U2", erstattungssatz.u2Rate.ToString());
                }
                CXMLEasyNode.Release(satzNode);
            }
            // New render data starts with four fresh sums, which AddBeitragToKasse later
            // accumulates into.
            HealthInsuranceRenderData renderData = new HealthInsuranceRenderData();
            renderData.xmlEasyNodeContainer = new XmlEasyNodeContainer(node);
            kassen[kasseId] = renderData;
        }
        return kassen[kasseId].xmlEasyNodeContainer;
    }

    /// <summary>
    /// Writes the totals of every fund at the end of its node: Summen always, the other three
    /// only when they hold an amount.
    /// </summary>
    public unsafe void RenderSummen()
    {
        // Each call appends new sum elements, so calling it twice writes every fund's totals
        // twice.
        foreach (Dictionary<int, HealthInsuranceRenderData> kassen in this._healthInsuranceXmlNodes.Values)
        {
            foreach (HealthInsuranceRenderData renderData in kassen.Values)
            {
                CXMLEasyNode* kasseNode = renderData.xmlEasyNodeContainer.Node;
                // Summen is passed with always set to true, so every fund node gets a Summen
                // element even when all its amounts are zero.
                RenderSumme(kasseNode, "Summen", renderData.Summen, true);
                RenderSumme(kasseNode, "SummenVormonat", renderData.SummenVormonat, false);
                RenderSumme(kasseNode, "SummenKug", renderData.SummenKug, false);
                RenderSumme(kasseNode, "SummenPraktikant", renderData.SummenPraktikant, false);
            }
        }
    }

    private static unsafe void RenderSumme(CXMLEasyNode* kasseNode, string name, HealthInsuranceBeitragValues summe, bool always)
    {
        if (always || summe.HasValues())
        {
            CXMLEasyNode* node = kasseNode->addChild(name);
            // A forceDisplay of 0 means only amounts that are not zero appear in the totals.
            RenderBeitragValues(node, summe, 0);
            // Gesamt and Zahlbetrag are written whenever the sum element itself is written, even
            // when they are zero.
            node->addChild("Gesamt", summe.Gesamt.ToString());
            node->addChild("Zahlbetrag", summe.Zahlbetrag.ToString());
            CXMLEasyNode.Release(node);
        }
    }

    /// <summary>
    /// Writes the amounts of a set in the order of the ForceDisplay bits (Kv1000 = 1 up to
    /// Pv = 65536): a pair appears when it is not zero or its bit is set in forceDisplay.
    /// </summary>
    public static unsafe void RenderBeitragValues(CXMLEasyNode* node, HealthInsuranceBeitragValues beitrag, int forceDisplay)
    {
        // The three arrays are parallel, and index i corresponds to bit 1 << i. With 17 entries,
        // the bits run from 0 up to 16, and 65536 = 1 << 16 is Pv. U1 and U2 have no employee
        // share, which is why their an entries are null.
        string[] names = { "Kv1000", "Kv2000", "Kv3000", "Kv6000", "Rv0100", "Rv0200", "Rv0300", "Rv0400", "Rv0500", "Rv0600", "Av0010", "Av0020", "Pv0001", "U1", "U2", "Kv", "Pv" };
        ExactFloat[] ag = { beitrag.kv1000Ag, beitrag.kv2000Ag, beitrag.kv3000Ag, beitrag.kv6000Ag, beitrag.rv0100Ag, beitrag.rv0200Ag, beitrag.rv0300Ag, beitrag.rv0400Ag, beitrag.rv0500Ag, beitrag.rv0600Ag, beitrag.av0010Ag, beitrag.av0020Ag, beitrag.pv0001Ag, beitrag.u1, beitrag.u2, beitrag.kvAg, beitrag.pvAg };
        ExactFloat[] an = { beitrag.kv1000An, beitrag.kv2000An, beitrag.kv3000An, beitrag.kv6000An, beitrag.rv0100An, beitrag.rv0200An, beitrag.rv0300An, beitrag.rv0400An, beitrag.rv0500An, beitrag.rv0600An, beitrag.av0010An, beitrag.av0020An, beitrag.pv0001An, null, null, beitrag.kvAn, beitrag.pvAn };
        for (int i = 0; i < names.Length; i++)
        {
            bool hasAn = an[i] is not null;
            // A pair is written if its bit is forced or either share is not zero. For example,
            // forceDisplay = 5 sets bits 0 and 2, so Kv1000 and Kv3000 appear even when both
            // shares are zero.
            if (0 != (forceDisplay & (1 << i)) || !ag[i].IsZero() || (hasAn && !an[i].IsZero()))
            {
                // Entries with an employee share get the Ag/An suffixes: index 0 writes Kv1000Ag
                // and then Kv1000An, while index 13 writes a single U1 element.
                node->addChild(hasAn ? names[i] + "Ag" : names[i], ag[i].ToString());
                if (hasAn)
                {
                    node->addChild(names[i] + "An", an[i].ToString());
                }
            }
        }
        // AagErstattung and PauschSteuer are outside the forceDisplay bits and appear only when
        // they are not zero.
        if (!beitrag.aagErstattung.IsZero())
        {
            node->addChild("AagErstattung", beitrag.aagErstattung.ToString());
        }
        if (!beitrag.pauschSteuer.IsZero())
        {
            node->addChild("PauschSteuer", beitrag.pauschSteuer.ToString());
        }
    }
    /// <summary>
    /// The fund must already have been registered by Render for this office and fund; otherwise the
    /// dictionary indexer throws KeyNotFoundException. Each branch follows the same pattern:
    /// op_Addition writes current sum plus beitrag into a temporary through ref, the property
    /// setter copies it into the held sum, and finally disposes the temporary even if the copy
    /// throws.
    /// </summary>
    public void AddBeitragToKasse(int branchOfficeId, int kasseId, BeitragTypeEnum beitragTyp, HealthInsuranceBeitragValues beitrag)
    {
        // These locals start as default and receive the addition result through the ref argument;
        // each branch uses only its own local.
        HealthInsuranceBeitragValues summen = default(HealthInsuranceBeitragValues);
        HealthInsuranceBeitragValues summenKug = default(HealthInsuranceBeitragValues);
        HealthInsuranceBeitragValues summenVormonat = default(HealthInsuranceBeitragValues);
        HealthInsuranceBeitragValues summenPraktikant = default(HealthInsuranceBeitragValues);
        HealthInsuranceRenderData healthInsuranceRenderData = this._healthInsuranceXmlNodes[branchOfficeId][kasseId];
        switch (beitragTyp)
        {
            case BeitragTypeEnum.Vormonat:
                healthInsuranceRenderData.SummenVormonat.op_Addition(ref summenVormonat, beitrag);
                try
                {
                    healthInsuranceRenderData.SummenVormonat = summenVormonat;
                }
                finally
                {
                    summenVormonat.Dispose();
                }
                return;
            case BeitragTypeEnum.KUG:
                healthInsuranceRenderData.SummenKug.op_Addition(ref summenKug, beitrag);
                try
                {
                    healthInsuranceRenderData.SummenKug = summenKug;
                }
                finally
                {
                    summenKug.Dispose();
                }
                return;
            case BeitragTypeEnum.Praktikanten:
                healthInsuranceRenderData.SummenPraktikant.op_Addition(ref summenPraktikant, beitrag);
                try
                {
                    healthInsuranceRenderData.SummenPraktikant = summenPraktikant;
                }
                finally
                {
                    summenPraktikant.Dispose();
                }
                return;
        }
        // Every beitragTyp other than Vormonat, KUG and Praktikanten is added to the main Summen.
        healthInsuranceRenderData.Summen.op_Addition(ref summen, beitrag);
        try
        {
            healthInsuranceRenderData.Summen = summen;
        }
        finally
        {
            summen.Dispose();
        }
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this._branchOfficeFactory = null;
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Maps fund ids to node containers for reuse. ClearCache and Dispose only drop the stored
/// references and never dispose the containers, so ownership of the nodes stays with whoever
/// created them.
/// </summary>
public class HealthInsuranceEmployeeBlockCache : IDisposable
{
    private readonly Dictionary<int, XmlEasyNodeContainer> _kasseNodes = new Dictionary<int, XmlEasyNodeContainer>();
    public HealthInsuranceEmployeeBlockCache()
    {}
    private void ReleaseCache()
    {}
    private void FinalizeCache()
    {}
    /// <summary>
    /// Returns null for a fund id that was never set or was removed by ClearCache.
    /// </summary>
    public XmlEasyNodeContainer GetXmlNodeForKasse(int kasseId)
    {
        XmlEasyNodeContainer xmlEasyNodeContainer = null;
        if (this._kasseNodes.ContainsKey(kasseId))
        {
            xmlEasyNodeContainer = this._kasseNodes[kasseId];
        }
        return xmlEasyNodeContainer;
    }
    public void SetXmlNodeForKasse(int kasseId, XmlEasyNodeContainer xmlNode)
    {
        // Setting an id that already has an entry replaces it without disposing the previous
        // container.
        this._kasseNodes[kasseId] = xmlNode;
    }
    public void ClearCache()
    {
        this._kasseNodes.Clear();
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
