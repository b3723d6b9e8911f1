/*
 * A singleton dialog with one info text and four buttons. Every show method activates the box,
 * hides all buttons, sets the text, then enables only the buttons for that kind of prompt. ClickOK
 * hides the box again.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageBox : MonoBehaviour {
	public static MessageBox instance = null;
	public Button yesBtn;
	public Button noBtn;
	public Button okBtn;
	public Button rateBtn;
	public Text yesTxt;
	public Text noTxt;
	public Text okTxt;
	public Text infoTxt;

	void Awake () 
	{
		
		//Check if instance already exists
		if (instance == null)  
			instance = this;
		
		//If instance already exists and it's not this:
		else if (instance != this)   
			Destroy(gameObject);
	}

	void Start () 
	{
		// Runs one show call before deactivating, so the box starts hidden.
		showInfoBox("Init message box...", "OK");
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Clears every button so each show method starts with none visible; rateBtn may be unassigned.
	/// </summary>
	void hideAllButton()
	{
		yesBtn.gameObject.SetActive(false);
		noBtn.gameObject.SetActive(false);
		okBtn.gameObject.SetActive(false);
		if (rateBtn != null)
			rateBtn.gameObject.SetActive (false);
	}

	public void showInfoBox(string infoString, string okString = "OK")
	{
		gameObject.SetActive(true);
		hideAllButton ();
		infoTxt.text = infoString;
		okBtn.gameObject.SetActive (true);
		okTxt.text = okString;
	}

	public void showRateUsBox(string infoString)
	{
		gameObject.SetActive(true);
		hideAllButton ();
		infoTxt.text = infoString;
		rateBtn.gameObject.SetActive (true);
		noBtn.gameObject.SetActive (true);
	}

	public void showBoxNotEnoughCoin(string infoString)
	{
		gameObject.SetActive(true);
		hideAllButton ();
		infoTxt.text = infoString;
		noBtn.gameObject.SetActive (true);
		yesBtn.gameObject.SetActive (true);
	}

	// use by infoBox
	public void ClickOK()
	{
		gameObject.SetActive(false);
	}

	public void ClickBuyCoin()
	{
		// Leaves the current scene for the one named BuyCoin, using Unity's older scene-loading
		// call.
		Application.LoadLevel ("BuyCoin");
	}
}
