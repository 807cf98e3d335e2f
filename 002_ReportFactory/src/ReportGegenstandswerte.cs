using System;
using System.Collections.Generic;

public class ReportGegenstandswerte : ILgPrintMethods
{
    public void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
    {
        throw new NotImplementedException("Reports: MeldebescheinigungAN and Gegenstandswerte write their XML");
    }

    public unsafe char* GetFlushedXML(char* loopName)
    {
        throw new NotImplementedException("Reports: MeldebescheinigungAN and Gegenstandswerte write their XML");
    }
}
