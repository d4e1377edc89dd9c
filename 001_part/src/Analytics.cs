/// <summary>
/// The names of the analytics events that the game sends through EasyAnalytics, and the time
/// stamp that goes with each one.
/// </summary>
public class Analytics
{
	public static Analytics Instance = new Analytics();
	
	public enum EventCategories
	{
		MAIN_MENU,
		LESSON,
		QUESTION,
		REVIEW,
		QUIZ,
		EXTRAS,
		PROGRAM,
		SHOW_AD
	};
	
	public enum EventActions
	{
		SHOW_STATISTICS,
		SWITCH_USER,
		EDIT_USER,
		DELETE_USER,
		CLEAR_QUIZ_TIMES,
		QUESTION_COMPLETE,
		QUESTION_COMPLETE_I_KNOW_IT,
		LESSON_COMPLETE,
		REVIEW_COMPLETE,
		REVIEW_FAILED,
		TRY_QUIZ,
		RETRY_QUIZ,
		QUIZ_COMPLETE,
		WON_MEDAL,
		PROGRAM_COMPLETE,
		SHOW_PRINCIPLES,
		SHOW_BASICS,
		SHOW_CREDITS,
		RATE_APP_BUTTON,
		TELL_TEACHER,
		GIVE_GIFT,
		FULL_VERSION
	};
	
	public enum EventLabels
	{
		STANDARD_ENTRY,
		QUIZTIME
	};
	
	/// <summary>
	/// Seconds since 1 January 1970 (UTC), sent as the event's value.
	/// </summary>
	public long LogTimeStamp()
	{
		return System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}
}
