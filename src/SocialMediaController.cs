/*
 * Exposes four public methods, each opening a fixed social media page through Application.OpenURL,
 * for use as button click targets.
 */
using UnityEngine;

public class SocialMediaController : MonoBehaviour {

	public void OpenTwitter(){
		Application.OpenURL ("https://twitter.com/sampleapp");
	}

	public void OpenYoutube(){
		Application.OpenURL ("https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID");
	}

	public void OpenFacebook(){
		Application.OpenURL ("https://www.facebook.com/sampleapp");
	}

	public void OpenInstagram(){
		Application.OpenURL ("https://www.instagram.com/sampleapp/");
	}
}
