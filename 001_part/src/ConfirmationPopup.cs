/*
 * Sets up one shared confirmation popup for a given purpose. ConfigurePopup dims the screen,
 * renames the popup and its buttons, and writes header, body and button captions through their
 * TextMesh components. Each type sets only the texts it needs, so any caption a case leaves alone
 * keeps whatever the prefab or an earlier call put there. The RATEAPPDEALS captions are computed
 * from PurchaseHandler's price strings.
 */
using UnityEngine;

public class ConfirmationPopup : MonoBehaviour {

    /// <summary>
    /// NUMPOPUPTYPES counts the real types; it has no case in ConfigurePopup, so passing it only
    /// turns on the dimmer.
    /// </summary>
    public enum PopupTypes{
		DELETEUSER = 0,
		CLEARQUIZTIME = 1,
		RATEAPP = 2,
		SYNC = 3,
		RATEAPPDEALS = 4,
		GIFTNOGIFT = 5,
		
		NUMPOPUPTYPES = 6
	}
	
	public GameObject ConfirmButton;
	public GameObject ConfirmButtonText;
	public GameObject Confirm2Button;
	public GameObject Confirm2ButtonText;

	public GameObject CancelButton;
	public GameObject CancelButtonText;
	
	public GameObject BaseText;
	public GameObject BaseHeader;
	
	
	/// <summary>
	/// Not saved with the scene: these are assigned inside ConfigurePopup and stay null until a
	/// case that uses them runs.
	/// </summary>
	[System.NonSerialized]
	public TextMesh BaseTextMesh;
	[System.NonSerialized]
	public TextMesh ConfirmButtonTextMesh;
	[System.NonSerialized]
	public TextMesh Confirm2ButtonTextMesh;
	[System.NonSerialized]
	public TextMesh CancelButtonTextMesh;
	
	// Use this for initialization
	void Start () {	
	}
	
	public void ConfigurePopup(PopupTypes myPopupType){
		// The dimmer is turned on before the switch, for every type, including one with no case.
		Dimmer.DimmerInstance.TurnOnDimmer();
		switch(myPopupType){
			
			case PopupTypes.DELETEUSER:
				// Each case renames the popup and its buttons; RATEAPP and RATEAPPDEALS share the
				// popup name RateAppPopup and the cancel name RateAppCancelButton.
				name = "DeleteConfirmPopup";
				ConfirmButton.name = "DeleteConfirmButton";
			
				
				CancelButton.name = "DeleteCancelButton";
				
				BaseTextMesh =  (TextMesh) BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "You are about to permanently" + "\ndelete this user account." + "\nAre you sure?" ;
				break;
				
			case PopupTypes.GIFTNOGIFT:
				name = "GiftNoGiftPopup";
				ConfirmButton.name = "YesGiftButton";
				CancelButton.name = "NoGiftButton";
				
				TextMesh BaseHeaderTextMesh = (TextMesh) BaseHeader.GetComponent(typeof(TextMesh));
				BaseHeaderTextMesh.text = "GIVE A GIFT!";
				
				
				ConfirmButtonTextMesh =  (TextMesh) ConfirmButtonText.GetComponent(typeof(TextMesh));
				ConfirmButtonTextMesh.text = "Yes!";

				CancelButtonTextMesh =  (TextMesh) CancelButtonText.GetComponent(typeof(TextMesh));
				CancelButtonTextMesh.text = "No Thanks.";

				BaseTextMesh =  (TextMesh) BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "Would you like to give\u000aHappyMath to someone\u000aas a gift?" ;

				break;
				
			case PopupTypes.CLEARQUIZTIME:
				name = "ClearQuizConfirmPopup";
				ConfirmButton.name = "ClearQuizTimeConfirmButton";
				
				
				CancelButton.name = "ClearQuizTimeCancelButton";
				

				BaseTextMesh =  (TextMesh) BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "You are about to clear" + "\nyour best quiz time." + "\nAre you sure?" ;
				
				ConfirmButtonTextMesh =  (TextMesh) ConfirmButtonText.GetComponent(typeof(TextMesh));
				ConfirmButtonTextMesh.text = "Yes. Clear";

				break;
				
				case PopupTypes.RATEAPP:
				name = "RateAppPopup";
				ConfirmButton.name = "RateAppConfirmButton";
				
				CancelButton.name = "RateAppCancelButton";
				
				BaseTextMesh =  (TextMesh) BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "We need your support if we\u000aare going to be a success story.\u000a\u000aPlease consider taking" + "\u000aa moment to review our app.";

				break;
				case PopupTypes.RATEAPPDEALS:
				name = "RateAppPopup";
				ConfirmButton.name = "RateAppDealsFree2Button";
				Confirm2Button.name = "RateAppDealsBuyoutButton";
				
				CancelButton.name = "RateAppCancelButton";

				BaseTextMesh =  (TextMesh) BaseText.GetComponent(typeof(TextMesh));
                // Both prices are converted from strings by PurchaseHandler; the body shows their
                // difference and the second button shows the deal price.
                float myPrice = PurchaseHandler.PurchaseHandlerInstance.ConvertPriceStringToFloat(PurchaseHandler.PurchaseHandlerInstance.DealPurchaseAmount);
                float myRegularPrice = PurchaseHandler.PurchaseHandlerInstance.ConvertPriceStringToFloat(PurchaseHandler.PurchaseHandlerInstance.RegularPurchaseAmount);
				
				// ToString("C") uses the current culture's currency format: a regular price of
				// 9.99 and a deal price of 4.99 give 5.00 with that culture's symbol, such as
				// $5.00 under en-US.
				BaseTextMesh.text = "Each positive review is valuable" + 
					"\u000ato our success. Please accept a" +
					"\u000aFREE LESSON or an additional" + 
					"\u000a" + (myRegularPrice- myPrice).ToString("C") + " discount on purchasing" + 
					"\u000aall lessons in exchange for a review." ;
				
				TextMesh BaseHeaderTextMesh2 = (TextMesh) BaseHeader.GetComponent(typeof(TextMesh));
				BaseHeaderTextMesh2.text = "FREE LESSON" + 
					"\u000aOR BONUS BUY" +
					"\u000aWITH REVIEW!";
				
				Confirm2ButtonTextMesh =  (TextMesh) Confirm2ButtonText.GetComponent(typeof(TextMesh));
				Confirm2ButtonTextMesh.text = "LESSONS 2-10 FOR " + myPrice.ToString("C");
				
				break;
				case PopupTypes.SYNC:
				name = "SyncPopup";
				ConfirmButton.name = "SyncConfirmButton";
				
				CancelButton.name = "SyncCancelButton";
				
				TextMesh BaseHeaderTextMesh3 = (TextMesh) BaseHeader.GetComponent(typeof(TextMesh));
				BaseHeaderTextMesh3.text = "SYNC";
				
				BaseTextMesh =  (TextMesh) BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "Do you want to sync previously" + 
					"\u000apurchased lessons to this device?";
				
				ConfirmButtonTextMesh =  (TextMesh) ConfirmButtonText.GetComponent(typeof(TextMesh));
				ConfirmButtonTextMesh.text = "Yes. Sync";
				
				break;
			}
	}
}
