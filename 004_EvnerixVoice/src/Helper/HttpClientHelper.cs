/*
 * Three synchronous HTTP helpers for POST, GET and PUT, built on HttpWebRequest. Each returns the
 * whole response body decoded as UTF-8. Every call sets the process-wide connection limit, uses a
 * fresh cookie container, turns off automatic redirects and adds any optional headers. POST and
 * PUT also send a UTF-8 body with an explicit length and ask the server to close the connection.
 * Any exception, including the WebException that GetResponse raises for error status codes,
 * reaches the caller. The finally block closes the response and aborts the request on both success
 * and failure paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace Evnerix.Voice.Helper
{
    public class HttpClientHelper
    {
        /// <summary>
        /// post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static string HttpPost(string url, string postData, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            Stream outstream = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            Encoding encoding = Encoding.UTF8;
            // The bytes are computed first so ContentLength counts bytes, not characters: "é" is
            // one character but two UTF-8 bytes.
            byte[] data = encoding.GetBytes(postData);

            // 准备请求
            try
            {
                //设置最大连接数
                ServicePointManager.DefaultConnectionLimit = 200;
                // 设置参数
                request = WebRequest.Create(url) as HttpWebRequest;
                // A new container on every call means cookies set by the server are not carried to
                // the next call.
                CookieContainer cookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;
                // A 3xx reply is not followed to its target.
                request.AllowAutoRedirect = false;

                //设置请求头
                if (headers != null)
                {
                    foreach (var item in headers)
                    {
                        // Headers.Add throws for restricted headers such as Content-Type or
                        // Content-Length, which are set through their own properties below.
                        request.Headers.Add(item.Key, item.Value);
                    }
                }


                request.Method = "POST";
                // KeepAlive false sends Connection: close, so each call opens a new connection.
                request.KeepAlive = false;
                // A blank or whitespace contentType falls back to application/json.
                request.ContentType = string.IsNullOrWhiteSpace(contentType) ? "application/json" : contentType;
                request.ContentLength = data.Length;
                // The body must be fully written and the stream closed before GetResponse is
                // called.
                outstream = request.GetRequestStream();
                outstream.Write(data, 0, data.Length);
                outstream.Close();
                //发送请求并获取相应回应数据
                response = request.GetResponse() as HttpWebResponse;
                //直到request.GetResponse()程序才开始向目标网页发送Post请求
                instream = response.GetResponseStream();
                // The reply is always decoded as UTF-8, whatever charset the server declares.
                sr = new StreamReader(instream, encoding);
                string resstr = sr.ReadToEnd();

                return resstr;
            }
            catch (Exception ex)
            {
                // Rethrows to the caller; the finally block below still runs first.
                throw ex;
            }
            finally
            {
                // 关闭连接和流
                if (response != null)
                {
                    // This runs after resstr has been read, so closing and aborting cannot change
                    // the returned text.
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// get请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static string HttpGet(string url, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            Encoding encoding = Encoding.UTF8;


            // 准备请求
            try
            {
                //设置最大连接数
                ServicePointManager.DefaultConnectionLimit = 200;
                // 设置参数
                request = WebRequest.Create(url) as HttpWebRequest;
                CookieContainer cookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;
                request.AllowAutoRedirect = false;

                //设置请求头
                if (headers != null)
                {
                    foreach (var item in headers)
                    {
                        request.Headers.Add(item.Key, item.Value);
                    }
                }


                // GET sends no body and leaves KeepAlive at its default of true, unlike POST and
                // PUT.
                request.Method = "GET";

                //发送请求并获取相应回应数据
                response = request.GetResponse() as HttpWebResponse;
                instream = response.GetResponseStream();
                // The body is read completely into memory before it is returned.
                sr = new StreamReader(instream, encoding);
                string resstr = sr.ReadToEnd();

                return resstr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // 关闭连接和流
                if (response != null)
                {
                    // Runs on both success and failure so the connection is released.
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// put请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="putData"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static string HttpPut(string url, string putData, string contentType = "application/json", Dictionary<string, string> headers = null)
        {
            Stream outstream = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            Encoding encoding = Encoding.UTF8;
            // The body is UTF-8 like POST, so ContentLength below again counts bytes.
            byte[] data = Encoding.UTF8.GetBytes(putData);

            // 准备请求
            try
            {
                //设置最大连接数
                ServicePointManager.DefaultConnectionLimit = 1024;
                // 设置参数
                request = WebRequest.Create(url) as HttpWebRequest;
                CookieContainer cookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;
                request.AllowAutoRedirect = false;

                //设置请求头
                if (headers != null)
                {
                    foreach (var item in headers)
                    {
                        request.Headers.Add(item.Key, item.Value);
                    }
                }


                // Apart from the method name and this larger connection limit, PUT matches POST
                // step for step.
                request.Method = "PUT";
                request.KeepAlive = false;
                request.ContentType = string.IsNullOrWhiteSpace(contentType) ? "application/json" : contentType;
                request.ContentLength = data.Length;
                outstream = request.GetRequestStream();
                outstream.Write(data, 0, data.Length);
                outstream.Close();
                //发送请求并获取相应回应数据
                response = request.GetResponse() as HttpWebResponse;
                instream = response.GetResponseStream();
                sr = new StreamReader(instream, encoding);
                string resstr = sr.ReadToEnd();

                return resstr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // 关闭连接和流
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
        }
    }
}
