/*
 * Shows a browser alert with a message, either written straight into the response or registered as
 * a page startup script; JavaScriptStringEncode escapes the message so it fits inside the
 * single-quoted alert argument.
 */
using System;
using System.Web;

namespace fenriza.daolib.common
{
    class Common
    {
        public static void ShowAlertMessage(HttpResponse Response, string Message)
        {
            string cmdScript = String.Format("<Script Language='javascript'> alert('{0}');</script>", HttpUtility.JavaScriptStringEncode(Message));
            Response.Write(cmdScript);
        }

        public static void ShowAlertMessage(System.Web.UI.Page aPage, string Message)
        {
            string cmdScript = String.Format("<Script Language='javascript'> alert('{0}');</script>", HttpUtility.JavaScriptStringEncode(Message));
            // The key is fixed, so a second registration on the same page type within one request
            // is ignored.
            aPage.ClientScript.RegisterStartupScript(aPage.GetType(), "Key", cmdScript, false);
        }
    }
}
