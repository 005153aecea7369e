using System;
using System.IO;
using System.Net;

namespace Functions
{
    public static class Functions
    {
        /// <summary>
        /// Functions.GetWebPageData: Get the text of a web page by HTTP GET
        /// 
        /// @param {string} url: Page address
        /// @param {int} timeout: Request timeout in milliseconds; running out throws TimeoutException
        /// @return {string}: Page text
        /// </summary>
        public static string GetWebPageData(string url, int timeout)
        {
            WebRequest request = WebRequest.Create(url);
            request.Timeout = timeout;
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.Timeout)
            {
                throw new TimeoutException(ex.Message, ex);
            }
        }
    }

    public static class Extensions
    {
        public static string URLEncode(this string text)
        {
            return WebUtility.UrlEncode(text);
        }
    }
}
