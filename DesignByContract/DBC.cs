using System;

namespace DesignByContract
{
	/// <summary>
	/// Design-by-contract checks for the program's own code. Failures are the same exception types
	/// that Contracts throws: a broken Require is a PreconditionException, a broken Assert a
	/// GeneralContractException.
	/// </summary>
	public static class DBC
	{
		public static void Require(bool condition)
		{
			Contracts.RequireTrue(condition, "Precondition failed");
		}

		public static void RequireNonEmpty(string value)
		{
			Contracts.RequireTrue(!string.IsNullOrEmpty(value), "Value is null or empty");
		}

		public static void Assert(bool condition)
		{
			Contracts.AssertGeneral(condition, "Assertion failed");
		}
	}
}
