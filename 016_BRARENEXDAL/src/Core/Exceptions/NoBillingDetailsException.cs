/*
 * An exception with no message or data, so catching code can tell it apart only by its type.
 */
using System;
using System.Runtime.CompilerServices;

namespace BRARENEX.DAL.Core.Exceptions
{
    public class NoBillingDetailsException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoBillingDetailsException()
        { }
    }
}
