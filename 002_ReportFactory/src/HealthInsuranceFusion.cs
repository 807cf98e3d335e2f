/*
 * Holds a successor ID and a date. ValidUntilInclusive returns the field by reference, so
 * assigning through it changes the stored date.
 */
using System;

internal class HealthInsuranceFusion
{
    private int _id;
    private DateTime _validUntil;

    public HealthInsuranceFusion(int targetId, DateTime validUntil)
    {
        this._id = targetId;
        this._validUntil = validUntil;
    }

    public int SuccessorId
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }
    public ref DateTime ValidUntilInclusive
    {
        get
        {
            return ref _validUntil;
        }
    }
}
