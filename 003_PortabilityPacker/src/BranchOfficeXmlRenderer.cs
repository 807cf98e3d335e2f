using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LgStdReportFactory;

public partial class XmlEasyNodeContainer : IDisposable
{
    private unsafe CXMLEasyNode* _node;
    public unsafe XmlEasyNodeContainer(CXMLEasyNode* node)
    {
        this._node = node;
    }
    private unsafe void ReleaseNode()
    {
        if (this._node != null)
        {
            CXMLEasyNode.Release(this._node);
            this._node = null;
        }
    }
    public unsafe CXMLEasyNode* Node
    {
        get
        {
            return _node;
        }
    }
    /// <summary>
    /// The node is released only on the explicit Dispose path. A call with disposing false leaves
    /// it untouched.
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
    /// This keys a node container by branch office id.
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
    public XmlEasyNodeContainer Render(int branchOfficeId, DateTime dateAbrech, XmlEasyNodeContainer xmlNode)
    {
        throw new NotImplementedException("Reports: Beitragsabrechnung and its variants, Versorgungswerke, Restbeitragsschuld and Kassenzugehoerigkeit write their XML");
    }
    /// <summary>
    /// This only drops the factory reference. Because the node containers in the dictionary are not
    /// released here, their owner must dispose them.
    /// </summary>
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
/// This holds one insurer's node and its four running contribution totals, one per BeitragTypeEnum
/// kind.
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
    /// <summary>
    /// The setters copy values into the existing readonly field through op_Assign rather than
    /// replacing it. The instance returned by the getter therefore stays the same object across
    /// updates.
    /// </summary>
    public HealthInsuranceBeitragValues Summen
    {
        get
        {
            return this._beitragsSummen;
        }
        set
        {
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
    /// The disposal chain sits in finally blocks, so it runs even though the try body returns at
    /// once. Each nested finally makes sure the next sum is still disposed if an earlier Dispose
    /// throws. The order is Praktikant, Kug, Vormonat and then Summen.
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
    /// The outer key is the branch office id and the inner key is the insurer id, as used by
    /// AddBeitragToKasse.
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
    public XmlEasyNodeContainer Render(int branchOfficeId, int kasseId, DateTime dateAbrech, XmlEasyNodeContainer xmlNode)
    {
        throw new NotImplementedException("Reports: Beitragsabrechnung and its variants, Versorgungswerke, Restbeitragsschuld and Kassenzugehoerigkeit write their XML");
    }
    public void AddBeitragToKasse(int branchOfficeId, int kasseId, BeitragTypeEnum beitragTyp, HealthInsuranceBeitragValues beitrag)
    {
        HealthInsuranceBeitragValues healthInsuranceBeitragValues = default(HealthInsuranceBeitragValues);
        HealthInsuranceBeitragValues healthInsuranceBeitragValues2 = default(HealthInsuranceBeitragValues);
        HealthInsuranceBeitragValues healthInsuranceBeitragValues3 = default(HealthInsuranceBeitragValues);
        HealthInsuranceBeitragValues healthInsuranceBeitragValues4 = default(HealthInsuranceBeitragValues);
        // Both lookups use the indexer, so the branch office and the insurer must already be
        // registered. Otherwise this throws KeyNotFoundException and nothing is added.
        HealthInsuranceRenderData healthInsuranceRenderData = this._healthInsuranceXmlNodes[branchOfficeId][kasseId];
        // Only Vormonat, KUG and Praktikanten get their own totals. Every other BeitragTypeEnum
        // value falls through to the regular Summen.
        switch (beitragTyp)
        {
            case BeitragTypeEnum.Vormonat:
                // The sum is built in a temporary, then copied into the stored total through the
                // setter. The temporary is disposed in finally even if the copy throws.
                healthInsuranceRenderData.SummenVormonat.op_Addition(ref healthInsuranceBeitragValues3, beitrag);
                try
                {
                    healthInsuranceRenderData.SummenVormonat = healthInsuranceBeitragValues3;
                }
                finally
                {
                    healthInsuranceBeitragValues3.Dispose();
                }
                return;
            case BeitragTypeEnum.KUG:
                healthInsuranceRenderData.SummenKug.op_Addition(ref healthInsuranceBeitragValues2, beitrag);
                try
                {
                    healthInsuranceRenderData.SummenKug = healthInsuranceBeitragValues2;
                }
                finally
                {
                    healthInsuranceBeitragValues2.Dispose();
                }
                return;
            case BeitragTypeEnum.Praktikanten:
                healthInsuranceRenderData.SummenPraktikant.op_Addition(ref healthInsuranceBeitragValues4, beitrag);
                try
                {
                    healthInsuranceRenderData.SummenPraktikant = healthInsuranceBeitragValues4;
                }
                finally
                {
                    healthInsuranceBeitragValues4.Dispose();
                }
                return;
        }
        // This is the regular case, reached by any type the switch does not return for.
        healthInsuranceRenderData.Summen.op_Addition(ref healthInsuranceBeitragValues, beitrag);
        try
        {
            healthInsuranceRenderData.Summen = healthInsuranceBeitragValues;
        }
        finally
        {
            healthInsuranceBeitragValues.Dispose();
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
/// This keeps one employee block node per insurer id so it can be reused while a report is built.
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
    public XmlEasyNodeContainer GetXmlNodeForKasse(int kasseId)
    {
        // This returns null when no node has been stored for the insurer, so callers must check
        // before use.
        XmlEasyNodeContainer xmlEasyNodeContainer = null;
        if (this._kasseNodes.ContainsKey(kasseId))
        {
            xmlEasyNodeContainer = this._kasseNodes[kasseId];
        }
        return xmlEasyNodeContainer;
    }
    public void SetXmlNodeForKasse(int kasseId, XmlEasyNodeContainer xmlNode)
    {
        // Setting an insurer id that is already present overwrites the earlier node without
        // disposing it.
        this._kasseNodes[kasseId] = xmlNode;
    }
    public void ClearCache()
    {
        // This only empties the map. The containers themselves are not disposed here, so whoever
        // created them still has to release them.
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
