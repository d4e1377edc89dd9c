// Stand-in for the store's billing (iOS StoreKit / Google Play / Amazon in-app purchase). It answers
// UNPAID (a failed purchase, an empty restore) unless a test's own PurchaseHandler.MarkPaidForTest
// call says otherwise, with fixed US dollar prices, AnswerTime seconds of game time after each
// request, through the game's own methods. A scene object: PurchaseHandlerInstance is set in Awake.
using System.Collections;
using System.Globalization;
using System.Text;
using UnityEngine;

public class PurchaseHandler : MonoBehaviour
{
	public static PurchaseHandler PurchaseHandlerInstance;

	// Set by GameControl when the user cancels the wait; the pending answer is then dropped.
	public bool Cancel;
	public bool GooglePlayBilling = true;
	public bool GotProductData;
	public string DealPurchaseAmount = string.Empty;
	public string RegularPurchaseAmount = string.Empty;

	// Must outlast BringUpClock's 1.5 s, or the clock would come up after the answer had cleared it.
	public float AnswerTime = 2.5f;

	const string Currency = "USD ";
	const string BuyoutPrice = "4.99";
	const string IndividualPrice = "0.99";
	const string DealPrice = "2.99";

	static bool s_paid;
	static int s_storeOwnLesson = -1;
	int m_request;

	// Test-only: paid=true makes the store pay every purchase from now on; storeOwnLesson is the
	// OwnLesson value the store account already holds, which a restore finds (-1 none,
	// Globals.ENABLE_ALL everything). MarkPaidForTest(false) puts the store back to unpaid and empty.
	public static void MarkPaidForTest(bool paid, int storeOwnLesson = -1)
	{
		s_paid = paid;
		s_storeOwnLesson = storeOwnLesson;
	}

	void Awake()
	{
		PurchaseHandlerInstance = this;
	}

	public bool CheckCanMakePayments()
	{
		return true;
	}

	public string GetCurrencyType()
	{
		return Currency;
	}

	public string GetBuyoutPurchaseAmount()
	{
		return BuyoutPrice;
	}

	public string GetIndividualPurchaseAmount()
	{
		return IndividualPrice;
	}

	// Keeps the digits and separators ("$4.99", "4,99 €" and "Rs.4.99" all give 4.99).
	public float ConvertPriceStringToFloat(string price)
	{
		StringBuilder number = new StringBuilder();
		foreach (char c in price ?? string.Empty)
		{
			if (char.IsDigit(c) || c == '.' || c == ',')
			{
				number.Append(c);
			}
		}
		string s = number.ToString().Trim('.', ',');
		int comma = s.LastIndexOf(',');
		int dot = s.LastIndexOf('.');
		if (comma > dot)
		{
			s = s.Replace(".", "").Replace(',', '.');
		}
		else
		{
			s = s.Replace(",", "");
		}
		float value;
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
	}

	public void GetPurchaseDataFromServer()
	{
		Debug.Log("PurchaseHandler: product data requested");
		StartCoroutine(AnswerPurchaseData(NewRequest()));
	}

	// productIds is '+'-joined: the regular buyout product, then its ".deal" product.
	public void GetDealPrices(string productIds)
	{
		Debug.Log("PurchaseHandler: deal prices requested for " + productIds);
		GotProductData = false;
		StartCoroutine(AnswerDealPrices(NewRequest()));
	}

	public void DoPurchase(bool buyout, bool deal)
	{
		Debug.Log("PurchaseHandler: purchase requested, buyout " + buyout + ", deal " + deal);
		StartCoroutine(AnswerPurchase(NewRequest(), buyout, deal));
	}

	public void RestorePurchases()
	{
		Debug.Log("PurchaseHandler: restore requested");
		StartCoroutine(AnswerRestore(NewRequest()));
	}

	int NewRequest()
	{
		Cancel = false;
		return ++m_request;
	}

	// Waits for the store; false when the user cancelled or a newer request replaced this one.
	bool StillWanted(int request)
	{
		if (Cancel || request != m_request)
		{
			Debug.Log("PurchaseHandler: request cancelled, answer dropped");
			return false;
		}
		return true;
	}

