/*
 * Sealed AppException subtype that adds no members; a catch can distinguish it only by its type.
 */
using System;

internal sealed class PostconditionException : AppException
{
   internal PostconditionException()
   {
   }

   internal PostconditionException(string message) : base(message)
   {
   }

   internal PostconditionException(string message, Exception innerException) : base(message, innerException)
   {
   }
}
