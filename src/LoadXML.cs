/*
 * Reads the settings file Resources/LoadXML.xml at Awake: the links, the promo image and the
 * banner setting of each page.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class LoadXML : MonoBehaviour {

	public const string MENU_page = "menu";
	public const string INGAME_page = "ingame";
	public static bool ForMobile;
	public static string moregameLinkNormal;
	public static string moregamelinkExit;
	public static string exitGame;
	public static string promoLink;
	public static Texture2D promoImage;
	public static Dictionary<string, bool> banners = new Dictionary<string, bool>();

	void Awake () {
		XmlDocument doc = new XmlDocument();
		// The file must hold each element read below; a missing one leaves the indexer null and
		// reading InnerText then throws.
		doc.LoadXml((Resources.Load("LoadXML") as TextAsset).text);
		XmlElement settings = doc.DocumentElement;
		// Only the exact text true counts; True or 1 reads as false.
		ForMobile = settings["ForMobile"].InnerText == "true";
		moregameLinkNormal = settings["moregameLinkNormal"].InnerText;
		moregamelinkExit = settings["moregamelinkExit"].InnerText;
		exitGame = settings["exitGame"].InnerText;
		promoLink = settings["promoLink"].InnerText;
		promoImage = Resources.Load(settings["promoImage"].InnerText) as Texture2D;
		// A repeated page name keeps the last banner value; gameConfigs.runActions hides the
		// banner on any page not listed here.
		foreach (XmlElement page in settings.GetElementsByTagName("page"))
			banners[page.GetAttribute("name")] = page.GetAttribute("banner") == "true";
	}
}
