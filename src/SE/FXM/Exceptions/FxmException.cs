using System;

namespace SE.FXM.Exceptions
{
    public class FxmException : Exception
    {
        public FxmException(string message)
            : base(message)
        {
        }

        public FxmException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// The details, such as the path of a missing file, follow the message text.
        /// </summary>
        public FxmException(string message, string details)
            : base(message + " " + details)
        {
        }
    }
}
