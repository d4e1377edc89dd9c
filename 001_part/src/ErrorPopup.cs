/*
 * Shows one message popup. ConfigurePopup stores the type, turns on the shared dimmer, gives the
 * object a per-type name and fills the body text. For the three sync results it also changes the
 * header to a sync heading. ErrorPopupType later reports which message is showing.
 */
using UnityEngine;

public class ErrorPopup : MonoBehaviour 
{
	public enum ErrorPopupTypes{
		NOPURCHASESERVER,
		PURCHASEFAILED,
		PAYMENTDISABLED,
		NOMOREUSERS,
		DUPLICATENAME,
		SYNC_NOCHANGE,
		SYNC_ERROR,
		SYNC_SUCCESS,
		NOINTERNET,
		NUMERRORPOPUPTYPES
	};

	/// <summary>
	/// Set only by ConfigurePopup and read through ErrorPopupType.
	/// </summary>
	ErrorPopupTypes m_ErrorPopupType;

	public GameObject OkButton;
	public GameObject OkButtonText;
	public GameObject BaseText;
	public GameObject BaseHeader;
	
	/// <summary>
	/// Fetched again in each case of ConfigurePopup. It stays unset if the popup is never
	/// configured or is given NUMERRORPOPUPTYPES.
	/// </summary>
	[System.NonSerialized]
	public TextMesh BaseTextMesh;

	[System.NonSerialized]
	public TextMesh OkButtonTextMesh;

	// Use this for initialization
	void Start () 
	{



	}

	public void ConfigurePopup(ErrorPopupTypes myPopupType)
	{
		m_ErrorPopupType = myPopupType;
		// The dimmer goes on for every type, including one that matches no case below.
		Dimmer.DimmerInstance.TurnOnDimmer();
		
		// Only the three sync results replace the header; other types keep whatever header text
		// the object already has.
		if(myPopupType == ErrorPopupTypes.SYNC_NOCHANGE || myPopupType == ErrorPopupTypes.SYNC_ERROR || myPopupType == ErrorPopupTypes.SYNC_SUCCESS)
		{
			TextMesh BaseHeaderMesh = (TextMesh)BaseHeader.GetComponent(typeof(TextMesh));
			BaseHeaderMesh.text = "SYNC STATUS";
		}
		
		switch(myPopupType){
			case ErrorPopupTypes.NOPURCHASESERVER:
				// Each case renames the object after its type, so an open popup can be found by
				// name.
				name = "NOPURCHASESERVER_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "Unable to get purchasing data.";
				break;
			case ErrorPopupTypes.PURCHASEFAILED:
				name = "PURCHASEFAILED_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "Purchase failed.";
				break;
			case ErrorPopupTypes.PAYMENTDISABLED:
				name = "PAYMENTDISABLED_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "Payments are disabled.";
				break;
			case ErrorPopupTypes.NOMOREUSERS:
				name = "NOMOREUSERS_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "No more users are allowed.";
				break;
			case ErrorPopupTypes.DUPLICATENAME:
				name = "DUPLICATENAME_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "This name is already being used.";
				break;
			case ErrorPopupTypes.SYNC_NOCHANGE:
				name = "SYNC_NOCHANGE_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "No new purchased lessons found.";
				break;
			case ErrorPopupTypes.SYNC_ERROR:
				name = "SYNC_ERROR_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "Could not complete sync request.";
				break;
			case ErrorPopupTypes.SYNC_SUCCESS:
				name = "SYNC_SUCCESS_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "Purchased lessons were restored!";
				break;
			case ErrorPopupTypes.NOINTERNET:
				name = "NOINTERNET_Popup";
				BaseTextMesh = (TextMesh)BaseText.GetComponent(typeof(TextMesh));
				BaseTextMesh.text = "No internet connection!";
				break;
		}
	}
	
	/// <summary>
	/// Read-only view of the type passed to ConfigurePopup. Before any call it holds the enum's
	/// first value, NOPURCHASESERVER.
	/// </summary>
	public ErrorPopupTypes ErrorPopupType
	{
		get { return m_ErrorPopupType; }
	}
}
