/*
 * A CefSharp popup handler that loads each popup's target URL in the browser that asked for it and
 * returns true, which cancels the new window, so no second browser is created.
 */
using CefSharp;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// 弹框问题：要求新窗口打开的页面在本浏览器里打开，不弹新窗口
    /// </summary>
    public class OpenPageSelf : ILifeSpanHandler
    {
        public bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            newBrowser = null;
            chromiumWebBrowser.Load(targetUrl);
            return true;
        }
    }
}
