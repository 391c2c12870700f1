namespace Rocket.Windows.Framework.Common
{   
    /// <summary>
    /// RaptorResponse class is used to indicate whether the action is successful
    /// or not successful
    /// </summary>
    public class RaptorResponse
    {
        private StatusCodes _statusCode;
        private string _message;
        /// <summary>
        /// No constructor sets this, so it stays null until assigned. Callers must cast it to the
        /// type the sender put in.
        /// </summary>
        private object returnValue;
        /// <summary>
        /// Constructor to create the object of RaptorResponse
        /// </summary>
        /// <param name="statusCode">Status Code, it can be either successful or failed.</param>
        /// <param name="message">Message of the status.</param>
        public RaptorResponse(StatusCodes statusCode, string message)
        {
            // Both values can still be changed later through the setters, so a response is not
            // fixed once built.
            this._statusCode = statusCode;
            this._message = message;
        }

        /// <summary>
        /// Gets or sets the status code of the status
        /// </summary>
        public StatusCodes StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        /// <summary>
        /// Gets or sets the message providing more information 
        /// regarding the status code
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Gets or sets the return value from the response, some entites
        /// can send their entity back using this functionality 
        /// so communication is one way only
        /// </summary>
        public object ReturnValue
        {
            // Any object or null is accepted; no type is checked.
            get { return returnValue; }
            set { returnValue = value; }
        }

    }
}
