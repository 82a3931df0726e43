/*
 * Exception that keeps its text in the settable ErrorMessage property; the constructor passes
 * nothing to the base class, so the inherited Message keeps its default text.
 */
using System;

namespace Cydemex.DirectAccess.Exceptions
{
    public class LinkedGroupException:ApplicationException
    {
        private string errorMessage;

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        public LinkedGroupException(string msg)
        {
            ErrorMessage = msg;
        }
        
    }
}
