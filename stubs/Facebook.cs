// Stands in for the Facebook C# SDK (namespace Facebook), which no package registry here serves.
// Only the members that FacebookDialog.cs and PosterImage.ZoomAndSending.cs call are written: the
// OAuth login URL, the parsing of the redirect URL and plain HTTP calls to the Graph API. Facebook
// itself is a remote sign-in service and server and is not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Facebook
{
    /// <summary>
    /// Builds the URL of Facebook's OAuth login dialog.
    /// </summary>
    public class FacebookOAuthClient
    {
        /// <summary>The page the login dialog redirects to; FacebookDialog watches for it.</summary>
        internal const string LoginSuccessUrl = "https://www.facebook.com/connect/login_success.html";

        public string AppId { get; set; }

        /// <summary>
        /// https://www.facebook.com/dialog/oauth?client_id=AppId&amp;redirect_uri=LoginSuccessUrl
        /// followed by each parameter as name=value.
        /// </summary>
        public Uri GetLoginUrl(IDictionary<string, object> parameters)
        {
            StringBuilder url = new StringBuilder("https://www.facebook.com/dialog/oauth");
            url.Append("?client_id=").Append(Uri.EscapeDataString(AppId ?? ""));
            url.Append("&redirect_uri=").Append(Uri.EscapeDataString(LoginSuccessUrl));
            foreach (KeyValuePair<string, object> p in parameters)
            {
                url.Append('&').Append(Uri.EscapeDataString(p.Key));
                url.Append('=').Append(Uri.EscapeDataString(FacebookClient.ToText(p.Value)));
            }
            return new Uri(url.ToString());
        }
    }

    /// <summary>
    /// The outcome of a login, read from the URL the login dialog redirects to.
    /// </summary>
    public class FacebookOAuthResult
    {
        public bool IsSuccess { get; private set; }
        public string AccessToken { get; private set; }
        public string ErrorDescription { get; private set; }

        /// <summary>
        /// Reads access_token (success) or error / error_description (failure) from the URL's
        /// fragment or query. Returns false, with a null result, when the URL holds neither, as
        /// any ordinary page load does.
        /// </summary>
        public static bool TryParse(Uri url, out FacebookOAuthResult result)
        {
            result = null;
            if (url == null || !url.IsAbsoluteUri)
            {
                return false;
            }

            Dictionary<string, string> values = new Dictionary<string, string>();
            ReadPairs(url.Query, values);
            ReadPairs(url.Fragment, values);

            string error;
            string token;
            if (values.TryGetValue("error", out error))
            {
                string description;
                if (!values.TryGetValue("error_description", out description) || description.Length == 0)
                {
                    description = error;
                }
                result = new FacebookOAuthResult { IsSuccess = false, ErrorDescription = description };
                return true;
            }
            if (values.TryGetValue("access_token", out token))
            {
                result = new FacebookOAuthResult { IsSuccess = true, AccessToken = token };
                return true;
            }
            return false;
        }

        /// <summary>Adds the name=value pairs of "?a=1&amp;b=2" or "#a=1&amp;b=2" to values.</summary>
        private static void ReadPairs(string part, Dictionary<string, string> values)
        {
            if (string.IsNullOrEmpty(part))
            {
                return;
            }
            foreach (string pair in part.TrimStart('?', '#').Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = Unescape(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? "" : Unescape(pair.Substring(eq + 1));
                values[name] = value;
            }
        }

        private static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }

    /// <summary>
    /// A JSON object from the Graph API. Nested objects stay as JavaScriptSerializer gives them
    /// (Dictionary&lt;string, object&gt; and object[]).
    /// </summary>
    public class JsonObject : Dictionary<string, object>
    {
        public JsonObject()
        {
        }

        public JsonObject(IDictionary<string, object> values)
            : base(values)
        {
        }
    }

    /// <summary>
    /// A file sent in a multipart POST.
    /// </summary>
    public class FacebookMediaObject
    {
        private byte[] value;

        public string FileName { get; set; }
        public string ContentType { get; set; }

        public void SetValue(byte[] value)
        {
            this.value = value;
        }

        internal byte[] GetValue()
        {
            return value ?? new byte[0];
        }
    }

    /// <summary>
    /// Calls the Graph API over HTTP with an access token. The requests go through
    /// HttpWebRequest, so the proxy set in GlobalProxySelection applies.
    /// </summary>
    public class FacebookClient
    {
        private const string GraphUrl = "https://graph.facebook.com";
        private readonly string accessToken;

        public FacebookClient(string accessToken)
        {
            this.accessToken = accessToken;
        }

        /// <summary>GET GraphUrl + path; returns a JsonObject when the answer is a JSON object.</summary>
        public object Get(string path)
        {
            string url = GraphUrl + path;
            url += (url.IndexOf('?') < 0 ? "?" : "&") + "access_token=" + Uri.EscapeDataString(accessToken ?? "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            return Send(request, null);
        }

        /// <summary>
        /// POST GraphUrl + path with the parameters and the access token, as
        /// application/x-www-form-urlencoded, or multipart/form-data when a value is a
        /// FacebookMediaObject.
        /// </summary>
        public object Post(string path, IDictionary<string, object> parameters)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    values[p.Key] = p.Value;
                }
            }
            values["access_token"] = accessToken ?? "";

            bool multipart = false;
            foreach (object value in values.Values)
            {
                if (value is FacebookMediaObject)
                {
                    multipart = true;
                }
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GraphUrl + path);
            request.Method = "POST";
            byte[] body;
            if (multipart)
            {
                string boundary = "----VLIM" + DateTime.Now.Ticks.ToString("x", CultureInfo.InvariantCulture);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                body = MultipartBody(values, boundary);
            }
            else
            {
                request.ContentType = "application/x-www-form-urlencoded";
                StringBuilder form = new StringBuilder();
                foreach (KeyValuePair<string, object> p in values)
                {
                    if (form.Length > 0)
                    {
                        form.Append('&');
                    }
                    form.Append(Uri.EscapeDataString(p.Key)).Append('=').Append(Uri.EscapeDataString(ToText(p.Value)));
                }
                body = Encoding.UTF8.GetBytes(form.ToString());
            }
            return Send(request, body);
        }

        internal static string ToText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        private static byte[] MultipartBody(Dictionary<string, object> values, string boundary)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                foreach (KeyValuePair<string, object> p in values)
                {
                    FacebookMediaObject media = p.Value as FacebookMediaObject;
                    StringBuilder head = new StringBuilder();
                    head.Append("--").Append(boundary).Append("\r\n");
                    head.Append("Content-Disposition: form-data; name=\"").Append(p.Key).Append('"');
                    if (media != null)
                    {
                        head.Append("; filename=\"").Append(Path.GetFileName(media.FileName)).Append("\"\r\n");
                        head.Append("Content-Type: ").Append(media.ContentType ?? "application/octet-stream");
                    }
                    head.Append("\r\n\r\n");
                    Write(stream, Encoding.UTF8.GetBytes(head.ToString()));
                    Write(stream, media != null ? media.GetValue() : Encoding.UTF8.GetBytes(ToText(p.Value)));
                    Write(stream, Encoding.UTF8.GetBytes("\r\n"));
                }
                Write(stream, Encoding.UTF8.GetBytes("--" + boundary + "--\r\n"));
                return stream.ToArray();
            }
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Sends the request and parses the JSON answer.</summary>
        private static object Send(HttpWebRequest request, byte[] body)
        {
            if (body != null)
            {
                request.ContentLength = body.Length;
                using (Stream output = request.GetRequestStream())
                {
                    output.Write(body, 0, body.Length);
                }
            }
            using (WebResponse response = request.GetResponse())
            {
                return Parse(ReadText(response));
            }
        }

        private static string ReadText(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static object Parse(string json)
        {
            object value = new JavaScriptSerializer().DeserializeObject(json);
            IDictionary<string, object> obj = value as IDictionary<string, object>;
            return obj != null ? new JsonObject(obj) : value;
        }
    }
}
