/*
 * Wraps one double for amounts. The operators and the static op_ helpers build a new instance,
 * while Assign, op_Assign and the compound op_ methods change the instance in place. All
 * arithmetic is plain double arithmetic with its rounding. Only IsZero applies a tolerance, and
 * ToString prints two decimals.
 */
using System;

public class ExactFloat : IDisposable
{
	protected double _double;

	public ExactFloat(ExactFloat ef)
	{
		_double = ef._double;
	}

	public ExactFloat(double d)
	{
		_double = d;
	}

	public ExactFloat()
	{
		_double = 0.0;
	}

	/// <summary>
	/// Stores a fresh object in result instead of changing the object result pointed to, so other
	/// references to that old object keep its value.
	/// </summary>
	public static void op_Addition(ref ExactFloat result, ExactFloat ef1, ExactFloat ef2)
	{
		ExactFloat value = new ExactFloat(ef1._double + ef2._double);
		result = value;
	}

	public static void op_Subtraction(ref ExactFloat result, ExactFloat ef1, ExactFloat ef2)
	{
		ExactFloat value = new ExactFloat(ef1._double - ef2._double);
		result = value;
	}

	public static void op_Multiply(ref ExactFloat result, ExactFloat ef1, ExactFloat ef2)
	{
		ExactFloat value = new ExactFloat(ef1._double * ef2._double);
		result = value;
	}

	/// <summary>
	/// Divides a plain double by the wrapped value, so 10 / 4 gives 2.5. A zero divisor gives
	/// infinity or NaN under double rules rather than an exception.
	/// </summary>
	public static void op_Division(ref ExactFloat result, double d, ExactFloat ef)
	{
		ExactFloat value = new ExactFloat(d / ef._double);
		result = value;
	}

	public static void op_Division(ref ExactFloat result, ExactFloat ef1, ExactFloat ef2)
	{
		ExactFloat value = new ExactFloat(ef1._double / ef2._double);
		result = value;
	}

	public static ExactFloat operator +(ExactFloat ef1, ExactFloat ef2)
	{
		return new ExactFloat(ef1._double + ef2._double);
	}

	public static ExactFloat operator -(ExactFloat ef1, ExactFloat ef2)
	{
		return new ExactFloat(ef1._double - ef2._double);
	}

	public static bool operator <(ExactFloat ef1, double d)
	{
		return ef1._double < d;
	}

	public static bool operator <(ExactFloat ef1, ExactFloat ef2)
	{
		return ef1._double < ef2._double;
	}

	public static bool operator <=(ExactFloat ef1, double d)
	{
		return ef1._double <= d;
	}

	public static bool operator <=(ExactFloat ef1, ExactFloat ef2)
	{
		return ef1._double <= ef2._double;
	}

	public static bool operator >(ExactFloat ef1, double d)
	{
		return ef1._double > d;
	}

	public static bool operator >(ExactFloat ef1, ExactFloat ef2)
	{
		return ef1._double > ef2._double;
	}

	public static bool operator >=(ExactFloat ef1, double d)
	{
		return ef1._double >= d;
	}

	public static bool operator >=(ExactFloat ef1, ExactFloat ef2)
	{
		return ef1._double >= ef2._double;
	}

	/// <summary>
	/// Exact double comparison; use IsZero for a tolerance. A null operand compares by reference,
	/// so only null equals null.
	/// </summary>
	public static bool operator ==(ExactFloat ef1, ExactFloat ef2)
	{
		if ((object)ef1 == null || (object)ef2 == null)
			return (object)ef1 == (object)ef2;
		return ef1._double == ef2._double;
	}

	public static bool operator ==(ExactFloat ef1, double d)
	{
		return ef1._double == d;
	}

	public static bool operator !=(ExactFloat ef1, ExactFloat ef2)
	{
		if ((object)ef1 == null || (object)ef2 == null)
			return (object)ef1 != (object)ef2;
		return ef1._double != ef2._double;
	}

	public static bool operator !=(ExactFloat ef1, double d)
	{
		return ef1._double != d;
	}

	/// <summary>
	/// Changes this instance in place, so every variable referring to it sees the new value. Assign
	/// below does the same.
	/// </summary>
	public void op_Assign(double d)
	{
		_double = d;
	}

	public void op_Assign(ExactFloat ef)
	{
		_double = ef._double;
	}

	public void Assign(double d)
	{
		_double = d;
	}

	public void Assign(ExactFloat ef)
	{
		_double = ef._double;
	}

	/// <summary>
	/// Adds in place: a value of 1.5 plus an argument of 2.25 leaves 3.75 here.
	/// op_SubtractionAssignment likewise subtracts the argument from this value.
	/// </summary>
	public void op_AdditionAssignment(ExactFloat ef)
	{
		_double = ef._double + _double;
	}

	public void op_SubtractionAssignment(ExactFloat ef)
	{
		_double -= ef._double;
	}

	/// <summary>
	/// Formats with the current culture, so the decimal separator can differ between machines.
	/// </summary>
	public string ToString(string format)
	{
		return _double.ToString(format);
	}

	public override string ToString()
	{
		string format = "0.00";
		return _double.ToString(format);
	}

	/// <summary>
	/// Groups thousands and keeps two decimals, so 1234.5 becomes 1,234.50 under an English
	/// culture.
	/// </summary>
	public string ToCurrency()
	{
		return _double.ToString("#,##0.00");
	}

	public double ToDouble()
	{
		return _double;
	}

	/// <summary>
	/// The cast truncates toward zero, so 2.99 gives 2 and -2.99 gives -2.
	/// </summary>
	public int ToLong()
	{
		return (int)_double;
	}

	/// <summary>
	/// True only from -0.004 to 0.004 inclusive, so 0.004 counts as zero and 0.0041 does not. NaN
	/// passes the first test, fails the second and returns false.
	/// </summary>
	public bool IsZero()
	{
		if (!(_double < -0.004))
		{
			return _double <= 0.004;
		}
		return false;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
