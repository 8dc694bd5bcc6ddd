// Stand-in for the framework's Http: a real synchronous HTTP client (GET, or POST when a body is
// given) with a short timeout, keeping the last error for GetErrorCode/GetErrorText/GetErrorUrl.
using System;
using System.IO;
using System.Net.Http;

namespace bririlin.unity.io
{
    public static class Http
    {
        private static readonly HttpClient client_ = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        private static int errorCode_;
        private static string errorText_;
        private static string errorUrl_;

        public static byte[] Connect(string url)
        {
            return Connect(url, null, false);
        }

        // On failure: null, or a ConnectionException when throwOnError is set (AppData.Post relies
        // on it to offer a retry). The error code is the HTTP status, or -1 when no answer came.
        public static byte[] Connect(string url, byte[] post, bool throwOnError)
        {
            errorCode_ = 0;
            errorText_ = null;
            errorUrl_ = null;
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, url))
                {
                    if (post != null)
                    {
                        request.Content = new ByteArrayContent(post);
                    }
                    using (HttpResponseMessage response = client_.Send(request))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new HttpRequestException("HTTP " + (int)response.StatusCode, null, response.StatusCode);
                        }
                        MemoryStream body = new MemoryStream();
                        response.Content.ReadAsStream().CopyTo(body);
                        return body.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                HttpRequestException he = e as HttpRequestException;
                errorCode_ = he != null && he.StatusCode != null ? (int)he.StatusCode : -1;
                errorText_ = e.Message;
                errorUrl_ = url;
                if (throwOnError)
                {
                    throw new java.lang.ConnectionException(errorText_, errorCode_);
                }
                return null;
            }
        }

        // The answer as a list of parts (AppData.PhpDlFile); the fourth flag is not interpreted:
        // the whole answer is one part.
        public static byte[][] Connect(string url, byte[] post, bool throwOnError, bool parts)
        {
            byte[] body = Connect(url, post, throwOnError);
            return body == null ? null : new byte[][] { body };
        }

        public static int GetErrorCode()
        {
            return errorCode_;
        }

        public static string GetErrorText()
        {
            return errorText_;
        }

        public static string GetErrorUrl()
        {
            return errorUrl_;
        }
    }
}
