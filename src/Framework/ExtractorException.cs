/*
 * Exception whose text is kept in the settable ErrorMessage property, since the constructor does
 * not pass it to the base Exception.
 */
using System;

namespace TalveTo.look4me.Framework
{
    public class ExtractorException : Exception
    {
        public ExtractorException(string message)
        {
            ErrorMessage = message;
        }
        private string errorMessage;
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
    }
}
