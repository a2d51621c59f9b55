// Stand-in for ServiceStack's JsonServiceClient and the service interfaces IReturn and Api (ServiceStack.Client,
// ServiceStack.Interfaces), written from the calls of the parts: it sends the request object as JSON over HTTP and
// reads the JSON answer into the response type, with ServiceStack.Text doing the JSON.
namespace ServiceStack
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using ServiceStack.Text;

    /// <summary>Marks a request object whose answer is a TResponse.</summary>
    public interface IReturn<TResponse> : IReturn
    {
    }

    public interface IReturn
    {
    }

    /// <summary>Describes a service or a request or response type.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class ApiAttribute : Attribute
    {
        public ApiAttribute()
        {
        }

        public ApiAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; set; }
    }

    /// <summary>An HTTP error answer of the service.</summary>
    public class WebServiceException : Exception
    {
        public WebServiceException(string message, Exception innerException, int statusCode, string responseBody)
            : base(message, innerException)
        {
            StatusCode = statusCode;
            ResponseBody = responseBody;
        }

        public int StatusCode { get; private set; }
        public string ResponseBody { get; private set; }
    }

    /// <summary>Posts and gets JSON: a request object without a URL goes to {BaseUri}/json/reply/{its type name}.</summary>
    public class JsonServiceClient : IDisposable
    {
        public JsonServiceClient(string baseUri)
        {
            BaseUri = baseUri.TrimEnd('/');
        }

        public string BaseUri { get; private set; }
        public TimeSpan? Timeout { get; set; }
        public TimeSpan? ReadWriteTimeout { get; set; }

        public string SyncReplyBaseUri
        {
            get { return BaseUri + "/json/reply/"; }
        }

        public TResponse Post<TResponse>(IReturn<TResponse> requestDto)
        {
            return Send<TResponse>("POST", SyncReplyBaseUri + requestDto.GetType().Name, requestDto);
        }

        public TResponse Post<TResponse>(string relativeOrAbsoluteUrl, object requestDto)
        {
            return Send<TResponse>("POST", relativeOrAbsoluteUrl, requestDto);
        }

        public TResponse Get<TResponse>(IReturn<TResponse> requestDto)
        {
            // Every non-null property is sent as a query value. Strings and primitives use
            // ToString, while other values are written as JSON.
            return Send<TResponse>("GET", SyncReplyBaseUri + requestDto.GetType().Name + "?" + QueryString(requestDto), null);
        }

        public TResponse Get<TResponse>(string relativeOrAbsoluteUrl)
        {
            return Send<TResponse>("GET", relativeOrAbsoluteUrl, null);
        }

        private static string QueryString(object requestDto)
        {
            StringBuilder query = new StringBuilder();
            foreach (System.Reflection.PropertyInfo property in requestDto.GetType().GetProperties())
            {
                object value = property.GetValue(requestDto, null);
                if (value == null)
                    continue;
                string text = value is string || value.GetType().IsPrimitive ? value.ToString() : JsonSerializer.SerializeToString(value, value.GetType());
                query.Append(query.Length == 0 ? string.Empty : "&").Append(Uri.EscapeDataString(property.Name)).Append('=').Append(Uri.EscapeDataString(text));
            }
            return query.ToString();
        }

        private TResponse Send<TResponse>(string method, string url, object requestDto)
        {
            string absoluteUrl = url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? url
                : BaseUri + "/" + url.TrimStart('/');
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(absoluteUrl);
            request.Method = method;
            request.Accept = "application/json";
            if (Timeout.HasValue)
                request.Timeout = (int)Timeout.Value.TotalMilliseconds;
            if (ReadWriteTimeout.HasValue)
                request.ReadWriteTimeout = (int)ReadWriteTimeout.Value.TotalMilliseconds;
            if (requestDto != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.SerializeToString(requestDto, requestDto.GetType()));
                request.ContentType = "application/json";
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return JsonSerializer.DeserializeFromString<TResponse>(reader.ReadToEnd());
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                    throw;
                string responseBody;
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    responseBody = reader.ReadToEnd();
                // The answer body is kept only as text, and the message is the HTTP status
                // description. The library's exception also parses the body into a ResponseStatus
                // carrying the error code and message.
                throw new WebServiceException(response.StatusDescription, ex, (int)response.StatusCode, responseBody);
            }
        }

        public void Dispose()
        {
        }
    }
}
