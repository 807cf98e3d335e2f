using System;
using LgProObjectModel;

public class SimpleReport : ILgPrintMethods, IDisposable
{
    CXMLEasyDoc _xmlDoc;

    public SimpleReport()
    {
        this._xmlDoc = new CXMLEasyDoc();
    } //SimpleReport()

    private void ReleaseXmlDoc()
    {
        if (_xmlDoc != null)
        {
            _xmlDoc.Dispose();
        }
    } //ReleaseXmlDoc()

    /// <summary>
    /// The XML document is managed, so it is released only on the disposing path.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (_xmlDoc != null)
            {
                _xmlDoc.Dispose();
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Cleanup already ran, so the finalizer need not run.
        GC.SuppressFinalize(this);
    }
}
