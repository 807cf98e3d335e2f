/*
 * Holds an ILgDataObject passed in by the caller; disposing this wrapper neither disposes nor
 * clears that object, so its lifetime stays with whoever created it.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeLinkedEmployeeInformation : IDisposable
{
    ILgDataObject _data;
    public EmployeeLinkedEmployeeInformation(ILgDataObject data)
    {
        this._data = data;
    }
    public Employee GetLinkedEmployee()
    {
        return null;
    }
    public void SetLinkedEmployee(Employee newVal)
    {
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
