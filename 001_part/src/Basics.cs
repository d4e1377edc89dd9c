/*
 * Plays the scripted multiplication basics lessons as Unity coroutines. OpeningFormat runs two
 * chalkboard lessons and BasicsSetup runs the times-table cards for zero, one and two. Each
 * coroutine receives a session number, and most timed steps first check that CurrentSession still
 * equals it. A change to CurrentSession, which this class itself makes at the end of the twos
 * lesson and of the why-memorize lesson from extras, makes a running lesson skip its remaining
 * guarded steps and its screen change. Both coroutines drive shared singletons for sound, music,
 * title and the quit icon, and end by asking GameControl for the matching end screen.
 */
using UnityEngine;
using System.Collections;

public class Basics : MonoBehaviour 
{
    /// <summary>
    /// Lesson kinds: OpeningFormat handles the first two and BasicsSetup the next three.
    /// NUMBASICTYPES follows the last kind, so its value, 5, is the number of kinds.
    /// </summary>
    public enum BasicType
    {
        WHATISMULT,
        WHYMEM,
        ZEROS, 
        ONES, 
        TWOS,
        NUMBASICTYPES
    };

    public GameObject BasicsQuestionPrefab;
    public GameObject ChalkboardPrefab;

    /// <summary>
    /// Created by the WHATISMULT lesson and reused by the WHYMEM lesson and by ChalkboardScaleOut,
    /// which create no board of their own.
    /// </summary>
    [System.NonSerialized]
    public GameObject Chalkboard;

    /// <summary>
    /// Singleton assigned in Start, and read by Chalkboard, BasicsQuestion and CardPic.
    /// </summary>
    public static Basics BasicsInstance;

    /// <summary>
    /// Indexed by question number 0 to QuestionCount - 1, so each array needs at least ten slots.
    /// BasicsSetup fills Questions and Answers, and the highlight loops and QuestionsLeave read
    /// them later.
    /// </summary>
    public Vector3[] QuestionPositions;
    public GameObject[] Questions;
    public GameObject[] Answers;
    /// <summary>
    /// The card picture and its holder, plus the mesh and texture pair for each table that
    /// BringInCardPic swaps onto the picture.
    /// </summary>
    public GameObject CardPic;
    public GameObject CardPicHolder;
    public Texture2D ZerosMap;
    public Mesh ZerosMesh;
    public Texture2D OnesMap;
    public Mesh OnesMesh;
    public Texture2D TwosMap;
    public Mesh TwosMesh;
    /// <summary>
    /// Left operand of the current table, set inside the question loop and multiplied by the right
    /// operand to build each answer's text.
    /// </summary>
    int LeftValue;

    /// <summary>
    /// The holder's starting local y, saved in Start so CardPic.PutCardPicBack can return the
    /// holder there after BringInCardPic lifts it to CardPicHeight.
    /// </summary>
    [System.NonSerialized]
    public float CardPicOrigHeight;

    [System.NonSerialized]
    public bool QuitClicked;

    /// <summary>
    /// The delay after question i is WaitValue * (QuestionCount - i). That gives 0.25 s after the
    /// first question and 0.025 s after the tenth, so the questions pop in faster and faster.
    /// </summary>
    int QuestionCount = 10;
    float WaitValue = 0.025f;

    public float CardPicHeight = 4.0f;
    /// <summary>
    /// Added to the answer's local x, but only for the tenth question, whose right operand 10 has
    /// two digits.
    /// </summary>
    public float DoubleDigitAnswerBump = 10;

    /// <summary>
    /// Playback speed shared by the twos highlight clip here and by the colour-change clips in
    /// BasicsQuestion.TurnOnSpecialTwos.
    /// </summary>
    [System.NonSerialized]
    public float TwosAnimChangeSpeed = 1.5f;

    /// <summary>
    /// Session token compared with each coroutine's myIterator. Any change cancels the pending
    /// guarded steps here and ends the waits in Chalkboard.PlusesIn and BringInBoxes.
    /// </summary>
    [System.NonSerialized]
    public int CurrentSession;

