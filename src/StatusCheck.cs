/*
 * Downloads a comma-separated status file over HTTP when the scene starts and chooses a localized
 * message from its first field and the isCreditScene flag. It then writes that message to this
 * object's Text component. The same coroutine sets linkUrl, which OpenLink later opens. Until the
 * download finishes, linkUrl is still null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class StatusCheck : MonoBehaviour {

	string url;
	string linkUrl;
	public bool isCreditScene;

	// Use this for initialization
	void Start () {

		url = "http://statushost.example/info/status.txt";
		StartCoroutine(UpdateStatusMessage());
	}

	public IEnumerator UpdateStatusMessage(){

		WWW www = new WWW(url);
		yield return www;

		linkUrl = "http://statushost.example";

		string statusMessage;

		// Field 0 selects the state. "1" takes its link from field 1 and "2" from field 3, and any
		// other value keeps the site root. For the line "2,a,b,c", field 3 is c, which is used
		// only if it parses as an absolute http or https URI.
		if(www.error == null){
			string[] data = www.text.Trim().Split(','); //Remove white space at front and end
			
			if(data[0] == "1"){
				if(isCreditScene){
					statusMessage = Messages_General.STATUS_KICKSTARTER_CREDITS.GetText(DataController.langID);
				} else {
					statusMessage = Messages_General.STATUS_KICKSTARTER.GetText(DataController.langID);
				}
				linkUrl = WebLinkOrDefault(data, 1, linkUrl);
			} else if(data[0] == "2"){
				if(isCreditScene){
					statusMessage = Messages_General.STATUS_COMPLETE_CREDITS.GetText(DataController.langID);
				} else {
					statusMessage = Messages_General.STATUS_COMPLETE.GetText(DataController.langID);
				}
				linkUrl = WebLinkOrDefault(data, 3, linkUrl);
			} else {
				if(isCreditScene){
					statusMessage = Messages_General.STATUS_DEVELOPMENT_CREDITS.GetText(DataController.langID);
				} else {
					statusMessage = Messages_General.STATUS_DEVELOPMENT.GetText(DataController.langID);
				}
			}

		} else {
			statusMessage = Messages_General.STATUS_UNKNOWN.GetText(DataController.langID);
		}

		Debug.Log(statusMessage);
		GetComponent<Text>().text = statusMessage;

	}

	public void OpenLink(){
		Application.OpenURL(linkUrl);
	}

	//Returns the entry at index if it is an absolute http or https link, otherwise the fallback
	private static string WebLinkOrDefault(string[] data, int index, string fallback){
		// A line holding only "1" splits into one entry, so index 1 is out of range and the
		// fallback is returned.
		if(index < data.Length){
			System.Uri uri;
			if(System.Uri.TryCreate(data[index], System.UriKind.Absolute, out uri)
			   && (uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps)){
				return data[index];
			}
		}
		return fallback;
	}
}
