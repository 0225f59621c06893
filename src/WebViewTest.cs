/*
 * Two web views, a more-games page and an exit prompt, are loaded hidden at Start and shown later
 * by myStart and myStart2. Their callbacks react to a navigation the moment it starts, reading
 * only the text between the first and second '=' of the URL. The first callback opens a store page
 * for any value longer than 8 characters. The second also handles the values yes (open the exit
 * link and quit), no (hide) and rateit (hide and open this app's page).
 */
using UnityEngine;

internal class WebViewCallbackTest : Kogarasi.WebView.IWebViewCallback
{
	// ロード開始時のイベント
	public void onLoadStart( string url )
	{


		string[] urlparts = url.Split ('=');
		if (urlparts.Length > 1 && urlparts [1].Length > 8) {
			//specific game id
			Application.OpenURL ("market://details?id=" + urlparts [1]);

		} else {

		}

		
	}

	// ロード終了時のイベント
	public void onLoadFinish( string url )
	{
	
	}

	// ロード失敗時のイベント
	public void onLoadFail( string url )
	{
	
	}
}



internal class WebViewCallbackTest2 : Kogarasi.WebView.IWebViewCallback
{
	// ロード開始時のイベント
	public void onLoadStart( string url )
	{

		string answer = string.Empty;

		string[] parts = url.Split ('=');
		if (parts.Length > 1) {
			answer = parts [1];
		}	

		if (answer == "yes") {


			// Skips the link when the exit URL is blank or a single character, but still quits.
			if (LoadXML.exitGame.Length > 1) {

				Application.OpenURL (LoadXML.exitGame);
			}
		

			// Reaches the component through its static mee field to quit.
			WebViewTest.mee.quietme ();

			
		} else 
			if (answer == "no") {
			
			WebViewTest.mee.webview2.SetVisibility (false);
			
			WebViewTest.ismoreGamesShowing = false;
			
		} else if (answer == "rateit") {
			
			WebViewTest.mee.webview2.SetVisibility (false);
			
			WebViewTest.ismoreGamesShowing = false;
			
			Application.OpenURL ("market://details?id="+gameConfigs.APP_ID);
			
		} else
		if (answer.Length > 8) {
			//specific game id
			Application.OpenURL ("market://details?id=" + answer);
			
		} else {
			
		}
		
		
	}
	
	// ロード終了時のイベント
	public void onLoadFinish( string url )
	{
		
	}
	
	// ロード失敗時のイベント
	public void onLoadFail( string url )
	{
		
	}
}
public class WebViewTest : MonoBehaviour {

	private WebViewCallbackTest m_callback = null;
	private WebViewCallbackTest2 m_callback2 = null;
	public WebViewBehavior webview = null;
	public WebViewBehavior2 webview2 = null;
	
	public static bool ismoreGamesShowing = false;

	public static WebViewTest mee = null;

	// Use this for initialization
	public void Start()
	{

		mee = this;

// On other builds, the views and callbacks stay null. myStart and myStart2 check for that.
if(LoadXML.ForMobile)
		{

		m_callback = new WebViewCallbackTest();
		m_callback2 = new WebViewCallbackTest2();
		webview = gameObject.GetComponent<WebViewBehavior>();
		if( webview != null ) {
				webview.LoadURL(LoadXML.moregameLinkNormal);
				webview.SetVisibility(false);
				webview.setCallback( m_callback );
		}


		webview2 = gameObject.GetComponent<WebViewBehavior2>();
		if( webview2 != null ) {
			webview2.LoadURL(LoadXML.moregamelinkExit);
			webview2.SetVisibility(false);
			webview2.setCallback( m_callback2 );
		}
		}

	}

	public void myStart(){

	if( webview != null ) {

		webview.SetVisibility( true );
			// Sets the callback again on every show.
			webview.setCallback( m_callback );

		ismoreGamesShowing = true;

		
		}

	}
	
	/// <summary>
	/// Hides both views.
	/// </summary>
	public void hidWebView(){
		ismoreGamesShowing = false;

		webview.SetVisibility(false);

			webview2.SetVisibility(false);
		
	ismoreGamesShowing = false;

	}

	public void myStart2()
	{
		
		
		{

			if( webview2 != null ) {

				webview2.SetVisibility(true);
				webview2.setCallback( m_callback2 );
								
								
								ismoreGamesShowing = true;
				
						}else
						{
				
						}
		
		}
	}

		
	public void quietme(){

		Application.Quit ();


	}

}
