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
/// Report that writes superseded and corrected monthly insurance values per employee; each
/// correction produces a Korr block followed by a Korr2 block under the shared XML root.
/// </summary>
public class ReportBeitragsabrechnung : BeitragsabrechnungHelper, ILgPrintMethods
{
    #region Constructor, Destructor
    public ReportBeitragsabrechnung()
        : base()
    {
        _threadInitialized = new ManualResetEvent(false);
        _xmlDoc = new CXMLEasyDoc();
        _xmlDoc.Initialize(true);
    }

    /// <summary>
    /// Releases the owned XML document and drops the provider reference; safe to call twice because
    /// the document field is nulled after disposal.
    /// </summary>
    void Destructor()
    {
        _employeeProvider = null;
        if (_xmlDoc != null)
        {
            _xmlDoc.Dispose();
        }
        _xmlDoc = null;
    }
    #endregion Constructor, Destructor

    #region methods

    /// <summary>
    /// Prüfung Nachträge für den laufende Monat
    /// </summary>
    /// <remarks>
    /// Nachträge müssen immer über den Vormonat gebucht werden, 
    /// deshalb wird das gesuchte Datum auf den Vormonat verschoben.
    /// </remarks>
    void CheckCorrectionsCurrentMonth(int employeeId, DateTime dateAbrech, int[] korrFlags)
    {
        int month;
        int monthNo;
        int monthCount;
        //Prüfung nur wenn auch Korrekturflags vorhanden sind.
        if (null != korrFlags)
        {
            //1) Prüfung aktueller Monat
            monthCount = 2;
            for (monthNo = 0; monthNo < monthCount; monthNo++)
            {
                // Each pass covers one year of twelve flag slots: pass 0 reads positions 1..12,
                // pass 1 reads 13..24, so korrFlags must hold at least 25 entries and slot 0 is
                // never read.
                month = monthNo * 12 + 1;
                // Months are walked from last to first, so corrections are booked into the report
                // newest month first within each year.
                for (int korrPos = month + 11; korrPos >= month; korrPos--)
                {
                    //Only Corrections marked with Bit 2 (Corrections of the month before)
                    //have to be printed.
                    if ((korrFlags[korrPos] & 4) != 0)
                    {
                        // Passing true books against the data as known before the current month,
                        // so the old values come from the previous billing month.
                        BookCorrection(employeeId, dateAbrech, korrPos, true);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Prüfung Nachträge für den Vormonat
    /// </summary>
    // Datum nicht auf den Vormonat verschoben!
    void CheckCorrectionsPreviousMonth(int employeeId, DateTime dateAbrech, int[] korrFlags, int[] xkorrFlags)
    {
        int month;
        int monthNo;
        int monthCount;
        //Prüfung nur wenn auch Korrekturflags vorhanden sind.
        if (null != korrFlags && null != xkorrFlags)
        {
            //1) Prüfung aktueller Monat
            monthCount = 2;
            // Same two-year layout as the current-month check: positions 1..24, both flag arrays
            // indexed alike and at least 25 long.
            for (monthNo = 0; monthNo < monthCount; monthNo++)
            {
                // Die Monatszahl muss pro Iteration neu berechnet werden.
                month = monthNo * 12 + 1;
                for (int korrPos = month + 11; korrPos >= month; korrPos--)
                {
                    // The second flag array selects which bit-2 corrections are shown in the
                    // previous month; only bits 0 and 1 matter here.
                    int irk = xkorrFlags[korrPos];
                    //Only Corrections marked with Bit 2 (Corrections of the month before)
                    //have to be printed.
                    if ((korrFlags[korrPos] & 4) != 0)
                    {
                        // Ausgabe im Vormonat nur, wenn "a" oder "b" (aks bzw. aks-Wechsel)
                        if (0 != (irk & (1)) || 0 != (irk & (2)))
                        {
                            // Passing false keeps the search date unshifted, so changes made
                            // inside the current month appear as the corrected value.
                            BookCorrection(employeeId, dateAbrech, korrPos, false);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Collects the superseded and the corrected insurance values for one flagged month and renders
    /// them as a pair; nothing is written unless both values exist.
    /// </summary>
    private void BookCorrection(int employeeId, DateTime dateAbrech, int month, bool beforeEstimation)
    {
        EmployeeHealthInsuranceMonth employeeValues;
        EmployeeHealthInsuranceMonth employeeValuesOld;
        DateTime dateAssemble = dateAbrech;
        // The flag position is turned into the month being corrected; dateAssemble is passed by
        // reference so the caller's dateAbrech stays untouched.
        DateTime dateSearch = AssembleDateTime(ref dateAssemble, month);
        if (beforeEstimation)
        {
            // Prüfung soll alle Korrekturen aufzeigen und deshalb die laufenden Monate NICHT nehmen.
            DateTime korrDatum = dateAbrech.AddYears(-100);
            Employee currentEmployeeData = GetEmployee(employeeId, dateSearch, korrDatum, _employeeProvider);
            if (null == currentEmployeeData)
            {
                currentEmployeeData = GetEmployee(employeeId, dateSearch, dateAbrech, _employeeProvider);
            }
            employeeValues = GetEmployeeValues(currentEmployeeData, _employeeProvider);

            //die Daten des VORMONATS sollten aber diese AKS-Klassfikation zeigen, da diese Änderung vor dem 
            //laufenden Monat eintritt (=Korrektur)
            DateTime dateAbrechOld = dateAbrech.AddMonths(-1);
            // The old values are read as written one billing month earlier, so the Korr block
            // shows what was reported then.
            Employee employeeDataOld = GetEmployeeLookBackWritten(employeeId, dateSearch, dateAbrechOld, _employeeProvider);
            employeeValuesOld = GetEmployeeValues(employeeDataOld, _employeeProvider);
        }
        else
        {
            // diese 'alte' Prüfung erhält auch die Änderung IM LAUFENDEN Monat,
            // also die sog. Korrektur vom Vormonat-Vormonat in den Vormonat, die im laufenden Monat auf der
            // Abrechnung im 'alten' AKS zu sehen ist (muss somit im Vormonat ausgewiesen sein)
            Employee employeeData = GetEmployee(employeeId, dateSearch, dateAbrech, _employeeProvider);
            employeeValues = GetEmployeeValues(employeeData, _employeeProvider);

            // Here the century shift applies to the old side instead, with the look-back record
            // from the previous month as fallback.
            DateTime dateAbrechOld = dateAbrech.AddYears(-100);
            Employee currentEmployeeDataOld = GetEmployee(employeeId, dateSearch, dateAbrechOld, _employeeProvider);
            if (null == currentEmployeeDataOld)
            {
                currentEmployeeDataOld = GetEmployeeLookBackWritten(employeeId, dateSearch, dateAbrech.AddMonths(-1), _employeeProvider);
            }
            employeeValuesOld = GetEmployeeValues(currentEmployeeDataOld, _employeeProvider);
        }
        if (null != employeeValues && null != employeeValuesOld)
        {
            // The pair is rendered if either side needs output, so a transition into or out of a
            // reportable state still shows both the old and the new line.
            if (MustRenderEmployee(employeeValuesOld) || MustRenderEmployee(employeeValues))
            {
                // Korr must precede Korr2: the old value is written first, then its replacement.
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

    #endregion fields

    #region Idispose

    /// <summary>
    /// Managed cleanup runs only on explicit disposal, and the base class is disposed even if
    /// releasing the document throws.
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
