/*
 * Returns the server's local IP address for the current request, with every dot removed.
 */
using System;
using System.Web;

namespace DotNetTextBox
{
    /// <summary>
    /// WebIP 的摘要说明。
    /// </summary>
    public sealed class WebIP
    {
        public string GetWebIP()
        {
            return HttpContext.Current.Request.ServerVariables["LOCAL_ADDR"].ToString().Replace(".", "");
        }
    }
}
