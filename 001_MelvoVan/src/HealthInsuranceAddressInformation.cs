/*
 * Extends the base address view with contact fields read from the same data object, which is
 * passed to the base constructor and also kept in its own field.
 */
using System.Runtime.InteropServices;

public class HealthInsuranceAddressInformation : AddressInformation
{
    private ILgDataObject _data;

    public HealthInsuranceAddressInformation(ILgDataObject data)
        : base(data)
    {
        _data = data;
    }

    private void Destroy()
    {
    }

    public string GetStreetHouseNo()
    {
        // Joins street and house number with one space: street "Main" and number "5" give "Main
        // 5", and an empty house number leaves a trailing space.
        return string.Concat(base.GetStreet() + " ", base.GetHouseNumber());
    }

    public string GetContactPerson() { return _data.Get_StringPtr("ContactPerson"); }
    public string GetTelephone() { return _data.Get_StringPtr("Telephone"); }

    /// <summary>
    /// Both branches pass the same flag on to the base, and the try block is empty, so only the
    /// base call does any work.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose(false);
    }
}
