using System;

namespace Remote_Operator.HTTP
{
    /// <summary>
    /// Thrown by HTTPService when a request fails; UniHTTPError holds the request and any body read.
    /// </summary>
    internal class UniHTTPRequestException : Exception
    {
        public UniHTTPRequestException(string message, Exception inner) : base(message, inner)
        {
        }

        public UniHTTPError UniHTTPError { get; set; }
    }
}
