/*
 * Requests web pages with one cookie container, so that a site keeps its login session across the
 * requests, and reads each answer into an HTML document through a WebBrowser. The browser needs a
 * single-threaded apartment. Where the browser has no engine (Mono), its document stays null and
 * so does the result.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PMC
{
    public class HtmlUtility
    {
        private readonly CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// postData, when given, is sent form-encoded. A WebException is left to the caller.
        /// </summary>
        public HtmlDocument HttpPageRequest(Uri uri, string method, string postData)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.CookieContainer = cookies;
            if (postData != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(postData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }

            string text;
            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                text = reader.ReadToEnd();

            var browser = new WebBrowser { ScriptErrorsSuppressed = true, DocumentText = text };
            while (browser.Document != null && browser.ReadyState != WebBrowserReadyState.Complete)
                Application.DoEvents();
            return browser.Document;
        }
    }
}
