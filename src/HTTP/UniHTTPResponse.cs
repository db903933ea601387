/*
 * Carries a call's status code with either parsed Data or an Error; ErrorLevel grades errors.
 */
using System.Net;

namespace Remote_Operator.HTTP
{
    internal class UniHTTPResponse<T>
    {
        public HttpStatusCode StatusCode { get; set; }
        public T Data { get; set; }
        public UniHTTPError Error { get; set; }

        public bool IsSuccessfull()
        {
            // Only 200, 201, 202 and 204 count; other 2xx codes such as 206 are treated as
            // failures here.
            return StatusCode == HttpStatusCode.OK ||
                   StatusCode == HttpStatusCode.Created ||
                   StatusCode == HttpStatusCode.Accepted ||
                   StatusCode == HttpStatusCode.NoContent;
        }
    }

    public enum ErrorLevel
    {
        OK,
        WARN,
        ERROR
    }
}
