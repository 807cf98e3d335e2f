/*
 * Report contract: GenerateXML builds the document from the factory and the selection arguments,
 * and GetFlushedXML then returns it as native characters.
 */
using System;
using System.Collections.Generic;

public interface ILgPrintMethods
{
    void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken);

    unsafe char* GetFlushedXML(char* loopName);
}
