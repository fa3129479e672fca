/*
 * Sealed AppException subtype whose constructors simply forward the message and inner exception to
 * the base.
 */
using System;

internal sealed class InvariantException : AppException
{
   internal InvariantException()
   {
   }

   internal InvariantException(string message) : base(message)
   {
   }

   internal InvariantException(string message, Exception innerException) : base(message, innerException)
   {
   }
}
