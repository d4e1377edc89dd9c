/*
 * Returns the card picture holder to the height Basics saved in its Start, keeping the holder's
 * current x and z.
 */
using UnityEngine;

public class CardPic : MonoBehaviour 
{
    public GameObject CardPicHolder;

    public void PutCardPicBack()
    {
        CardPicHolder.transform.localPosition = new Vector3(CardPicHolder.transform.localPosition.x, Basics.BasicsInstance.CardPicOrigHeight, CardPicHolder.transform.localPosition.z);
    }
}
