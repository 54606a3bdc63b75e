using UnityEngine;

public class GameServices : MonoBehaviour
{
	public static GameServices gameservices;

	/// <summary>
	/// The share page's address, to which the game's store link is added.
	/// </summary>
	public string shareUrl;

	void Awake ()
	{
		gameservices = this;
	}

	public void shareLink ()
	{
		string link = GameController.gamecontroller.getPathPlatForm (GameController.gamecontroller.androidAppUrlQuick, GameController.gamecontroller.iOSAppUrl);
		Application.OpenURL (shareUrl + System.Uri.EscapeDataString (link));
	}
}
