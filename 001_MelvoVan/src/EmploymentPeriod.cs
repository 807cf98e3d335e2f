/*
 * Wraps a data object for one employment period, but exposes none of its fields, and its disposal
 * releases nothing.
 */
using System;

public class EmploymentPeriod : IDisposable
{
    private ILgDataObject _data;

    public EmploymentPeriod(ILgDataObject data)
    {
        _data = data;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
