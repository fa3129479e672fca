/*
 * Sealed AppException subtype, so a handler catching AppException also receives this exception.
 */
using System;

internal sealed class GeneralContractException : AppException
{
   internal GeneralContractException()
   {
   }

   internal GeneralContractException(string message) : base(message)
   {
   }

   internal GeneralContractException(string message, Exception innerException) : base(message, innerException)
   {
   }
}
