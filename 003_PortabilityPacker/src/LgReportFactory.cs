public class LgReportFactory {
    /// <summary>
    /// Die Funktion liefert eine Instanz von ILgPrintMethods anhand des übergebenen Reportnamens.
    /// </summary>
    /// <param name="reportName">Name des Reports.</param>
    /// <returns>Enthält die gewünschte Instanz oder Null-Pointer.</returns>
    public ILgPrintMethods GetReport(string reportName) {
        // Report names are matched exactly and case-sensitively; any name not listed below yields
        // null, so callers must check the result.
        if (reportName == "SimpleReport") {
            return new SimpleReport();
        }
        // Several display variants map to one report class, so adding a variant means extending
        // the matching condition rather than adding a class.
        if (reportName == "Lohnabrechnung" || reportName == "Lohnabrechnung (Koala)") {
            return new ReportLohnabrechnung();
        }
        if (reportName == "Lohnjournal") {
            return new ReportLohnjournal();
        }
        if (reportName == "LohnjournalJahr") {
            return new ReportLohnjournalJahr();
        }
        if (reportName == "Personalstammblatt") {
            return new ReportPersonalstammblatt();
        }
        if (reportName == "Lohnkonto") {
            return new ReportLohnkonto();
        }
        // Preview, preparation and proof variants all share ReportBeitragsabrechnung; only the
        // pension-scheme variants below use a separate class.
        if (reportName == "Beitragsabrechnung" || reportName == "Beitragsabrechnung (Vorschau)" || reportName == "Beitragsabrechnung (Aufbereitung)" || reportName == "Beitragsnachweis" || reportName == "Beitragsnachweis (Vorschau)") {
            return new ReportBeitragsabrechnung();
        }
        if (reportName == "Beitragsabrechnung (Versorgungswerke)" || reportName == "Beitragsnachweis (Versorgungswerke)") {
            return new ReportBeitragsabrechnungVK();
        }
        if (reportName == "Restbeitragsschuld") {
            return new ReportRestbeitragsschuld();
        }
        return reportName == "Kassenzugehoerigkeit" ? new ReportKassenzugehoerigkeit() : null;
    }
}