	IEnumerator AnswerPurchaseData(int request)
	{
		yield return new WaitForSeconds(AnswerTime);
		if (!StillWanted(request))
		{
			yield break;
		}
		RegularPurchaseAmount = BuyoutPrice;
		DealPurchaseAmount = DealPrice;
		GotProductData = true;
		Debug.Log("PurchaseHandler: product data " + Currency + BuyoutPrice + " all, " + Currency + IndividualPrice + " single");
		JingleData.JingleDataInstance.ClearClock();
		JingleData.JingleDataInstance.ShowPurchaseInfo();
	}

	IEnumerator AnswerDealPrices(int request)
	{
		yield return new WaitForSeconds(AnswerTime);
		if (!StillWanted(request))
		{
			yield break;
		}
		RegularPurchaseAmount = BuyoutPrice;
		DealPurchaseAmount = DealPrice;
		Debug.Log("PurchaseHandler: deal prices " + Currency + RegularPurchaseAmount + " regular, " + Currency + DealPurchaseAmount + " deal");
		JingleData.JingleDataInstance.ClearClock();
		GotProductData = true;
	}

	// Paid from the purchase screen: back to lesson select, and once its page (and lock) is up,
	// UnlockLessons. A buyout or the deal owns every lesson (Globals.ENABLE_ALL). The deal comes from
	// the rate-app popup, not lesson select, so it only records the lessons. Unpaid: PURCHASEFAILED.
	IEnumerator AnswerPurchase(int request, bool buyout, bool deal)
	{
		yield return new WaitForSeconds(AnswerTime);
		if (!StillWanted(request))
		{
			yield break;
		}
		GameControl game = GameControl.GameControlInstance;
		JingleData.JingleDataInstance.ClearClock();
		game.NoProgressButtons = false;
		if (!s_paid)
		{
			Debug.Log("PurchaseHandler: purchase not paid");
			game.StartCoroutine(game.DoErrorPopup(ErrorPopup.ErrorPopupTypes.PURCHASEFAILED));
			yield break;
		}
		int bought = buyout || deal ? Globals.ENABLE_ALL : LessonSelect.LessonSelectInstance.CurrLessonPage - 1;
		Debug.Log("PurchaseHandler: purchase paid, lessons owned up to " + bought);
		s_storeOwnLesson = System.Math.Max(s_storeOwnLesson, bought);
		if (!deal)
		{
			game.InitializeScreen(GameControl.GameScreens.LessonSelect);
			yield return new WaitForSeconds(1.5f);
			if (game.GameScreen == GameControl.GameScreens.LessonSelect)
			{
				game.UnlockLessons();
			}
		}
		if (Globals.SAVEDSTATE.OwnLesson < bought)
		{
			Globals.SAVEDSTATE.OwnLesson = bought;
			Globals.SaveOwnLesson();
		}
	}

	// The sync screen shows no lesson page, so a restore sets the owned lessons and reports through
	// the sync popup, whose OK opens lesson select with them.
	IEnumerator AnswerRestore(int request)
	{
		yield return new WaitForSeconds(AnswerTime);
		if (!StillWanted(request))
		{
			yield break;
		}
		GameControl game = GameControl.GameControlInstance;
		JingleData.JingleDataInstance.ClearClock();
		if (s_storeOwnLesson > Globals.SAVEDSTATE.OwnLesson)
		{
			Debug.Log("PurchaseHandler: restored lessons owned up to " + s_storeOwnLesson);
			Globals.SAVEDSTATE.OwnLesson = s_storeOwnLesson;
			Globals.SaveOwnLesson();
			game.StartCoroutine(game.DoErrorPopup(ErrorPopup.ErrorPopupTypes.SYNC_SUCCESS));
		}
		else
		{
			Debug.Log("PurchaseHandler: nothing to restore");
			game.StartCoroutine(game.DoErrorPopup(ErrorPopup.ErrorPopupTypes.SYNC_NOCHANGE));
		}
	}
}
