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
/// Variant of the contribution report for late voluntary-insurance entries and exits; corrections
/// are shown in the report month rather than in the previous month.
/// </summary>
public class ReportBeitragsabrechnungVK : BeitragsabrechnungHelper, ILgPrintMethods
{
    #region Constructor, Destructor
    public ReportBeitragsabrechnungVK()
        : base()
    {
        _threadInitialized = new ManualResetEvent(false);
        _xmlDoc = new CXMLEasyDoc();
        _xmlDoc.Initialize(true);
    }

    /// <summary>
    /// Disposes the owned XML document once; the field is nulled so repeated calls do nothing.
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

    #region methods

    /// <summary>
    /// Prüfung Nachträge bei VK-In/Abgang im laufenden Monat (AR 16489)
    /// </summary>
    /// <remarks>
    /// VK-In/Abgänge müssen immer über den Vormonat gebucht werden, das heisst die Ausgabe der Korrekturen eines
    /// während des Vormonats gestellten VK-Antrags muss im Berichtsmonat erfolgen.
    /// Vorher wurde immer der laufende Monat als Datensuchdatum verwendet, was fehlerhafte Ausgaben in Sondersituationen
    /// hervorrief.
    /// </remarks>
    void CheckCorrectionsCurrentMonth(Employee employee)
    {
        int month;
        int korrPos;
        //Get Employee Master and DateAbrech
        MitarbeiterGrunddaten employeeMaster = employee.GetBaseInformation();
        // Employee id and billing date both come from the employee object, so the flags and the
        // lookups refer to the same record.
        int employeeId = employeeMaster.GetMitarbeiter();
        DateTime dateAbrech = employee.GetMiscellaneousInformation().GetDateAbrech();
        //Load KorrFlags
        int[] korrFlags = GetKorrFlags(employee);

        //Prüfung nur wenn auch Korrekturflags vorhanden sind.
        if (null != korrFlags)
        {
            //Prüfung aktueller Monat
            int monthNo = 0;
            // Two passes of twelve positions: 1..12, then 13..24, read last month first; korrFlags
            // must have at least 25 entries.
            while (2 > monthNo)
            {
                month = monthNo * 12 + 1;
                for (korrPos = month + 11; korrPos >= month; korrPos--)
                {
                    //Only Corrections marked with Bit 2 (Corrections of the month before)
                    //have to be printed.
                    if ((korrFlags[korrPos] & 4) != 0)
                    {
                        // Every bit-2 flag is booked here; unlike the non-VK report there is no
                        // secondary flag filter.
                        BookCorrection(employeeId, dateAbrech, korrPos);
                    }
                }
                monthNo++;
            }
        }
    }
    /// <summary>
    /// Korrektur der Pos. Kosten für per VK-In/Abgang gemeldete AKS-Kürzel (AR 16489)
    /// </summary>
    /// <remarks>
    /// Mit der AR AR 16489 wurde die keineswegs ordnungsgemäße Ausgabe durch das damalige 
    /// Wunschergebnis ersetzt und zur Ausgabe des nachträglich gemeldeten AKS-Kürzels jeweils
    /// im BerichtsMONAT verschoben, und nicht - wie richtiger wäre - im Vormonat.
    /// Folgende Prämissen gelten:
    /// Die Ausgabe des durch nachträgliche VK-Meldung während des akt. Monats betroffenen AKS-Kürzels 
    /// wird vom Vormonat zum AktMonat verschoben.
    /// Diese Korrektur im Vormonat gilt nur für betroffene VK-Änderung - also VK-In oder Abgang - aber
    /// - für die der AKS-Kürzel-Wechsel bereits im Vormonat aktiv war -  Flag (z.B. 11000001000 bei VK-Abgang!)
    /// </remarks>
    void BookCorrection(int employeeId, DateTime dateAbrech, int month)
    {
        DateTime datvor;
        DateTime korrDatum = dateAbrech;
        datvor = dateAbrech;
        // One month before billing: the old values are read as written then, while the new values
        // use the billing date itself.
        datvor = datvor.AddMonths(-1);
        // korrDatum is a copy handed by reference so that assembling the search date leaves
        // dateAbrech unchanged for the later lookup.
        DateTime dateSearch = AssembleDateTime(ref korrDatum, month);
        Employee currentEmployeeData = GetEmployee(employeeId, dateSearch, dateAbrech, _employeeProvider);
        EmployeeHealthInsuranceMonth employeeValues = GetEmployeeValues(currentEmployeeData, _employeeProvider);

        //die Daten des VORMONATS sollten aber diese AKS-Klassfikation zeigen, da diese Änderung vor dem 
        //laufenden Monat gemeldet wurde, die Aufzeichnungen darüber aber bereits im laufenden Monat stattfand.
        Employee employeeDataOld = GetEmployeeLookBackWritten(employeeId, dateSearch, datvor, _employeeProvider);
        EmployeeHealthInsuranceMonth employeeValuesOld = GetEmployeeValues(employeeDataOld, _employeeProvider);
        // Both sides must be present; a missing record on either side suppresses the whole
        // correction pair.
        if (null != employeeValues && null != employeeValuesOld)
        {
            if (MustRenderEmployee(employeeValuesOld) || MustRenderEmployee(employeeValues))
            {
                // Old values first as Korr, then the new ones as Korr2; renderers of the report
                // expect this order.
                _employeeRenderer.Render(employeeValuesOld, BlockTypeEnum.Korr, _xmlRoot);
                _employeeRenderer.Render(employeeValues, BlockTypeEnum.Korr2, _xmlRoot);
            }
        }
    }
    #endregion methods

    #region fields

    private CXMLEasyDoc _xmlDoc;
    private XmlEasyNodeContainer _xmlRoot;
    private EmployeeBeitragsabrechnungXmlRenderer _employeeRenderer;
    private LgEmployeeProvider _employeeProvider;


    private ManualResetEvent _threadInitialized;

    private DateTime _dateReport;
    #endregion fields

    #region Idispose

    /// <summary>
    /// Disposing of managed state happens only on explicit disposal; the base class is always
    /// disposed, even if releasing the document fails.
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
