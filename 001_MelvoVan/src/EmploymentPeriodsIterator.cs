/*
 * Base iterator over employment periods that yields nothing: MoveNext returns false and Current
 * returns null, so only overrides in derived classes can produce periods.
 */
using System;

public class EmploymentPeriodsIterator : IDisposable
{
    public EmploymentPeriodsIterator()
    {
    }

    public virtual EmploymentPeriod Current()
    {
        return null;
    }

    public virtual bool MoveNext()
    {
        return false;
    }

    public virtual void Reset()
    {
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
