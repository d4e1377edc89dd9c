/*
 * Sequences a question's spoken parts: each frame, once the main sound channel is silent during a
 * started session, Update picks the next question part from the current one and hands it to the
 * jingle player. Other code steers it through CorrectAnswer, ReadyForEnding, WrongAnswerToQuestion
 * and the static instance set in Awake, and ResetQuestion clears the per-question state before the
 * next question. Wrong answers and idle time lead to a loop back that replays the question from
 * Base, or from Answer in fast-lesson modes. The ending either returns to lesson select through
 * RemoveScreenElements or opens the end-question screen.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class LessonQuestion : MonoBehaviour
{
	/// <summary>
	/// Seconds of idle time in the answer loop, counted only while GetUserResponse returns -1,
	/// before the question loops back.
	/// </summary>
	const float TOOLONGTIME = 60.0f;
	
    public GameObject Confetti1;
    public GameObject Confetti2;
    public GameObject Channel3;

    public float AnswerSize = 2.0f;
    public float AnswerYPos = 0.0f;

    [System.NonSerialized]
    public bool CorrectAnswer = false;
	[System.NonSerialized]
	public bool IncorrectAnswer = false;
    [System.NonSerialized]
    public bool SessionStarted = false;
    [System.NonSerialized]
    public bool ReadyForEnding = false;
	[System.NonSerialized]
	public int myCounter = 0;
	
	private bool PlayedCheering;
	
	private bool m_firstnoanswer;
	private bool m_firstanswercorrect;
	private int m_wronganswercount;
	/// <summary>
	/// Time stamp when the answer loop began or the last wrong answer was recorded; the idle check
	/// measures from here.
	/// </summary>
	private float m_noanswertime;

    /// <summary>
    /// Set in Awake, so the last instance to wake is the one other code reaches.
    /// </summary>
    public static LessonQuestion LessonQuestionInstance;
    
    private Channel Ch;

    void Awake()
    {
        LessonQuestionInstance = this;
    }

    void Update()
    {
        // Waiting for silence lets each part play to its end before the next is chosen; nothing
        // advances until SessionStarted is set.
        if (!ChannelManager.ChannelManagerInstance.IsSoundPlaying(ChannelManager.SoundChannels.MAIN_SOUNDS) && SessionStarted)
        {
            // None means no new part is started this frame.
            JingleData.QuestionParts nextPart = JingleData.QuestionParts.None;
            switch (JingleData.JingleDataInstance.CurrentQPart)
            {
                case JingleData.QuestionParts.Base:
				{
					// The I-know-it path skips NoAnswer and Answer, so the counters that Answer
					// would reset are reset here.
					if(GameControl.GameControlInstance.IKnowItArrowClicked)
					{
						m_wronganswercount = 0;
						m_noanswertime = Time.time;
                        nextPart = JingleData.QuestionParts.SkipNoAnswerLoop;
					}
					else
					{
                        nextPart = JingleData.QuestionParts.NoAnswer;
					}
				}
                break;
                case JingleData.QuestionParts.Answer:
				{
					m_wronganswercount = 0;
					m_noanswertime = Time.time;
                    // Entering the loop restarts the idle timer and marks the first pass for
                    // FirstNoAnswer.
                    nextPart = JingleData.QuestionParts.NoAnswerLoop;
					m_firstnoanswer = true;
				}
                break;
                case JingleData.QuestionParts.AnswerCorrect:
				case JingleData.QuestionParts.SkipAnswerCorrect:
                    // Until ReadyForEnding is set nextPart stays None, so this case is re-entered
                    // every frame while the channel is silent.
                    if (ReadyForEnding)
                    {
                        nextPart = JingleData.QuestionParts.Ending;
                        if (!PlayedCheering)
                        {
							// No cheer plays for the 4 by 3 question or on the I-know-it path, and
							// PlayedCheering stops a repeat.
							if(!(JingleData.JingleDataInstance.LeftNumber == 4 && JingleData.JingleDataInstance.RightNumber == 3))
							{
								if(!GameControl.GameControlInstance.IKnowItArrowClicked)
								{
									PlayRandomCheer();
									PlayedCheering = true;
								}
							}
                        }
                    }
					m_firstanswercorrect = true;
                break;
                case JingleData.QuestionParts.NoAnswer:
                    nextPart = JingleData.QuestionParts.Answer;
                break;
                case JingleData.QuestionParts.NoAnswerLoop:
				case JingleData.QuestionParts.SkipNoAnswerLoop:
				{
					print ("POINT OF NOANSWERLOOP/SKIPNOANSWERLOOP, CORRECT:" + CorrectAnswer);
                    if (CorrectAnswer)
                    {
						if(GameControl.GameControlInstance.IKnowItArrowClicked)
						{
	                        nextPart = JingleData.QuestionParts.SkipAnswerCorrect;
                            EasyAnalytics.Instance.sendEventWith(
								Analytics.EventCategories.QUESTION.ToString(), 
								Analytics.EventActions.QUESTION_COMPLETE_I_KNOW_IT.ToString(), 
								JingleData.JingleDataInstance.CurrentQuestion.ToString() + " (" + Globals.GetCurrentUserNameLegacy() + ")", 
								Analytics.Instance.LogTimeStamp());
						}
						else
						{
	                        nextPart = JingleData.QuestionParts.AnswerCorrect;
                            EasyAnalytics.Instance.sendEventWith(
								Analytics.EventCategories.QUESTION.ToString(), 
								Analytics.EventActions.QUESTION_COMPLETE.ToString(),
								JingleData.JingleDataInstance.CurrentQuestion.ToString() + " (" + Globals.GetCurrentUserNameLegacy() + ")", 
								Analytics.Instance.LogTimeStamp());
						}
                    }
                    else
                    {
                        // Example: with m_noanswertime at 10 and Time.time at 71, 61 seconds have
                        // passed, so with no response the question loops back; three wrong answers
                        // do the same at once.
                        if (m_wronganswercount >= 3 || (Time.time - m_noanswertime > TOOLONGTIME && GameControl.GameControlInstance.GetUserResponse() == -1))
                        {
                            GameControl.GameControlInstance.DidLoopback = true;
                            m_firstnoanswer = true;
                            m_wronganswercount = 0;
							
							GameControl.GameControlInstance.IKnowItArrowClicked = false;
							FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
							LargeNumbers.LargeNumbersInstance.FadeOutQuestionFast();
							
                            ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 291);
							
							if(GameControl.GameControlInstance.ForceFastLesson || Globals.DebugFastLesson)
							{
                            	nextPart = JingleData.QuestionParts.Answer;
							}
							else
							{
                            	nextPart = JingleData.QuestionParts.Base;
							}
                        }
                        else
                        {
							if(GameControl.GameControlInstance.IKnowItArrowClicked)
							{
                            	nextPart = JingleData.QuestionParts.SkipNoAnswerLoop;
							}
							else
							{
                            	nextPart = JingleData.QuestionParts.NoAnswerLoop;
							}
							// Any later pass through the loop reports FirstNoAnswer as false.
							m_firstnoanswer = false;
                        }
                    }
				}
 
                break;
                case JingleData.QuestionParts.Ending:
                    // Ending requeues itself each time it finishes; m_firstanswercorrect makes the
                    // screen change happen once, and the question-box path stops requeuing so the
                    // coroutine can clear the screen.
                    bool m_waitingloop = true;
					if(m_firstanswercorrect)
					{
						m_firstanswercorrect = false;
						
						if(GameControl.GameControlInstance.FromQuestionBox)
						{
							m_waitingloop = false;
							StartCoroutine(RemoveScreenElements());
						}
						else
						{
							GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.EndQuestion);
						}
					}
					if(m_waitingloop)
					{
                    	nextPart = JingleData.QuestionParts.Ending;
					}
                break;
            }

            // Start sound if we have one
            if (nextPart != JingleData.QuestionParts.None)
            {
                JingleData.JingleDataInstance.StartJingleQuestion(nextPart);
            }
        }
    }
    
    public void PlayRandomCheer()
    {
        // A result of 0 plays cheer 279 and any other value plays 280.
        int rand = CommonUtils.GetUnityRandomNumberRange(0, 1);
        
        if(rand == 0)
        {
            ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 279);
        }
        else
        {
            ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 280);
        }
    }
	
	/// <summary>
	/// Polls every tenth of a second until the main sound ends, then clears the screen, fades the
	/// music in, waits one second and resets the graphics before showing lesson select.
	/// </summary>
	public IEnumerator RemoveScreenElements()
	{
        // Wait until the main sound has finished playing
        while(ChannelManager.ChannelManagerInstance.IsSoundPlaying(ChannelManager.SoundChannels.MAIN_SOUNDS))
        {
            yield return new WaitForSeconds(.1f);    
        }
		
		JingleData.JingleDataInstance.ClearScreen();
		
		MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		
		yield return new WaitForSeconds(1.0f);
		
		JingleData.JingleDataInstance.ResetLessonGraphics();
		
		GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.LessonSelect);
	}
	
	public void WrongAnswerToQuestion()
	{
		// Each call counts toward the three-wrong loop back and restarts the idle timer.
		m_wronganswercount++;
		m_noanswertime = Time.time;
	}
	
	/// <summary>
	/// True on the first answer-loop pass after Answer or a loop back, false on later passes.
	/// </summary>
	public bool FirstNoAnswer
	{
		get {return m_firstnoanswer;}
	}
	
	public void ResetQuestion()
	{
        // Restores the answer holder to its stored original scale.
        LargeNumbers.LargeNumbersInstance.AnswerHolder.transform.localScale = LargeNumbers.LargeNumbersInstance.AnswerHolderOrigSize;
        myCounter = 0;
        CorrectAnswer = false;
        ReadyForEnding = false;
        PlayedCheering = false;
        // Clearing SessionStarted halts Update until a new session sets it again.
        SessionStarted = false;
        JingleData.JingleDataInstance.Info_4x3EndingPlayed = false;
        JingleData.JingleDataInstance.Counter4x3Ending = 0;
        JingleData.JingleDataInstance.CardPic.renderer.enabled = false;
        ReviewSession.ReviewSessionInstance.ReviewComplete = false;

        // failsafe to bring up the volume just to be safe
        Channel CurrentChannel = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
        // Puts the main channel back to full volume in case an earlier step left it lowered.
        CurrentChannel.audio.volume = 1.0f;
    }
}
