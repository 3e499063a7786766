/*
 * Exception carrying a ValidationResult, whose Message is the formatted error list.
 */
using System;

namespace Emby.Web.GenericEdit.Validation
{
    public class ValidationException : Exception
    {
        private string message;

        public ValidationException(ValidationResult result)
        {
            Result = result;
        }

        public ValidationResult Result { get; }

        public override string Message
        {
            get
            {
                // Built on first read and then cached, so errors added to the list afterwards do
                // not appear in Message.
                if (message == null)
                {
                    message = Result.ErrorList.CreateMesssage();
                }
                return message;
            }
        }
    }
}
