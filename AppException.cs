/*
 * Shared base exception whose protected constructors let only derived types create instances.
 */
using System;

internal class AppException : ApplicationException
{
   protected AppException()
   {
   }

   protected AppException(string message) : base(message)
   {
   }

   protected AppException(string message, Exception innerException) : base(message, innerException)
   {
   }
}
