using UnityEngine;

/// <summary>
/// Plays the question clips in turn: the no-answer clip first, the answer clip next, then the
/// no-answer clip again until CorrectAnswer is set. Each clip starts only after the previous one
/// stops.
/// </summary>
public class LessonAudioTest : MonoBehaviour {

	public AudioClip x3x3Base;
	public AudioClip x3x3NoAnswer;
	public AudioClip x3x3Answer;
	
	public FullKeyboard KeyboardScript;
	
	private int myCounter;
	
	public GameObject Confetti1;
	public GameObject Confetti2;
	
	public bool CorrectAnswer;
	
	private bool ReadyForEnding;

	void Awake () {
		// Special case, where we only want this one sound not the normal routine
		audio.Play();
	}
	
	void Update () {
		if(!audio.isPlaying && !ReadyForEnding) {
			// Counter 0 and every pass from 2 on without a correct answer give the no-answer clip;
			// counter 1 gives the answer clip once.
			if(myCounter == 0 || (myCounter >= 2 && !CorrectAnswer)) {
				audio.clip = x3x3NoAnswer;
				
				// Turn Keyboard back On
				if(!KeyboardScript.IsActive && myCounter > 0) {
					KeyboardScript.InitializeKeyboard(true);
				}
			}
			else if (myCounter == 1 || (CorrectAnswer && !ReadyForEnding)) {
				audio.clip = x3x3Answer;
				
				// Plays animations at the answer fill slot
				KeyboardScript.TypeText.animation.Play("TypeTextBounce");
				
				
				// End loop if correct answer
				if(CorrectAnswer) {
					Confetti1.particleEmitter.emit = true;
					Confetti2.particleEmitter.emit = true;
					// Set so the answer branch runs only once after a correct answer.
					ReadyForEnding = true;
				}
			}
			
			audio.Play();
			myCounter++;
		}
	}
	
	void ResetQuestion() {
		myCounter = 0;
		CorrectAnswer = false;
		ReadyForEnding = false;
	}
}
