// Stand-in for the web view plug-in: two separate components with the same calls. A view keeps its
// address and whether it shows, and tells its callback when an address loads. A person following a
// link inside a shown view is the host calling LoadURL on it.
using UnityEngine;

namespace Kogarasi.WebView
{
	public interface IWebViewCallback
	{
		void onLoadStart(string url);
		void onLoadFinish(string url);
		void onLoadFail(string url);
	}
}

public class WebViewBase : MonoBehaviour
{
	public string url;
	public bool visible;
	Kogarasi.WebView.IWebViewCallback callback;

	public void LoadURL(string url)
	{
		this.url = url;
		Debug.Log("[webview] " + GetType().Name + " load " + url);
		if (callback == null) return;
		callback.onLoadStart(url);
		callback.onLoadFinish(url);
	}

	public void SetVisibility(bool visibility)
	{
		visible = visibility;
		Debug.Log("[webview] " + GetType().Name + (visibility ? " shown" : " hidden"));
	}

	public void setCallback(Kogarasi.WebView.IWebViewCallback callback) { this.callback = callback; }
}

public class WebViewBehavior : WebViewBase { }

public class WebViewBehavior2 : WebViewBase { }
