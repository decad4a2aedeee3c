/*
 * Holds twelve string fields and turns them into one identifier: a non-empty Maker is returned as
 * it is, and otherwise the other eleven fields are joined in a fixed order.
 */
using System.Runtime.CompilerServices;

namespace Eol.QiTa;

class IxdalinPFileNo
{
	/// <summary>
	/// NoInlining on each accessor keeps the JIT from inlining these getters and setters into their
	/// callers.
	/// </summary>
	public string FDJ
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Edzs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Qgs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Qms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	/// <summary>
	/// When Maker is non-empty, GetPfileno returns it and ignores every other field.
	/// </summary>
	public string Maker
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Pfdj
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Xsqy
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Cx
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Hclyr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string VCU
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string VerState
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	public string Ver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public string GetPfileno()
	{
		// A null or empty Maker falls through to building the number.
		if (!string.IsNullOrEmpty(Maker)) {
			return Maker;
		}
		// The join order differs from the declaration order (Qms comes before Qgs, Pfdj after
		// Hclyr). There are no separators, and null fields add nothing: FDJ "A", Qms "B" and the
		// rest null give "AB".
		return FDJ + Edzs + Qms + Qgs + Xsqy + Cx + Hclyr + Pfdj + VCU + VerState + Ver;
	}
}
