using LeistungsgruppenZuordnung.ObjectModel;
using Logging.Log;
using Logging.Log.Object;
using TORRINORProfil.ObjectModel.Mitarbeiter.Entity;
using Torrinor.Lg.Pro.BusinessLogic.Desktop;
using Torrinor.Lg.Pro.BusinessLogic.ReportPreview;
using Torrinor.Lg.Pro.Constants;
using Torrinor.Lg.Pro.Infrastructure.Adapter;
using Torrinor.Lg.Pro.Infrastructure.ServerClient.ConnectionManager;
using TORRINOR.BusinessLogic.Grundlagenkatalogs;
using LGReportFactory.Interface;
using TORRINORClnt.ObjectModel;
using TORRINORClnt.ObjectModel.ObjBasis;
using TORRINORClnt.ObjectModelHelper.ObjBasis;
using LsPro.ObjectModel;
using LsPro.ProObjectModel.BusinessLogic;
using LsPro.ProObjectModel.ObjBasisX;
using LsProTestPdf;
using Torrinor.Lg.Pro.BusinessLogic.Logging;
using Torrinor.Lg.Pro.Constants.ProData.Kkv;
using Torrinor.Model.Shared.RestApi.Query;
using LS;
using System;
using System.Threading;

/// <summary>
/// Residual contribution debt report; it shares the helper base and the same XML document and
/// renderer setup as the other contribution reports.
/// </summary>
public class ReportRestbeitragsschuld : BeitragsabrechnungHelper, ILgPrintMethods
{
    #region Constructor, Destructor
    public ReportRestbeitragsschuld()
        : base()
    {
        _threadInitialized = new ManualResetEvent(false);
        _xmlDoc = new CXMLEasyDoc();
        _xmlDoc.Initialize(true);
    }

    /// <summary>
    /// Disposes the XML document created in the constructor and nulls it, so a second call does
    /// nothing.
    /// </summary>
    private void Destructor()
    {
        if (_xmlDoc != null)
        {
            _xmlDoc.Dispose();
        }
        _xmlDoc = null;
    }
    #endregion Constructor, Destructor

    #region fields

    private CXMLEasyDoc _xmlDoc;
    private XmlEasyNodeContainer _xmlRoot;
    private EmployeeBeitragsabrechnungXmlRenderer _employeeRenderer;
    private LgEmployeeProvider _employeeProvider;


    private ManualResetEvent _threadInitialized;

    private DateTime _dateReport;
    private DateTime _dateVormonat;
    #endregion fields

    #region Idispose

    /// <summary>
    /// The base class is disposed in a finally block so it is reached even if releasing the
    /// document throws; managed cleanup runs only when disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                Destructor();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose(false);
    }

    #endregion Idispose
}
