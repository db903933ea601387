/*
 * Sends blocking HTTP GET, POST, PUT and DELETE calls and packs each outcome into a
 * UniHTTPResponse. The public Send methods pick a verb and pass it to sendRequest, which parses
 * the body as JSON, or to sendGetBinaryRequest, which keeps the raw bytes. Each call builds and
 * disposes its own HttpClient through getHttpClient, so calls share no state. HTTP failure codes
 * come back in the response's Error, while thrown exceptions are rethrown as
 * UniHTTPRequestException. RunRequest and RunRequestAsync then reduce a response to its Data or
 * null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Remote_Operator.HTTP
{
    internal static class HTTPService
    {
        #region Extension Methods

        /// <summary>
        /// Form-encodes the text through HttpUtility, so a space becomes '+' and reserved
        /// characters become %XX escapes; for example "a b&amp;c" gives "a+b%26c".
        /// </summary>
        public static string UrlEncode(this string text)
        {
            return HttpUtility.UrlEncode(text);
        }

        /// <summary>
        /// Yields Data only for the four codes that IsSuccessfull accepts; any other status gives
        /// null, so a caller cannot tell a failed call from a successful one with a null body.
        /// </summary>
        public static T RunRequest<T>(UniHTTPResponse<T> response) where T : class
        {
            if (response.IsSuccessfull())
            {
                return response.Data;
            }

            return null;
        }

        public static async Task<T> RunRequestAsync<T>(UniHTTPResponse<T> response) where T : class
        {
            // The response is already complete, so the task only moves this check onto a
            // thread-pool thread; it does no network work.
            return await Task.Factory.StartNew(() =>
            {
                if (response.IsSuccessfull())
                {
                    return response.Data;
                }

                return null;
            });

        }
        #endregion

        public static UniHTTPResponse<TRes> SendGetRequest<TRes>(string url, string accessToken, bool useProxy, CancellationToken ct = default(CancellationToken))
        {
            // GET and DELETE send no body, so the request type is fixed to object and the data to
            // null.
            return sendRequest<object, TRes>(url, accessToken, null, "GET", useProxy, ct);
        }

        /// <summary>
        /// Returns the body bytes as received, with no JSON parsing, for content such as files.
        /// </summary>
        public static UniHTTPResponse<byte[]> SendDownloadFileRequest<TRes>(string url, string accessToken, bool useProxy, CancellationToken ct = default(CancellationToken))
        {
            return sendGetBinaryRequest<object>(url, accessToken, null, "GET", useProxy, ct);
        }

        public static UniHTTPResponse<TRes> SendPostRequest<TReq, TRes>(string url, string accessToken, TReq dataToSend, bool useProxy, CancellationToken ct = default(CancellationToken))
        {
            return sendRequest<TReq, TRes>(url, accessToken, dataToSend, "POST", useProxy, ct);
        }

        public static UniHTTPResponse<TRes> SendPutRequest<TReq, TRes>(string url, string accessToken, TReq dataToSend, bool useProxy, CancellationToken ct = default(CancellationToken))
        {
            return sendRequest<TReq, TRes>(url, accessToken, dataToSend, "PUT", useProxy, ct);
        }

        public static UniHTTPResponse<TRes> SendDeleteRequest<TRes>(string url, string accessToken, bool useProxy, CancellationToken ct = default(CancellationToken))
        {
            return sendRequest<object, TRes>(url, accessToken, null, "DELETE", useProxy, ct);
        }

        /// <summary>
        /// Works like sendRequest but reads the body as bytes; error bodies are decoded as UTF-8
        /// text before they are parsed or stored.
        /// </summary>
        private static UniHTTPResponse<byte[]> sendGetBinaryRequest<TReq>(string url, string accessToken, TReq dataToSend, string method, bool useProxy, CancellationToken ct)
        {
            UniHTTPResponse<byte[]> retVal = new UniHTTPResponse<byte[]>();
            // Stays null until the body has been read, which lets the catch block tell whether any
            // response text exists.
            byte[] data = null;
            try
            {
                using (HttpClient client = getHttpClient(url, useProxy))
                {
                    if (accessToken != null)
                    {
                        // The token goes into this client's default headers; since each call owns
                        // a fresh client, it affects only this request.
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                    }

                    // Added beside the application/json value that getHttpClient already put in
                    // Accept, so the server may answer with any media type.
                    client.DefaultRequestHeaders.Add("accept", "*/*");

                    HttpResponseMessage response;
                    switch (method)
                    {
                        case "GET":
                            // .Result blocks the calling thread until the response arrives; a
                            // cancelled or failed task surfaces as an AggregateException, which
                            // the catch below wraps.
                            response = client.GetAsync(url, ct).Result;
                            break;
                        case "POST":
                            // There is no form-data branch here: only the generic createContent
                            // overload fits an unconstrained TReq, so even a key-value sequence is
                            // sent as JSON.
                            if (dataToSend != null)
                                response = client.PostAsync(url, createContent(dataToSend), ct).Result;
                            else
                                response = client.PostAsync(url, null, ct).Result;
                            break;
                        case "PUT":
                            if (dataToSend != null)
                                response = client.PutAsync(url, createContent(dataToSend), ct).Result;
                            else
                                response = client.PutAsync(url, null, ct).Result;
                            break;
                        case "DELETE":
                            response = client.DeleteAsync(url, ct).Result;
                            break;
                        default:
                            // Thrown inside the try, so an unknown verb also reaches the caller as
                            // UniHTTPRequestException.
                            throw new ArgumentOutOfRangeException(nameof(method), "Unknown http method");
                    }

                    data = response.Content.ReadAsByteArrayAsync().Result;

                    retVal.StatusCode = response.StatusCode;

                    if (response.IsSuccessStatusCode)
                    {
                        retVal.Data = data;
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // A 400 body is expected to be a JSON object with level and message;
                        // request details are attached afterwards because UniHTTPError excludes
                        // them from JSON.
                        string error = Encoding.UTF8.GetString(data);
                        retVal.Error = JsonConvert.DeserializeObject<UniHTTPError>(error);
                        retVal.Error.RequestDetails = new UniHTTPRequestDetails(url, method, dataToSend);
                    }
                    else
                    {
                        // Unknown failure
                        string error = Encoding.UTF8.GetString(data);
                        // Other failure codes keep the decoded body text as the message, at ERROR
                        // level.
                        retVal.Error = new UniHTTPError
                        {
                            Level = ErrorLevel.ERROR,
                            Message = error,
                            RequestDetails = new UniHTTPRequestDetails(url, method, dataToSend),
                        };
                    }

                }

            }
            catch (Exception e)
            {
                // If the exception came before the body was read, the message is empty; otherwise
                // it holds the decoded body, for example when a 400 body is not valid JSON.
                string error = data == null ? string.Empty : Encoding.UTF8.GetString(data);
                throw new UniHTTPRequestException("HTTP \"" + method + "\" request to \"" + url + "\" failed with exception", e)
                {
                    UniHTTPError = new UniHTTPError
                    {
                        Level = ErrorLevel.ERROR,
                        Message = error,
                        RequestDetails = new UniHTTPRequestDetails(url, method, dataToSend),
                    }
                };
            }
            return retVal;
        }

        /// <summary>
        /// Performs one blocking request and returns the status plus either parsed Data or an
        /// Error; transport, cancellation and parsing exceptions are not returned but thrown as
        /// UniHTTPRequestException.
        /// </summary>
        private static UniHTTPResponse<TRes> sendRequest<TReq, TRes>(string url, string accessToken, TReq dataToSend, string method, bool useProxy, CancellationToken ct)
        {
            UniHTTPResponse<TRes> retVal = new UniHTTPResponse<TRes>();
            // Starts empty rather than null so the error built in the catch block always has a
            // message; it holds the body text once the body has been read.
            var data = string.Empty;
            try
            {
                using (HttpClient client = getHttpClient(url, useProxy))
                {
                    if (accessToken != null)
                    {
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                    }

                    HttpResponseMessage response;
                    switch (method)
                    {
                        case "GET":
                            response = client.GetAsync(url, ct).Result;
                            break;

                        case "POST":
                            // A key-value sequence such as Dictionary<string,string> is sent as
                            // form-urlencoded data: with the type argument written out, both
                            // createContent overloads fit and C# prefers the one whose parameter
                            // is not a type parameter, giving FormUrlEncodedContent. Any other
                            // non-null object is sent as JSON.
                            if (dataToSend is IEnumerable<KeyValuePair<string, string>>)
                                response = client.PostAsync(url, createContent<IEnumerable<KeyValuePair<string, string>>>(dataToSend as IEnumerable<KeyValuePair<string, string>>), ct).Result;
                            else if (dataToSend != null)
                                response = client.PostAsync(url, createContent(dataToSend), ct).Result;
                            else
                                response = client.PostAsync(url, null, ct).Result;
                            break;

                        case "PUT":
                            if (dataToSend is IEnumerable<KeyValuePair<string, string>>)
                                response = client.PutAsync(url, createContent<IEnumerable<KeyValuePair<string, string>>>(dataToSend as IEnumerable<KeyValuePair<string, string>>), ct).Result;
                            else if (dataToSend != null)
                                response = client.PutAsync(url, createContent(dataToSend), ct).Result;
                            else
                                response = client.PutAsync(url, null, ct).Result;
                            break;

                        case "DELETE":
                            response = client.DeleteAsync(url, ct).Result;
                            break;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(method), "Unknown http method");
                    }

                    // Read before the status check so the same text can serve as Data, as a parsed
                    // error or as a raw message.
                    data = response.Content.ReadAsStringAsync().Result; //Read data from HTTPResponseMessage

                    retVal.StatusCode = response.StatusCode;

                    // IsSuccessStatusCode accepts any 2xx code, a wider set than
                    // UniHTTPResponse.IsSuccessfull, so a 206 fills Data here yet RunRequest still
                    // returns null.
                    if (response.IsSuccessStatusCode)
                    {
                        // A body that is not valid JSON for TRes throws here and, through the
                        // catch, becomes an exception whose error message is the raw body.
                        retVal.Data = JsonConvert.DeserializeObject<TRes>(data); //Parse it 
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        retVal.Error = JsonConvert.DeserializeObject<UniHTTPError>(data); //Parse it 
                        retVal.Error.RequestDetails = new UniHTTPRequestDetails(url, method, dataToSend);
                    }
                    else
                    {
                        // Unknown failure
                        retVal.Error = new UniHTTPError
                        {
                            Level = ErrorLevel.ERROR,
                            Message = data,
                            RequestDetails = new UniHTTPRequestDetails(url, method, dataToSend),
                        };
                    }
                }

            }
            catch (Exception e)
            {
                // Every exception from the try, including cancellation and JSON errors, is
                // replaced by this one, with the original kept as the inner exception.
                throw new UniHTTPRequestException("HTTP \"" + method + "\" request to \"" + url + "\" failed with exception", e)
                {
                    UniHTTPError = new UniHTTPError
                    {
                        Level = ErrorLevel.ERROR,
                        Message = data,
                        RequestDetails = new UniHTTPRequestDetails(url, method, dataToSend),
                    }
                };
            }
            return retVal;
        }

        private static StringContent createContent<TReq>(TReq dataToSend)
        {
            return new StringContent(JsonConvert.SerializeObject(dataToSend), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Its TReq cannot be inferred from the argument, so this overload is chosen only when a
        /// type argument is written out, as sendRequest does for key-value sequences.
        /// </summary>
        private static FormUrlEncodedContent createContent<TReq>(IEnumerable<KeyValuePair<string, string>> dataToSend)
        {
            return new FormUrlEncodedContent(dataToSend);

        }
        /// <summary>
        /// Disposing the returned client also disposes the handler passed to it. url must be
        /// absolute, because it becomes the BaseAddress; a relative path such as "api/items" throws
        /// UriFormatException, which callers turn into UniHTTPRequestException.
        /// </summary>
        private static HttpClient getHttpClient(string url, bool useProxy)
        {
            HttpClient client = new HttpClient(new HttpClientHandler()
            {
                Proxy = null,
                UseProxy = useProxy
            }); //needs to be set before constructing HTTPClient
            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return client;
        }
    }
}
