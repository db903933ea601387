/*
 * Exposes an error's level and request details publicly, leaving out the message that the internal
 * UniHTTPError also holds.
 */
using Remote_Operator.HTTP;

namespace Remote_Operator.Interfaces
{
    public interface IUniHTTPError
    {
        ErrorLevel Level { get; set; }
        IUniHTTPRequestDetails RequestDetails { get; set; }
    }

    public interface IUniHTTPRequestDetails
    {
        string URL { get; set; }
        string RequestType { get; set; }
        string RequestContent { get; set; }
    }
}
