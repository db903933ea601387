/*
 * Holds the error from a failed HTTP call together with the request that produced it. UniHTTPError
 * maps a JSON body with "level" and "message" fields, with level written as an enum name. Its
 * UniHTTPRequestDetails is filled in by code after parsing and is never read from JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Remote_Operator.Interfaces;
using System;
using System.Text;

namespace Remote_Operator.HTTP
{
    internal class UniHTTPError : IUniHTTPError
    {
        [JsonProperty("level"), JsonConverter(typeof(StringEnumConverter))]
        public ErrorLevel Level { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonIgnore]
        public IUniHTTPRequestDetails RequestDetails { get; set; }

        /// <summary>
        /// Reads RequestDetails without a null check, so it must be set first, as HTTPService does
        /// for every error it builds.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Request Details:");
            builder.AppendLine("URL:\t\t" + RequestDetails.URL);
            builder.AppendLine("Type:\t\t" + RequestDetails.RequestType);
            builder.AppendLine("Content:\t\t" + RequestDetails.RequestContent);
            builder.AppendLine();
            builder.AppendLine("Response Details:");
            builder.AppendLine($"Level:\t\t{Level}");
            builder.AppendLine("Content:\t\t" + Message);
            return builder.ToString();
        }
    }


    internal class UniHTTPRequestDetails : IUniHTTPRequestDetails
    {
        public UniHTTPRequestDetails(string url, string requestType, object requestContent)
        {
            URL = url;
            RequestType = requestType;
            // The content is captured as JSON text when the object is built; null content stays
            // null rather than becoming the text "null".
            RequestContent = requestContent == null ? null : JsonConvert.SerializeObject(requestContent);
        }

        public string URL { get; set; }
        public string RequestType { get; set; }
        public string RequestContent { get; set; }
    }
}
