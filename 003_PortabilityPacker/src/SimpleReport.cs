using System;
using System.Collections.Generic;
using XMLEasyDoc_METHODS;

using LgStdObjectModel;

public class SimpleReport : ILgPrintMethods, IDisposable
{
  private unsafe XMLEasyDoc_METHODS.CXMLEasyDoc* _xmlDoc;

  public unsafe SimpleReport()
  {
    var xmlDocMemory = (XMLEasyDoc_METHODS.CXMLEasyDoc*)XMLEasyDoc_METHODS.Module1.@new(40u);
    try {
      _xmlDoc = (xmlDocMemory != null) ? XMLEasyDoc_METHODS.CXMLEasyDoc.Construct(xmlDocMemory) : null;
    } catch {
      XMLEasyDoc_METHODS.Module1.delete(xmlDocMemory);
      throw;
    }
  }

  /// <summary>
  /// Writes only the root and its Kopf; the report holds no data items.
  /// </summary>
  public unsafe void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
  {
    CXMLEasyNode.Release(ReportXml.WriteKopf(_xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken));
  }

  public unsafe char* GetFlushedXML(char* loopName)
  {
    return ReportXml.Flush(_xmlDoc, loopName);
  }

  private unsafe void ReleaseXmlDoc()
  {
    var xmlDoc = _xmlDoc;
    if (xmlDoc != null) {
      xmlDoc->Destruct();
      XMLEasyDoc_METHODS.Module1.delete(xmlDoc);
    }
  }

  /// <summary>
  /// Native memory is freed only when disposing; with no finalizer, an undisposed report keeps its
  /// document. _xmlDoc is cleared afterwards, so a second Dispose call does nothing.
  /// </summary>
  protected virtual unsafe void Dispose(bool isDisposing)
  {
    if (isDisposing) {
      var xmlDoc = _xmlDoc;
      if (xmlDoc != null) {
          xmlDoc->Destruct();
          XMLEasyDoc_METHODS.Module1.delete(xmlDoc);
          _xmlDoc = null;
      }
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
