/*
 * Sealed AppException subtype whose constructors forward to the base; sealing blocks further
 * derived exception types.
 */
using System;

internal sealed class PreconditionException : AppException
{
   internal PreconditionException()
   {
   }

   internal PreconditionException(string message) : base(message)
   {
   }

   internal PreconditionException(string message, Exception innerException) : base(message, innerException)
   {
   }
}
