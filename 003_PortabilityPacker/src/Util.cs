/// <summary>
/// Converts amounts between Euro and DM at the fixed rate of 1.95583 DM per Euro.
/// </summary>
internal static class Util
{
    private const double DMProEuro = 1.95583;

    public static double EuroToDM(double euro)
    {
        return euro * DMProEuro;
    }

    public static double DMToEuro(double dm)
    {
        return dm / DMProEuro;
    }
}
