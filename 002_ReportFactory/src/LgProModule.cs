/// <summary>
/// Functions of the payroll program's module that the report items call.
/// </summary>
internal static class LgProModule
{
    /// <summary>
    /// True when month/year lies on or after the company's change to the Euro, month euro1 of
    /// year euro2; with no change recorded (0, 0) the company counts as Euro.
    /// </summary>
    public static bool FirmaIstEuro(int month, int year, int euro1, int euro2)
    {
        return year * 12 + month >= euro2 * 12 + euro1;
    }
}
