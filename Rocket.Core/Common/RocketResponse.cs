/*
 * Mutable result that pairs a StatusCodes outcome with a message and carries an optional untyped
 * return value.
 */
namespace Rocket.Core.Common
{
    public class RocketResponse
    {
        private StatusCodes _statusCode;
        private string _message;
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns ReturnValue.
        /// </summary>
        private object returnValue;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="message"></param>
        public RocketResponse(StatusCodes statusCode, string message)
        {
            this._statusCode = statusCode;
            this._message = message;
        }

        /// <summary>
        /// Status enum for response
        /// </summary>
        public StatusCodes StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        //response message
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Typed as object, so a reader must cast to whatever type the producer stored.
        /// </summary>
        public object ReturnValue
        {
            get { return returnValue; }
            set { returnValue = value; }
        }
    }
}
