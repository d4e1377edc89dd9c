/*
 * Draws a debug-only control panel on the start screens with Unity's immediate-mode GUI, letting a
 * tester step the saved lesson and question, flip global debug flags and clear stored data. Each
 * OnGUI call rebuilds the whole panel from the static Globals state, and every widget reads and
 * writes those fields directly. Rows are stacked by a lineCount counter. Button handlers only set
 * local flags, and saving happens once, after both stepper rows are drawn. FPSObject must be
 * assigned before the FPS toggle is changed, because it is dereferenced then.
 */
using UnityEngine;

public class DebugScreen : MonoBehaviour {

	/// <summary>
	/// Object switched on and off, with its children, by the FPS display toggle.
	/// </summary>
	public GameObject FPSObject;

	/// <summary>
	/// Height of every row and widget. Together with GAP this gives a row pitch of 55 pixels, so
	/// row n sits at y = 20 + 55n.
	/// </summary>
	static float BHEIGHT=40f;
	static float GAP=15f;
	
	
	void Start () {
		
	}
	
	void OnGUI()
	{
		// Nothing is drawn unless the build type is DEBUG, whatever Globals.DebugScreenActive
		// holds.
		if( Build.BUILDTYPE != Build.BuildType.DEBUG){
			return;
		}
		if (Globals.DebugScreenActive){
			
			
			if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Start_Users || 
			   GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Start_NoUsers){
				
				// Layout origin. Stepper buttons sit in columns 1 and 2 at x = 10 + 115k, that is
				// 125 and 240, and are raised 10 pixels above their label row.
				float yPos=20f;
				float xB1 = 210f;
				
				int lineCount = 0;
				float buttonWidth = 100f;
				float xPos=10f;
				// Both flags are reset on every OnGUI call, so a save runs only in the GUI event
				// where a stepper button returned true.
				bool changed = false;
				bool changedOwn = false;
				
				
				GUI.Label(new Rect(xPos, yPos+lineCount*(BHEIGHT+GAP), buttonWidth, BHEIGHT), "Lesson: " + (Globals.SAVEDPROGRESS.CurrentLesson+1).ToString() );
				if ( GUI.Button (new Rect (xPos + (buttonWidth + GAP) * 1, 
				                          yPos + lineCount * (BHEIGHT + GAP) - 10, 
				                          buttonWidth, 
				                          BHEIGHT), 
				                "-")) {
					
					// Stepping down stops at lesson 0. It rewinds the question to 0, mirrors both
					// values into the Present fields and copies the lesson into OwnLesson, so both
					// saves below run.
					if (Globals.SAVEDPROGRESS.CurrentLesson > 0){
						Globals.SAVEDPROGRESS.CurrentLesson--;
						Globals.SAVEDPROGRESS.PresentLesson = Globals.SAVEDPROGRESS.CurrentLesson;
						Globals.SAVEDPROGRESS.CurrentLessonQuestion = 0;
						Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
						Globals.SAVEDSTATE.OwnLesson = Globals.SAVEDPROGRESS.CurrentLesson;
						changed = true;
						changedOwn = true;
					}
				}
				
				if ( GUI.Button (new Rect (xPos + (buttonWidth + GAP) * 2, 
				                          yPos + lineCount * (BHEIGHT + GAP) - 10, 
				                          buttonWidth, 
				                          BHEIGHT), 
				                "+")) {
					// The lesson goes up to 9 at most. On reaching 9, OwnLesson becomes 100
					// instead of the index: from lesson 8, pressing + gives CurrentLesson 9 and
					// OwnLesson 100, while going from 7 to 8 gives OwnLesson 8.
					if (Globals.SAVEDPROGRESS.CurrentLesson < 9){
						Globals.SAVEDPROGRESS.CurrentLesson++;
						Globals.SAVEDPROGRESS.PresentLesson = Globals.SAVEDPROGRESS.CurrentLesson;
						Globals.SAVEDPROGRESS.CurrentLessonQuestion = 0;
						Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
						if(Globals.SAVEDPROGRESS.CurrentLesson >= 9){
							Globals.SAVEDSTATE.OwnLesson = 100;
						}
						else{
							Globals.SAVEDSTATE.OwnLesson = Globals.SAVEDPROGRESS.CurrentLesson;
						}
						changed = true;
						changedOwn = true;
					}
				}
				lineCount++;
				
				// Displayed numbers are one-based, while the stored indices start at 0.
				GUI.Label(new Rect(xPos, yPos+lineCount*(BHEIGHT+GAP), buttonWidth, BHEIGHT), "Question: " + (Globals.SAVEDPROGRESS.CurrentLessonQuestion+1).ToString() );
				if ( GUI.Button (new Rect (xPos + (buttonWidth + GAP) * 1, 
				                          yPos + lineCount * (BHEIGHT + GAP) - 10, 
				                          buttonWidth, 
				                          BHEIGHT), 
				                "-")) {
					
					// Changing only the question leaves OwnLesson untouched, so only
					// SaveProgressAbsolute runs.
					if (Globals.SAVEDPROGRESS.CurrentLessonQuestion > 0){
						Globals.SAVEDPROGRESS.CurrentLessonQuestion--;
						Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
						changed = true;
					}
				}
				
				if ( GUI.Button (new Rect (xPos + (buttonWidth + GAP) * 2, 
				                          yPos + lineCount * (BHEIGHT + GAP) - 10, 
				                          buttonWidth, 
				                          BHEIGHT), 
				                "+")) {
					
					// The upper bound is the lesson's total question count plus one. With 8
					// questions, the index can reach 9 and shows as Question: 10.
					if (Globals.SAVEDPROGRESS.CurrentLessonQuestion < JingleData.GetTotalQuestions(Globals.SAVEDPROGRESS.CurrentLesson) + 1 ) {
						Globals.SAVEDPROGRESS.CurrentLessonQuestion++;
						Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
						changed = true;
					}
					
				}
				lineCount++;
				
				
				// Save 
				if(changed){
					Globals.SaveProgressAbsolute();
				}
				if (changedOwn){
					Globals.SaveOwnLesson();
				}
				
				
				
				
				// Each toggle's result is assigned back on every call, so the Globals flag always
				// matches the checkbox.
				Globals.DebugFastLesson = GUI.Toggle (new Rect (xPos, 
				                                               yPos + lineCount * (BHEIGHT + GAP), 
				                                               xB1, 
				                                               BHEIGHT), 
				                                     Globals.DebugFastLesson, 
				                                     "Fast Lesson");
				lineCount++;
				
				Globals.DebugFastReview = GUI.Toggle (new Rect (xPos, 
				                                               yPos + lineCount * (BHEIGHT + GAP), 
				                                               xB1, 
				                                               BHEIGHT), 
				                                     Globals.DebugFastReview, 
				                                     "Fast Review");
				lineCount++;
				
				// The previous value is kept so that ChangeEnableAll runs only on the pass where
				// the checkbox flips, not on every repaint.
				bool oldBool = Globals.DebugEnableAll;
				Globals.DebugEnableAll = GUI.Toggle (new Rect (xPos, 
				                                               yPos + lineCount * (BHEIGHT + GAP), 
				                                               xB1, 
				                                               BHEIGHT), 
				                                     Globals.DebugEnableAll, 
				                                     "Enable All");
				if(oldBool != Globals.DebugEnableAll){
					JingleData.JingleDataInstance.ChangeEnableAll();
				}
				lineCount++;
				
				
				// Same change detection as above, so FPSObject is activated or deactivated only
				// when the flag actually flips.
				oldBool = Globals.DebugFPS;
				Globals.DebugFPS = GUI.Toggle (new Rect (xPos, 
				                                         yPos + lineCount * (BHEIGHT + GAP), 
				                                               xB1, 
				                                               BHEIGHT), 
				                                     Globals.DebugFPS, 
				                                     "FPS display");
				
				if(oldBool != Globals.DebugFPS){
					FPSObject.SetActiveRecursively(Globals.DebugFPS);
				}
				lineCount++;
				
				Globals.DebugAutoPay = GUI.Toggle (new Rect(xPos, 
				                                           yPos + lineCount*(BHEIGHT+GAP), 
				                                           xB1, 
				                                           BHEIGHT), 
				                                   Globals.DebugAutoPay,
				                                   "Auto Pay");
				lineCount++;
				
				if (GUI.Button (new Rect (xPos, 
				                          yPos + lineCount * (BHEIGHT + GAP), 
				                          xB1, 
				                          BHEIGHT), 
				                "Clear Best Quiz Time")) {
					Globals.SaveBestQuizTime(5000, 0);
				}
				lineCount++;
				
				if (GUI.Button (new Rect (xPos, 
				                          yPos + lineCount * (BHEIGHT + GAP), 
				                          xB1, 
				                          BHEIGHT), 
				                "Clear Users")) {
					// Each clear button hands its work to another component: users to GameControl,
					// lessons to JingleData and title revisits to Globals.
					GameControl.GameControlInstance.NoUsers();
				}
				lineCount++;

				if (GUI.Button (new Rect (xPos, 
				                          yPos + lineCount * (BHEIGHT + GAP), 
				                          xB1, 
				                          BHEIGHT), 
				                "Clear Lessons")) {
					JingleData.JingleDataInstance.ClearLessons();
				}
				lineCount++;

				if (GUI.Button (new Rect (xPos, 
				                          yPos + lineCount * (BHEIGHT + GAP), 
				                          xB1, 
				                          BHEIGHT), 
				                "Clear TitleRevisits")) {
					Globals.ClearTitleRevisits();
				}
				lineCount++;
				
				
			}
		}
		
	}
}