	// Use this for initialization
	void Start () 
    {
        BasicsInstance = this;
        CardPicOrigHeight = CardPicHolder.transform.localPosition.y;
    }

    /// <summary>
    /// Runs one chalkboard lesson. WHATISMULT instantiates the board and steps it through its
    /// clips. WHYMEM wipes the existing board and shows the sevens example. Steps are spaced by
    /// fixed waits against the narration on the main channel. Any other type only reaches the final
    /// one-second wait.
    /// </summary>
    public IEnumerator OpeningFormat(BasicType myBasicType, int myIterator)
    {
        // Turns off both confetti emitters so that none carry over into the lesson.
        LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
        LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;

        MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToLow");

        switch (myBasicType)
        {
            case BasicType.WHATISMULT:
            {
                TopTitle.TopTitleInstance.SetTitle(8, 0);
                // Stops whatever is on the main channel and waits one second before starting the
                // narration.
                ChannelManager.ChannelManagerInstance.StopPlayingSound(ChannelManager.SoundChannels.MAIN_SOUNDS);
                yield return new WaitForSeconds(1.0f);

                ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)ChannelManager.GameSounds.basicswhatismult);

                print( "ADD EXIT/SKIP BUTTON " + Time.time );
                // Only the last argument of the quit icon's placement differs between a run
                // started from extras and the normal flow.
                if( GameControl.GameControlInstance.BasicsFromExtras )
                {
                    QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition( Screen.width, Screen.height * 0.125f, 2 );
                }
                else
                {
                    QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition( Screen.width, Screen.height * 0.125f, 3 );
                }
                
                yield return new WaitForSeconds(1.5f);
                // The icon fades in 1.5 s after it is placed. Quit clicks open one second after
                // the board appears.
                ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFadeIn");
                ReviewSession.ReviewSessionInstance.myQuizQuitIcon.renderer.enabled = true;

                // Spawned at the origin with this object's rotation. It is kept in the Chalkboard
                // field so the WHYMEM lesson and ChalkboardScaleOut can reach it later.
                Chalkboard = Instantiate(ChalkboardPrefab, new Vector3(0.0f, 0.0f, 0.0f), transform.rotation) as GameObject;
                Chalkboard ChalkboardScript = Chalkboard.GetComponent("Chalkboard") as Chalkboard;

                yield return new WaitForSeconds(1.0f);

                ReviewSession.ReviewSessionInstance.AllowQuitClick = true;

                yield return new WaitForSeconds(4.0f);

                // Each step is guarded separately, so a session change mid-lesson skips every
                // later step together with its wait, not only the current one.
                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.TurnOnX();
                    yield return new WaitForSeconds(2.0f);
                }
                if (CurrentSession == myIterator)
                {
                    // Started as a coroutine so it can stop the board's animation itself if the
                    // session changes while the clip plays.
                    StartCoroutine(ChalkboardScript.PlusesIn());
                    yield return new WaitForSeconds(5.0f);
                }
                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.WipeCircle();
                    yield return new WaitForSeconds(2.5f);
                }
                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.Threex4In();
                    yield return new WaitForSeconds(5.25f);
                }
                if (CurrentSession == myIterator)
                {
                    StartCoroutine(ChalkboardScript.BringInBoxes());
                    yield return new WaitForSeconds(4.8f);
                }
                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.Three_One();
                    yield return new WaitForSeconds(1.75f);
                }
                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.Three_Two();
                    yield return new WaitForSeconds(1.5f);
                }
                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.Three_Three();
                    yield return new WaitForSeconds(1.5f);
                }
                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.Three_Four();
                    yield return new WaitForSeconds(6.0f);
                }

                // Resets the aux channel to normal pitch even when the lesson was cut short.
                Channel myCh = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.AUX_SOUNDS);
                myCh.audio.pitch = 1.0f;

                if (CurrentSession == myIterator)
                {
                    ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
                    ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");

                    yield return new WaitForSeconds(1.0f);
                }

                // The music fade-back always runs; only the screen change depends on the session
                // still being current.
                MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToHigh");

                if (CurrentSession == myIterator)
                {
                    GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.End_Basics_WhatIsMult);
                }

                break;
            }
            case BasicType.WHYMEM:
            {
                // Precondition: the Chalkboard field must already hold the board created by an
                // earlier WHATISMULT run, because this case creates none.
                Chalkboard ChalkboardScript = Chalkboard.GetComponent("Chalkboard") as Chalkboard;

                TopTitle.TopTitleInstance.SetTitle(9, 0);

                yield return new WaitForSeconds(0.75f);
                // Clears the board's earlier drawings before the new example is written.
                ChalkboardScript.WipeAll();

                ChannelManager.ChannelManagerInstance.StopPlayingSound(ChannelManager.SoundChannels.MAIN_SOUNDS);
                yield return new WaitForSeconds(1.0f);

                ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)ChannelManager.GameSounds.basicswhymem);

                if (GameControl.GameControlInstance.BasicsFromExtras)
                {
                    QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition( Screen.width, Screen.height * 0.125f, 2 );
                }
                else
                {
                    QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition( Screen.width, Screen.height * 0.125f, 3 );
                }

                yield return new WaitForSeconds(0.5f);
                ChalkboardScript.Sevenx9In();
                yield return new WaitForSeconds(2.0f);

                ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFadeIn");
                ReviewSession.ReviewSessionInstance.myQuizQuitIcon.renderer.enabled = true;

                yield return new WaitForSeconds(3.0f);
                ChalkboardScript.BringIn7sBoxes();
                yield return new WaitForSeconds(1.0f);

                // Quit clicks open only after the sevens boxes start coming in. They are disabled
                // again before the icon flies off.
                ReviewSession.ReviewSessionInstance.AllowQuitClick = true;

                yield return new WaitForSeconds(5.0f);

                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.Wipe7sBoxes();
                    yield return new WaitForSeconds(4.6f);
                }

                if (CurrentSession == myIterator)
                {
                    ChalkboardScript.BlipIn();
                    yield return new WaitForSeconds(7.4f);
                }
            }

            // These statements still belong to the WHYMEM case and run up to its break. Only the
            // quit-icon fly-off and the screen change are guarded; the wait, the pitch reset and
            // the music fade always run.
            if (CurrentSession == myIterator)
            {
                ReviewSession.ReviewSessionInstance.AllowQuitClick = false;

                ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
            }

            yield return new WaitForSeconds(1.0f);

            {
                Channel myCh = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.AUX_SOUNDS);
                myCh.audio.pitch = 1.0f;
            }

            MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToHigh");


            if (CurrentSession == myIterator)
            {
                // From extras the session is bumped before the end screen, so any coroutine still
                // holding the old number drops its pending steps.
                if (GameControl.GameControlInstance.BasicsFromExtras)
                {
                    print("ITERATE BASICS SESSION TO: " + BasicsInstance.CurrentSession + "  " + Time.time);
                    BasicsInstance.CurrentSession++;
                }

                GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.End_Basics_WhyMem);
            }

            break;
        }


        yield return new WaitForSeconds(1.0f);

    }

    /// <summary>
    /// Runs one times-table card for 0, 1 or 2. It shows the card picture, pops in ten questions
    /// from left × 1 to left × 10 with their answers hidden, and plays the narration. It then
    /// reveals and highlights the answers and moves to the end screen.
    /// </summary>
    public IEnumerator BasicsSetup( BasicType myBasicType, int myIterator )
    {
        LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
        LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;

        // Defaults so that both variables are assigned on every path through the switch below,
        // including types with no case.
        Mesh myPicMesh = ZerosMesh;
        Texture2D myPicTexture = ZerosMap;

        switch (myBasicType)
        {
            case BasicType.ZEROS:
            {
                // The chalkboard is scaled out only outside the extras flow. That call relies on
                // the Chalkboard field set by an earlier WHATISMULT run.
                if (!GameControl.GameControlInstance.BasicsFromExtras)
                {
                    ChalkboardScaleOut();
                }

                TopTitle.TopTitleInstance.SetTitle( 5, 0 );

                myPicMesh = ZerosMesh;
                myPicTexture = ZerosMap;

                MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToLow");

                break;
            }
            case BasicType.ONES:
            {
                TopTitle.TopTitleInstance.SetTitle( 6, 0 );

                myPicMesh = OnesMesh;
                myPicTexture = OnesMap;

                MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToLow");

                break;
            }
            case BasicType.TWOS:
            {
                TopTitle.TopTitleInstance.SetTitle( 7, 0 );

                myPicMesh = TwosMesh;
                myPicTexture = TwosMap;

                MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToLow");

                break;
            }
        }
        
        yield return new WaitForSeconds(1.0f);

        // The card picture comes in one second after the title is set, before the quit icon is
        // placed.
        BringInCardPic(myPicMesh, myPicTexture);

        print("ADD EXIT/SKIP BUTTON " + Time.time );
        if( GameControl.GameControlInstance.BasicsFromExtras )
        {
            QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition( Screen.width, Screen.height * 0.125f, 2 );
        }
        else
        {
            QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition( Screen.width, Screen.height * 0.125f, 3 );
        }

        ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFadeIn");
        ReviewSession.ReviewSessionInstance.myQuizQuitIcon.renderer.enabled = true;
        
        yield return new WaitForSeconds(1.0f);

        ReviewSession.ReviewSessionInstance.AllowQuitClick = true;

        yield return new WaitForSeconds(2.0f);

        // A question is spawned only while the session is current. Once the session changes, the
        // remaining iterations do nothing and skip their waits, and those slots of Questions keep
        // whatever they held.
        for (int i = 0; (i < QuestionCount); i++)
        {
            if (CurrentSession == myIterator)
            {
                Questions[i] = Instantiate(BasicsQuestionPrefab, QuestionPositions[i], transform.rotation) as GameObject;
            
                // Appending the index makes each clone's name unique, so the GameObject.Find paths
                // below reach this question's own children rather than another question's.
                Questions[i].name += i + "";

                // When PIXELRATIO exceeds 1.52, the local x is scaled by 0.75, pulling the
                // question toward x = 0.
                if( Globals.PIXELRATIO > 1.52f )
                {
                    Questions[i].transform.localPosition = new Vector3( Questions[i].transform.localPosition.x * 0.75f, Questions[i].transform.localPosition.y, Questions[i].transform.localPosition.z );
                }

                // Children are found by path, so the prefab must keep the
                // ControlNode/LeftHolder/LeftNumber hierarchy, or Find returns null.
                GameObject LeftNumber = GameObject.Find(Questions[i].name + "/ControlNode/LeftHolder/LeftNumber");
                TextMesh leftmesh = (TextMesh)LeftNumber.GetComponent(typeof(TextMesh));

                switch (myBasicType)
                {
                    case BasicType.ZEROS:
                    {
                        Questions[i].transform.localPosition -= new Vector3(1.0f, 0.0f, 0.0f);
                        leftmesh.text = 0 + "";
                        LeftValue = 0;
                        break;
                    }
                    case BasicType.ONES:
                    {
                        Questions[i].transform.localPosition -= new Vector3(1.0f, 0.0f, 0.0f);
                        leftmesh.text = 1 + "";
                        LeftValue = 1;
                        break;
                    }
                    case BasicType.TWOS:
                    {
                        // Twos questions shift 1.75 units left instead of 1 and shrink to 0.8
                        // scale.
                        Questions[i].transform.localPosition -= new Vector3(1.75f, 0.0f, 0.0f);
                        Questions[i].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                        leftmesh.text = 2 + "";
                        LeftValue = 2;
                        break;
                    }
                }

                GameObject RightNumber = GameObject.Find(Questions[i].name + "/ControlNode/RightHolder/RightNumber");
                TextMesh rightmesh = (TextMesh)RightNumber.GetComponent(typeof(TextMesh));
                // The right operand runs from 1 for the first question to 10 for the tenth.
                rightmesh.text = (i+1) + "";

                // Pitch rises 0.1 per question, from 1.0 for the first to 1.9 for the tenth.
                float myPitch = (0.1f * i) + 1.0f;
                ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, (int)ChannelManager.GameSounds.starpop, myPitch);

                GameObject Answer = GameObject.Find(Questions[i].name + "/ControlNode/AnswerHolder/Answer");
                // Kept in Answers so the reveal loops can show each answer by enabling its
                // renderer.
                Answers[i] = Answer;


                TextMesh answermesh = (TextMesh)Answer.GetComponent(typeof(TextMesh));
                // The answer text is the product with a leading '&'. For example, TWOS at i = 6
                // has right operand 7 and text '&14'.
                answermesh.text = "&" + (LeftValue * (i+1)) + "";


                // Tests the right operand, so only the tenth question (i = 9) gets the bump.
                if ((i + 1) > 9)
                {
                    Answer.transform.localPosition = new Vector3(Answer.transform.localPosition.x + DoubleDigitAnswerBump, Answer.transform.localPosition.y, Answer.transform.localPosition.z);
                }

                yield return new WaitForSeconds(WaitValue * (QuestionCount - i));
            }
        }
        
        {
            // The main channel is stopped only for a current session, but the aux pitch goes back
            // to 1.0 either way after the rising pops.
            if (CurrentSession == myIterator)
            {
                ChannelManager.ChannelManagerInstance.StopPlayingSound(ChannelManager.SoundChannels.MAIN_SOUNDS);
                yield return new WaitForSeconds(1.0f);
            }

            Channel myCh = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.AUX_SOUNDS);
            myCh.audio.pitch = 1.0f;
        }

        // Each case waits for its narration, enables every answer renderer while playing a first
        // highlight, then plays a second highlight. The cases differ only in timing and clip
        // names.
        switch (myBasicType)
        {
            case BasicType.ZEROS:
            {
                if (CurrentSession == myIterator)
                {
                    ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)ChannelManager.GameSounds.basicszeros);
                    yield return new WaitForSeconds(5.0f);
                
                    for (int j = 0; (j < QuestionCount); j++)
                    {
                        // Skips slots whose question was never spawned or has been destroyed,
                        // since Unity compares destroyed objects equal to null.
                        if (Questions[j] != null)
                        {
                            Questions[j].animation.Play("BasicsQuestionLeftNumberHighlight");

                            Answers[j].renderer.enabled = true;
                        }
                    }
                    yield return new WaitForSeconds(2.0f);
                }

                if (CurrentSession == myIterator)
                {
                    for (int j = 0; (j < QuestionCount); j++)
                    {
                        if (Questions[j] != null)
                        {
                            Questions[j].animation.Play("BasicsQuestionAnswerHighlight");
                        }
                    }
                    yield return new WaitForSeconds(1.0f);
                }

                MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToHigh");

                break;
            }
            case BasicType.ONES:
            {

                if (CurrentSession == myIterator)
                {
                    ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)ChannelManager.GameSounds.basicsones);
                    yield return new WaitForSeconds(3.0f);
                
                    for (int j = 0; (j < QuestionCount); j++)
                    {
                        if (Questions[j] != null)
                        {
                            Questions[j].animation.Play("BasicsQuestionRightNumberHighlight");

                            Answers[j].renderer.enabled = true;
                        }
                    }
                    yield return new WaitForSeconds(1.5f);
                }

                if (CurrentSession == myIterator)
                {
                    for (int j = 0; (j < QuestionCount); j++)
                    {
                        if (Questions[j] != null)
                        {
                            Questions[j].animation.Play("BasicsQuestionAnswerHighlight");
                        }
                    }
                    yield return new WaitForSeconds(1.0f);
                }

                MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToHigh");

                break;
            }

            case BasicType.TWOS:
            {
                if (CurrentSession == myIterator)
                {
                    ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)ChannelManager.GameSounds.basicstwos);
                    yield return new WaitForSeconds(1.0f);
                
                    for (int j = 0; (j < QuestionCount); j++)
                    {
                        if (Questions[j] != null)
                        {
                            Questions[j].animation.Play("BasicsQuestionBringAnswerIn");
                            
                            Answers[j].renderer.enabled = true;
                        }
                    }
                    yield return new WaitForSeconds(2.0f);
                }

                if (CurrentSession == myIterator)
                {
                    for (int j = 0; (j < QuestionCount); j++)
                    {
                        if (Questions[j] != null)
                        {
                            // The clip speed is set before playing so that it matches
                            // TwosAnimChangeSpeed, which BasicsQuestion also uses for its colour
                            // changes.
                            Questions[j].animation["BasicsQuestionTwosSpecialHighlight"].speed = TwosAnimChangeSpeed;
                            Questions[j].animation.Play("BasicsQuestionTwosSpecialHighlight");
                            Answers[j].renderer.enabled = true;
                        }
                    }
                    yield return new WaitForSeconds(2.0f);
                }

                MusicController.MusicControllerInstance.gameObject.animation.Play("MusicFadeToHigh");

                break;
            }
        }

        // The lesson ends only for a still-current session. Quit clicks are disabled, the icon
        // flies off and, two seconds later, the matching end screen is requested.
        if (CurrentSession == myIterator)
        {
            ReviewSession.ReviewSessionInstance.AllowQuitClick = false;

            ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");

            yield return new WaitForSeconds(2.0f);


            switch (myBasicType)
            {
                case BasicType.ZEROS:
                {
                    // Zeros waits one second longer than the other cards before its end screen.
                    yield return new WaitForSeconds(1.0f);
                    GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.End_Basics_0s);
                    break;
                }
                case BasicType.ONES:
                {
                    GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.End_Basics_1s);
                    break;
                }
                case BasicType.TWOS:
                {
                    // Twos always bumps the session before its end screen, cancelling the guarded
                    // steps of any coroutine still running with the old number.
                    print("ITERATE BASICS SESSION TO: " + BasicsInstance.CurrentSession + "  " + Time.time);
                    BasicsInstance.CurrentSession++;
                    GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.End_Basics_2s);

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Lifts the holder to CardPicHeight at z = -1, swaps in the given texture and mesh, then fades
    /// the picture in.
    /// </summary>
    void BringInCardPic(Mesh myMesh, Texture2D mytexture)
    {
        CardPicHolder.transform.localPosition = new Vector3( 0, CardPicHeight, -1 );
        CardPic.gameObject.renderer.material.SetTexture( "_MainTex", mytexture );
        CardPic.gameObject.GetComponent<MeshFilter>().mesh = myMesh;
        CardPic.animation.Play( "CardPicFadeIn" );
    }

    /// <summary>
    /// Scales down every question that still exists and fades the card out. The question objects
    /// are not destroyed here.
    /// </summary>
    public void QuestionsLeave()
    {
        for (int i = 0; (i < QuestionCount); i++)
        {
            if (Questions[i] != null)
            {
                Questions[i].animation.Play("BasicsQuestionScaleDown");
            }
        }

        CardPic.animation.Play( "CardPicFadeOut" );
    }

    /// <summary>
    /// Requires the Chalkboard field to be set, as it is after a WHATISMULT run.
    /// </summary>
    public void ChalkboardScaleOut()
    {
        Chalkboard.animation.Play("ChalkboardScaleOut");
    }
}
