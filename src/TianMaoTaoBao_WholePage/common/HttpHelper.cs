/*
 * Sends a URL-encoded form POST with HttpWebRequest and returns the whole reply as text. The short
 * overload passes an empty cookie, referer and host and no headers, so it sets nothing extra. One
 * encoding both encodes the body and decodes the reply, and a failed request surfaces as the
 * WebException thrown by GetResponse.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace TianMaoTaoBao_WholePage.common
{
    public class HttpHelper
    {
        /// <summary>
        /// POST 表单数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data">表单数据</param>
        /// <param name="encoding">编码，如 gbk；空为 UTF-8</param>
        /// <returns></returns>
        public static string HttpPost(string url, string data, string encoding)
        {
            return HttpPost(url, data, encoding, "", "", "", null);
        }

        /// <summary>
        /// POST 表单数据，带 Cookie、Referer、Host 和请求头
        /// </summary>
        public static string HttpPost(string url, string data, string encoding, string cookie, string referer, string host, Dictionary<string, string> headers)
        {
            Encoding enc = string.IsNullOrEmpty(encoding) ? Encoding.UTF8 : Encoding.GetEncoding(encoding);
            byte[] body = enc.GetBytes(data);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The length is counted in bytes: "a=中" is three characters but five bytes in UTF-8.
            request.ContentLength = body.Length;
            if (!string.IsNullOrEmpty(cookie))
            {
                request.Headers.Add("Cookie", cookie);
            }
            if (!string.IsNullOrEmpty(referer))
            {
                request.Referer = referer;
            }
            if (!string.IsNullOrEmpty(host))
            {
                request.Host = host;
            }
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> header in headers)
                {
                    // HttpWebRequest rejects headers it manages itself, such as Content-Type or
                    // Referer, with an ArgumentException, so those must be set through properties.
                    request.Headers.Add(header.Key, header.Value);
                }
            }
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), enc))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
