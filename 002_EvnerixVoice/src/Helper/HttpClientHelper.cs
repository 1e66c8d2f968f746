using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Microsoft.Extensions.Logging;

namespace Evnerix.Voice.Helper
{
    /// <summary>
    /// The http client helper
    /// </summary>
    public class HttpClientHelper
    {
        /// <summary>
        /// 发起Post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <param name="contentType"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public static string HttpPost(string url, string postData,string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            // A thread abort returns a status text; any other failure is thrown to the caller.
            string str = "";
            try
            {
                // Each call creates its own client, so the headers added below apply to this
                // request only.
                using var httpClient = new HttpClient();
                if (headers != null)
                {
                    foreach (var kvp in headers)
                    {
                        // TryAddWithoutValidation skips header-format checks; a rejected header is
                        // dropped without an error.
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation(kvp.Key, kvp.Value);
                    }
                }
                var content = new StringContent(postData, Encoding.UTF8);
                // Replaces the default text/plain content type. An invalid media type string
                // throws to the caller.
                content.Headers.ContentType = new MediaTypeHeaderValue(contentType);

                // Blocks the calling thread until the request completes. A non-success status does
                // not throw; the error body is returned as is.
                using var result = httpClient.PostAsync(url, content).Result;
                str = result.Content.ReadAsStringAsync().Result;
            }
            catch (ThreadAbortException e)
            {
                // ResetAbort lets execution continue after an abort so that the message can be
                // returned.
                System.Threading.Thread.ResetAbort();
                return "连接服务器超时(Thread Terminiate)!";
            }
            catch (Exception ex)
            {
                // Any other failure is rethrown, so it can't be taken for an empty response body.
                throw;
            }
            return str;
        }

        /// <summary>
        /// 发起Get请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="contentType"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public static string HttpGet(string url, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            // The contentType parameter is not used in this method.
            string result = string.Empty;
            try
            {
                using var httpClient = new HttpClient();
                if (headers != null)
                {
                    foreach (var kvp in headers)
                    {
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation(kvp.Key, kvp.Value);
                    }
                }
                // GetStringAsync throws on a non-success status, so HTTP errors are rethrown below.
                result = httpClient.GetStringAsync(url).Result;
            }
            catch (ThreadAbortException e)
            {
                System.Threading.Thread.ResetAbort();
                return "连接服务器超时(Thread Terminiate)!";
            }
            catch (Exception e)
            {
                // Every failure, not only a timeout, is rethrown, not returned as the body.
                throw;
            }
            return result;
        }

        /// <summary>
        /// 发起Put请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="putData"></param>
        /// <param name="contentType"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public static string HttpPut(string url, string putData, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            string str = "";
            try
            {
                using var httpClient = new HttpClient();
                if (headers != null)
                {
                    foreach (var kvp in headers)
                    {
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation(kvp.Key, kvp.Value);
                    }
                }
                var content = new StringContent(putData, Encoding.UTF8);
                content.Headers.ContentType = new MediaTypeHeaderValue(contentType);

                // As with POST, a non-success status returns the response body; exceptions are
                // rethrown.
                using var result = httpClient.PutAsync(url, content).Result;
                str = result.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                throw;
            }
            return str;
        }
    }
}
