/*
 * Drives the chalkboard used by the basics lessons. Basics calls its clip-starting methods in a
 * timed order, and the other public methods play chalkboard sounds on the aux channel or show and
 * hide drawn items by index. PlusesIn and BringInBoxes watch Basics.BasicsInstance.CurrentSession
 * and stop the board's animation if the session changes before their clip ends.
 */
using UnityEngine;
using System.Collections;

public class Chalkboard : MonoBehaviour
{

    public GameObject XItem;
    public GameObject[] Items;
    public GameObject ChalkboardItem;

    // Use this for initialization
	void Start ()
    {
        // Only an instance that starts during the first second of play is deactivated along with
        // its children. A board instantiated later by Basics stays active.
        if (Time.time < 1.0f)
        {
            gameObject.SetActiveRecursively(false);
        }
	}

    public void PlayWinkSound()
    {
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.chalkboardwink);
    }

    public void PlayDoubleCrossSound()
    {
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.chalkboarddoublecross);
    }

    public void PlayWipeSound()
    {
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.chalkboardwipe);
    }

    public void SixTapSound()
    {
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.chalkboard6tap);
    }

    public void BubblePopSound(int myID)
    {
        // Pitch rises 0.1 per id; for example, id 3 plays at 1.3.
        float MyPitch = (0.1f * myID) + 1.0f;
        ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.starpop, MyPitch);
    }
    public void TadaSound()
    {
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.sticky_tree_intro_tada);
    }

    public void SingleWriteSound()
    {
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.chalkboardsinglewrite);
    }

    public void TurnOnX()
    {
        XItem.renderer.enabled = true;
        animation.Play("ChalkboardXIn");
    }

    public IEnumerator PlusesIn()
    {
        animation.Play("ChalkboardPlusesIn");

        // The session is captured as the clip starts. The loop then waits one frame at a time
        // until the animation stops playing or the session moves on.
        int currentIteration = Basics.BasicsInstance.CurrentSession;
        while (animation.isPlaying && (currentIteration == Basics.BasicsInstance.CurrentSession))
        {
            yield return null;
        }


        // Only a changed session stops the board's animation; a clip that finished normally is
        // left alone.
        if (currentIteration != Basics.BasicsInstance.CurrentSession)
        {
            print("STOPPING PlusesIn ANIMATION " + Time.time);
            animation.Stop();
        }
    }

    public void WipeCircle()
    {
        animation.Play("ChalkboardRemoveCircle");
    }

    public void CircleRendererOff()
    {
        // Items must hold at least 21 entries; indexes 14 to 20 are the parts hidden here.
        Items[14].renderer.enabled = false;
        Items[15].renderer.enabled = false;
        Items[16].renderer.enabled = false;
        Items[17].renderer.enabled = false;
        Items[18].renderer.enabled = false;
        Items[19].renderer.enabled = false;
        Items[20].renderer.enabled = false;
    }

    public void Wipe7sBoxes()
    {
        animation.Play("ChalkboardRemove7sBoxes");
    }

    public void WipeAll()
    {
        animation.Play("ChalkboardRemoveAll");
    }

    public void Threex4In()
    {
        animation.Play("Chalkboard3x4In");
    }

    public void Sevenx9In()
    {
        animation.Play("Chalkboard7x9In");
    }

    public IEnumerator BringInBoxes()
    {
        animation.Play("ChalkboardBoxesIn");
        int currentIteration = Basics.BasicsInstance.CurrentSession;

        while (animation.isPlaying && (currentIteration == Basics.BasicsInstance.CurrentSession))
        {
            yield return null;
        }

        if (currentIteration != Basics.BasicsInstance.CurrentSession)
        {
            print("STOPPING BringInBoxes ANIMATION " + Time.time);
            animation.Stop();
        }
    }

    public void BringIn7sBoxes()
    {
        animation.Play("Chalkboard7BoxesIn");
    }

	public void Three_One()
	{
        animation.Play("Chalkboard3_One");
	}
	
	public void Three_Two()
	{
        animation.Play("Chalkboard3_Two");
	}
	
	public void  Three_Three()
	{
        animation.Play("Chalkboard3_Three");
	}
	
	public void  Three_Four()
	{
        animation.Play("Chalkboard3_Four");
	}

	public void  BlipIn()
	{
        animation.Play("ChalkboardBlip1In");
	}

    public void DestroyMe()
    {
        Destroy(gameObject);
    }

    public void TurnRendererOn(int myObjectID)
    {
        // There is no range check, so myObjectID must be a valid index into Items.
        Items[myObjectID].renderer.enabled = true;
    }

}
