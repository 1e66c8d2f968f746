/*
 * Sends synchronous HTTP POST, GET and PUT requests with HttpWebRequest and returns the response
 * body as a string. Each method adds the optional headers and uses a 5000 ms timeout. POST and PUT
 * also write a UTF-8 body. The whole response is then read with Encoding.Default. Any exception is
 * printed to the console and turned into a null return, including an error status that makes
 * GetResponse throw a WebException, so callers must test for null rather than catch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Security;
using System.Net;
using System.IO;
using System.Net.Sockets;

namespace Evnerix.VoiceTpm
{
    public class HttpClientHelper
    {

        public static string HttpPost(string url, string postData, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            try
            {
#pragma warning disable SYSLIB0014 // 类型或成员已过时
                HttpWebRequest request = (HttpWebRequest)(WebRequest.Create(url));
#pragma warning restore SYSLIB0014 // 类型或成员已过时

                if (headers != null)
                {
                    // Dictionary keys can't repeat. A header name that WebHeaderCollection
                    // reserves for a property, such as Content-Length, makes Add throw, and the
                    // call then returns null.
                    foreach (var key in headers) request.Headers.Add(key.Key, key.Value);
                }


                // Timeout is in milliseconds and covers GetRequestStream and GetResponse. When it
                // runs out, the WebException lands in the catch below.
                request.Timeout = 5000;
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] data = Encoding.UTF8.GetBytes(postData);
                // ContentLength must be the byte count, not the character count: "héllo" is 5
                // characters but 6 UTF-8 bytes.
                request.ContentLength = data.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();
                HttpWebResponse response = (HttpWebResponse)(request.GetResponse());
                Console.WriteLine("StatusCode: " + response.StatusCode);

                string strResult;

                // Encoding.Default is the system's ANSI code page (under Mono, the locale's
                // encoding), so the response is decoded with it whatever charset the server declares.
                using (StreamReader sr = new(response.GetResponseStream(), Encoding.Default))
                {
                    strResult = sr.ReadToEnd();
                }
                return strResult;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"远程调用接口失败：{ex}");
                return null;
            }
        }


        public static string HttpGet(string url, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            try
            {
#pragma warning disable SYSLIB0014 // 类型或成员已过时
                HttpWebRequest request = (HttpWebRequest)(WebRequest.Create(url));
#pragma warning restore SYSLIB0014 // 类型或成员已过时

                request.Timeout = 5000;
                request.Method = "GET";
                // Content type is set only when no headers are given. A caller that passes
                // headers, as Form1 does, sends no Content-Type whatever contentType says.
                if (headers != null)
                {
                    foreach (var key in headers) request.Headers.Add(key.Key, key.Value);
                }
                else
                {
                    request.ContentType = contentType;
                }

                HttpWebResponse response = (HttpWebResponse)(request.GetResponse());
                Console.WriteLine("StatusCode: " + response.StatusCode);

                string strResult;

                // Disposing the reader at the end of the using block also closes the response
                // stream it wraps.
                using (StreamReader sr = new(response.GetResponseStream(), Encoding.Default))
                {
                    strResult = sr.ReadToEnd();
                }
                return strResult;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"http调用接口失败：{ex}");
                return null;
            }
        }


        /// <summary>
        /// Follows the same steps as HttpPost, except that ContentType is set after the headers and
        /// the method is PUT.
        /// </summary>
        public static string HttpPut(string url, string putData, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            try
            {
#pragma warning disable SYSLIB0014 // 类型或成员已过时
                HttpWebRequest request = (HttpWebRequest)(WebRequest.Create(url));
#pragma warning restore SYSLIB0014 // 类型或成员已过时

                if (headers != null)
                {
                    foreach (var key in headers) request.Headers.Add(key.Key, key.Value);
                }

                request.ContentType = contentType;

                request.Timeout = 5000;
                request.Method = "PUT";
                byte[] data = Encoding.UTF8.GetBytes(putData);
                request.ContentLength = data.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();
                HttpWebResponse response = (HttpWebResponse)(request.GetResponse());
                Console.WriteLine("StatusCode: " + response.StatusCode);

                string strResult;

                using (StreamReader sr = new(response.GetResponseStream(), Encoding.Default))
                {
                    strResult = sr.ReadToEnd();
                }
                return strResult;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"远程调用接口失败：{ex}");
                return null;
            }
        }

    }
}
