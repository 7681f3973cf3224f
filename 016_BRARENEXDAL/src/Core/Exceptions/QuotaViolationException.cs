/*
 * An exception that holds a message, plus an XML report string that the thrower may set after
 * construction.
 */
using System;
using System.Runtime.CompilerServices;

namespace BRARENEX.DAL.Core.Exceptions
{
	public class QuotaViolationException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuotaViolationException(string msg)
            :base(msg)
        { }


        /// <summary>
        /// The constructor does not set this, so it stays null unless the thrower assigns it;
        /// catching code should allow for null.
        /// </summary>
        public string ViolationReportXml
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
