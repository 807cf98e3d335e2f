/*
 * Turns a report name into a new report object that implements ILgPrintMethods. Names are matched
 * exactly and case-sensitively against fixed strings, and several names share one report class. An
 * unknown name yields null, so callers must check the result before using it.
 */
using PortabilityPacker;

public class LgReportFactory
{
    /// <summary>
    /// Example: "Beitragsnachweis (Vorschau)" gives a ReportBeitragsabrechnung, while "lohnjournal"
    /// matches nothing because of its case and gives null.
    /// </summary>
    public ILgPrintMethods GetReport(string reportName)
    {
        if (reportName == "SimpleReport")
        {
            return new SimpleReport();
        }
        else if (reportName == "Lohnabrechnung" || reportName == "Lohnabrechnung (Koala)")
        {
            return new ReportLohnabrechnung();
        }
        else if (reportName == "Lohnjournal")
        {
            return new ReportLohnjournal();
        }
        else if (reportName == "LohnjournalJahr")
        {
            return new ReportLohnjournalJahr();
        }
        else if (reportName == "Personalstammblatt")
        {
            return new ReportPersonalstammblatt();
        }
        else if (reportName == "Lohnkonto")
        {
            return new ReportLohnkonto();
        }
        else if (reportName == "Beitragsabrechnung" ||
                 reportName == "Beitragsabrechnung (Vorschau)" ||
                 reportName == "Beitragsabrechnung (Aufbereitung)" ||
                 reportName == "Beitragsnachweis" ||
                 reportName == "Beitragsnachweis (Vorschau)")
        {
            return new ReportBeitragsabrechnung();
        }
        else if (reportName == "Beitragsabrechnung (Versorgungswerke)" ||
                 reportName == "Beitragsnachweis (Versorgungswerke)")
        {
            return new ReportBeitragsabrechnungVK();
        }
        else if (reportName == "Restbeitragsschuld")
        {
            return new ReportRestbeitragsschuld();
        }
        else if (reportName == "Gegenstandswerte")
        {
            return new ReportGegenstandswerte();
        }
        else if (reportName == "MeldebescheinigungAN")
        {
            return new ReportMeldebescheinigung();
        }
        else if (reportName == "Kassenzugehoerigkeit")
        {
            return new ReportKassenzugehoerigkeit();
        }
        //End of if-else


        return null;
    }

    /// <summary>
    /// The factory keeps no state, so one instance can serve any number of GetReport calls.
    /// </summary>
    public LgReportFactory()
    {
    }  

}; //End of class LgReportFactory
