/*
 * Reads values from one ILgDataObject by fixed keys through Get_ExactFloat, Get_long and Get_bool.
 * The two setters take ownership of their ExactFloat argument and dispose it before returning.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeWorkingtimeInformation : IDisposable
{
    ILgDataObject _data;
    public EmployeeWorkingtimeInformation(ILgDataObject data)
    {
        this._data = data;
    }
    public void GetRegularDailyWorkingTime(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "RegularDailyWorkingTime");
    }
    public int GetNumberOfWorkingDaysPerWeek()
    {
        return _data.Get_long("NumberOfWorkingDaysPerWeek");
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetAltersteilzeit()
    {
        return _data.Get_bool("Altersteilzeit");
    }
    /// <summary>
    /// Method name and key differ: the getter ends in 4AtG but reads ProzVollzeitentgelt.
    /// </summary>
    public void GetProzVollzeitentgelt4AtG(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzVollzeitentgelt");
    }
    public void SetRegularDailyWorkingTime(ExactFloat newVal)
    {
        // The finally block disposes newVal even when the copy throws, so callers must not use the
        // object they passed after this call; a null newVal is skipped there.
        try
        {
            using (ExactFloat cnv = new ExactFloat(newVal)) { }
        }
        finally
        {
            if (newVal != null)
            {
                newVal.Dispose();
            }
        }
    }
    /// <summary>
    /// Disposes its ExactFloat argument the same way as SetRegularDailyWorkingTime.
    /// </summary>
    public void SetNumberOfWorkingDaysPerWeek(ExactFloat newVal)
    {
        try
        {
            using (ExactFloat cnv = new ExactFloat(newVal)) { }
        }
        finally
        {
            if (newVal != null)
            {
                newVal.Dispose();
            }
        }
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
