/*
 * Holds the inspector-assigned audio clips and sends playback requests to four Channel components,
 * one per SoundChannels value. Awake publishes the component as a static instance and copies the
 * clip fields into an array whose indices are the GameSounds values. Callers name a sound by its
 * int GameSounds value and a channel by SoundChannels. GetChannel resolves the channel to a
 * Channel component, and the public methods forward to it. Playing a sound takes four calls in
 * order: stop the channel, start a list, add clips by index, then play the list with a pitch.
 */
using UnityEngine;

public class ChannelManager : MonoBehaviour 
{
	
	/// <summary>
	/// Each value doubles as an index into m_allclips, so this enum and the array built in Awake
	/// must list sounds in exactly the same order. A sound added here needs its clip inserted at
	/// the matching position in that array, or every later index will point at the wrong clip.
	/// </summary>
	public enum GameSounds
	{
		/// <summary>
		/// Only the first member has an explicit value, and each later member is one more than the
		/// one before it. So button_toggle is 1 and wrong_answer is 2. Inserting a member anywhere
		/// shifts the number of every member after it.
		/// </summary>
		button_click= 0,			
		button_toggle,		
		wrong_answer,
		keyboard_click,
		keyboard_backspace,
		keyboard_enter,
		keyboard_appear,
		switcheroo,
		your_turn,
		lockicon_lock,	
		lockicon_unlock,	
		lockicon_purchaseunlock,	
		lessonselectinstructions,
		listfoldout,
		stopwatchtick,
		stopwatchrachet,
		stopwatchbuttonpress,
		stopwatchjump,
		starpop,
		trashcrumple,
		medalwinner,
		itsquiztime,
		basicswhatismult,
		basicswhymem,
		basicszeros,
		basicsones,
		basicstwos,
		landonpillow,
		chalkboardwink,
		chalkboarddoublecross,
		chalkboardwipe,
		chalkboard6tap,
		chalkboardsinglewrite,
		/// <summary>
		/// Most multiplication pairs take four consecutive values in Answer, Base, Ending, NoAnswer
		/// order, but not all: 3x4 has an extra EndingLong (five values), 4x3 has only Base and
		/// Info_4x3Ending (two), and 7x7 adds AnswerShort. The 10s and 11s groups also sit between
		/// 3x11 and 3x12. So a pair's value cannot be computed with a fixed stride from another
		/// pair and must be named directly.
		/// </summary>
		Jingle_3x3Answer,
		Jingle_3x3Base,
		Jingle_3x3Ending,
		Jingle_3x3NoAnswer,
		Jingle_3x4Answer,
		Jingle_3x4Base,
		Jingle_3x4Ending,
		Jingle_3x4EndingLong,
		Jingle_3x4NoAnswer,
		Jingle_3x5Answer,
		Jingle_3x5Base,
		Jingle_3x5Ending,
		Jingle_3x5NoAnswer,
		Jingle_3x6Answer,
		Jingle_3x6Base,
		Jingle_3x6Ending,
		Jingle_3x6NoAnswer,
		Jingle_3x7Answer,
		Jingle_3x7Base,
		Jingle_3x7Ending,
		Jingle_3x7NoAnswer,
		Jingle_3x8Answer,
		Jingle_3x8Base,
		Jingle_3x8Ending,
		Jingle_3x8NoAnswer,
		Jingle_3x9Answer,
		Jingle_3x9Base,
		Jingle_3x9Ending,
		Jingle_3x9NoAnswer,
		Jingle_3x10Answer,
		Jingle_3x10Base,
		Jingle_3x10Ending,
		Jingle_3x10NoAnswer,
		Jingle_3x11Answer,
		Jingle_3x11Base,
		Jingle_3x11Ending,
		Jingle_3x11NoAnswer,
		Jingle_10sAnswer,
		Jingle_10sBase,
		Jingle_10sEnding,
		Jingle_10sNoAnswer,
		Jingle_11sAnswer,
		Jingle_11sBase,
		Jingle_11sEnding,
		Jingle_11sNoAnswer,
		Jingle_3x12Answer,
		Jingle_3x12Base,
		Jingle_3x12Ending,
		Jingle_3x12NoAnswer,
		Jingle_4x3Base,
		Info_4x3Ending,
		Jingle_4x4Answer,
		Jingle_4x4Base,
		Jingle_4x4Ending,
		Jingle_4x4NoAnswer,
		Jingle_4x5Answer,
		Jingle_4x5Base,
		Jingle_4x5Ending,
		Jingle_4x5NoAnswer,
		Jingle_4x6Answer,
		Jingle_4x6Base,
		Jingle_4x6Ending,
		Jingle_4x6NoAnswer,
		Jingle_4x7Answer,
		Jingle_4x7Base,
		Jingle_4x7Ending,
		Jingle_4x7NoAnswer,
		Jingle_4x8Answer,
		Jingle_4x8Base,
		Jingle_4x8Ending,
		Jingle_4x8NoAnswer,
		Jingle_4x9Answer,
		Jingle_4x9Base,
		Jingle_4x9Ending,
		Jingle_4x9NoAnswer,
		Jingle_4x10Answer,
		Jingle_4x10Base,
		Jingle_4x10Ending,
		Jingle_4x10NoAnswer,
		Jingle_4x11Answer,
		Jingle_4x11Base,
		Jingle_4x11Ending,
		Jingle_4x11NoAnswer,
		Jingle_4x12Answer,
		Jingle_4x12Base,
		Jingle_4x12Ending,
		Jingle_4x12NoAnswer,
		Jingle_5x5Answer,
		Jingle_5x5Base,
		Jingle_5x5Ending,
		Jingle_5x5NoAnswer,
		Jingle_5x6Answer,
		Jingle_5x6Base,
		Jingle_5x6Ending,
		Jingle_5x6NoAnswer,
		Jingle_5x7Answer,
		Jingle_5x7Base,
		Jingle_5x7Ending,
		Jingle_5x7NoAnswer,
		Jingle_5x8Answer,
		Jingle_5x8Base,
		Jingle_5x8Ending,
		Jingle_5x8NoAnswer,
		Jingle_5x9Answer,
		Jingle_5x9Base,
		Jingle_5x9Ending,
		Jingle_5x9NoAnswer,
		Jingle_5x10Answer,
		Jingle_5x10Base,
		Jingle_5x10Ending,
		Jingle_5x10NoAnswer,
		Jingle_5x11Answer,
		Jingle_5x11Base,
		Jingle_5x11Ending,
		Jingle_5x11NoAnswer,
		Jingle_5x12Answer,
		Jingle_5x12Base,
		Jingle_5x12Ending,
		Jingle_5x12NoAnswer,
		Jingle_6x6Answer,
		Jingle_6x6Base,
		Jingle_6x6Ending,
		Jingle_6x6NoAnswer,
		Jingle_6x7Answer,
		Jingle_6x7Base,
		Jingle_6x7Ending,
		Jingle_6x7NoAnswer,
		Jingle_6x8Answer,
		Jingle_6x8Base,
		Jingle_6x8Ending,
		Jingle_6x8NoAnswer,
		Jingle_6x9Answer,
		Jingle_6x9Base,
		Jingle_6x9Ending,
		Jingle_6x9NoAnswer,
		Jingle_6x10Answer,
		Jingle_6x10Base,
		Jingle_6x10Ending,
		Jingle_6x10NoAnswer,
		Jingle_6x11Answer,
		Jingle_6x11Base,
		Jingle_6x11Ending,
		Jingle_6x11NoAnswer,
		Jingle_6x12Answer,
		Jingle_6x12Base,
		Jingle_6x12Ending,
		Jingle_6x12NoAnswer,
		Jingle_7x7Answer,
		Jingle_7x7Base,
		Jingle_7x7Ending,
		Jingle_7x7NoAnswer,
		Jingle_7x7AnswerShort,
		Jingle_7x8Answer,
		Jingle_7x8Base,
		Jingle_7x8Ending,
		Jingle_7x8NoAnswer,
		Jingle_7x9Answer,
		Jingle_7x9Base,
		Jingle_7x9Ending,
		Jingle_7x9NoAnswer,
		Jingle_7x10Answer,
		Jingle_7x10Base,
		Jingle_7x10Ending,
		Jingle_7x10NoAnswer,
		Jingle_7x11Answer,
		Jingle_7x11Base,
		Jingle_7x11Ending,
		Jingle_7x11NoAnswer,
		Jingle_7x12Answer,
		Jingle_7x12Base,
		Jingle_7x12Ending,
		Jingle_7x12NoAnswer,
		Jingle_8x8Answer,
		Jingle_8x8Base,
		Jingle_8x8Ending,
		Jingle_8x8NoAnswer,
		Jingle_8x9Answer,
		Jingle_8x9Base,
		Jingle_8x9Ending,
		Jingle_8x9NoAnswer,
		Jingle_8x10Answer,
		Jingle_8x10Base,
		Jingle_8x10Ending,
		Jingle_8x10NoAnswer,
		Jingle_8x11Answer,
		Jingle_8x11Base,
		Jingle_8x11Ending,
		Jingle_8x11NoAnswer,
		Jingle_8x12Answer,
		Jingle_8x12Base,
		Jingle_8x12Ending,
		Jingle_8x12NoAnswer,
		Jingle_9x9Answer,
		Jingle_9x9Base,
		Jingle_9x9Ending,
		Jingle_9x9NoAnswer,
		Jingle_9x10Answer,
		Jingle_9x10Base,
		Jingle_9x10Ending,
		Jingle_9x10NoAnswer,
		Jingle_9x11Answer,
		Jingle_9x11Base,
		Jingle_9x11Ending,
		Jingle_9x11NoAnswer,
		Jingle_9x12Answer,
		Jingle_9x12Base,
		Jingle_9x12Ending,
		Jingle_9x12NoAnswer,
		Jingle_10x10Answer,
		Jingle_10x10Base,
		Jingle_10x10Ending,
		Jingle_10x10NoAnswer,
		Jingle_10x11Answer,
		Jingle_10x11Base,
		Jingle_10x11Ending,
		Jingle_10x11NoAnswer,
		Jingle_10x12Answer,
		Jingle_10x12Base,
		Jingle_10x12Ending,
		Jingle_10x12NoAnswer,
		Jingle_11x11Answer,
		Jingle_11x11Base,
		Jingle_11x11Ending,
		Jingle_11x11NoAnswer,
		Jingle_11x12Answer,
		Jingle_11x12Base,
		Jingle_11x12Ending,
		Jingle_11x12NoAnswer,
		Jingle_12x12Answer,
		Jingle_12x12Base,
		Jingle_12x12Ending,
		Jingle_12x12NoAnswer,
		/// <summary>
		/// The fourteen correct_answer values are consecutive, from correct_answer through
		/// correct_answer14, and NUMCORRECTANSWERS matches that count. Adding an offset from 0 to
		/// 13 to correct_answer therefore stays inside this run, while 14 would reach kids_cheer.
		/// </summary>
		correct_answer,			
		correct_answer2,
		correct_answer3,
		correct_answer4,
		correct_answer5,
		correct_answer6,
		correct_answer7,
		correct_answer8,
		correct_answer9,
		correct_answer10,
		correct_answer11,
		correct_answer12,
		correct_answer13,
		correct_answer14,
		kids_cheer,
		kids_cheer2,
		kids_cheer3,
		review_bongo_base,
		/// <summary>
		/// The three click_clock values are consecutive, and NUMCLICKCLOCKS matches their count. So
		/// click_clock1 plus 0, 1 or 2 selects one of them.
		/// </summary>
		click_clock1,
		click_clock2,
		click_clock3,
		review_fail_1st,
		review_fail_2nd,
		review_fail_firstone,
		AlreadyKnowIt,
		sticky_tree_intro_tada,
		lets_try_that_again,
		readyforsomefun,
		reviewinstructions,
		YouAreHereIn,
		FinaleAudio,
		CrowdSad,
		TenCorrectInstructions,
		Hurray,
		Bells_Ring,
		/// <summary>
		/// NUMSOUNDS equals the number of real sounds before it, so it is the expected length of
		/// m_allclips. It is not a valid sound: passing it to AddSoundToList indexes one past the
		/// end of the array, which throws.
		/// </summary>
		NUMSOUNDS		
	};
	
	/// <summary>
	/// Each value picks one of the four Channel GameObjects in GetChannel, in declaration order
	/// MAIN=0, SECONDARY=1, EXTRA=2, AUX=3.
	/// </summary>
	public enum SoundChannels
	{
		MAIN_SOUNDS,
		SECONDARY_SOUNDS,
		EXTRA_SOUNDS,
		AUX_SOUNDS,
		/// <summary>
		/// NUMCHANNELS is 4, the count of real channels. NextChannel uses it as the wrap point.
		/// GetChannel has no object for it and returns null.
		/// </summary>
		NUMCHANNELS
	};
	
	// sounds that can be stitched together to form a number name
	public enum TensSounds
	{
		/// <summary>
		/// Starts at 0 and counts up, so NUMSOUNDS at the end equals 12, the count of the entries
		/// before it. Nothing in the methods below indexes by these values, so they are not tied to
		/// m_allclips.
		/// </summary>
		numberbasic_x_tone1front,
		numberbasic_x_tone2front,
		numberbasic_x_tone1middle,
		numberbasic_x_tone2middle,
		numberbasic_sox_tone1,	
		numberbasic_sox_tone2,	
		numberbasic_sox_tone3,	
		numberbasic_x0_tone1,	
		numberbasic_easyx_x_tone1,	
		numberbasic_easyx_x_tone2,
		numberbasic_easyx_x_tone3,
		numberbasic_xx_tone1,		
		NUMSOUNDS 					
	};
		
	
	/// <summary>
	/// Must equal the length of the consecutive correct_answer run in GameSounds. If a
	/// correct_answer clip is added or removed, both this constant and the enum run must change
	/// together.
	/// </summary>
	public const int NUMCORRECTANSWERS = 14;
	/// <summary>
	/// Must equal the length of the consecutive click_clock run in GameSounds.
	/// </summary>
	public const int NUMCLICKCLOCKS = 3;
	
	/// <summary>
	/// These public clip fields are filled in the Unity inspector. Their declaration order differs
	/// from GameSounds (the correct_answer clips come before keyboard_click here), and that does
	/// not matter: only the order of the array built in Awake sets which index plays which clip. A
	/// field left unassigned puts a null entry at its index.
	/// </summary>
	public AudioClip button_click;
	public AudioClip button_toggle;
	public AudioClip wrong_answer;
	public AudioClip lessonselectinstructions;
	public AudioClip listfoldout;
	public AudioClip stopwatchtick;
	public AudioClip stopwatchrachet;
	public AudioClip stopwatchbuttonpress;
	public AudioClip stopwatchjump;
	public AudioClip starpop;
	public AudioClip trashcrumple;	
	public AudioClip medalwinner;	
	public AudioClip itsquiztime;	
	public AudioClip basicswhatismult;	
	public AudioClip basicswhymem;	
	public AudioClip basicszeros;	
	public AudioClip basicsones;	
	public AudioClip basicstwos;	
	public AudioClip landonpillow;	
	public AudioClip chalkboardwink;	
	public AudioClip chalkboarddoublecross;	
	public AudioClip chalkboardwipe;	
	public AudioClip chalkboard6tap;	
	public AudioClip chalkboardsinglewrite;	
	public AudioClip correct_answer;					
	public AudioClip correct_answer2;
	public AudioClip correct_answer3;
	public AudioClip correct_answer4;
	public AudioClip correct_answer5;
	public AudioClip correct_answer6;
	public AudioClip correct_answer7;
	public AudioClip correct_answer8;
	public AudioClip correct_answer9;
	public AudioClip correct_answer10;
	public AudioClip correct_answer11;
	public AudioClip correct_answer12;
	public AudioClip correct_answer13;
	public AudioClip correct_answer14;
	public AudioClip keyboard_click;	
	public AudioClip keyboard_backspace;	
	public AudioClip keyboard_enter;	
	public AudioClip keyboard_appear;
	public AudioClip Jingle_3x3Answer;		
	public AudioClip Jingle_3x3Base;		
	public AudioClip Jingle_3x3Ending;		
	public AudioClip Jingle_3x3NoAnswer;		
	public AudioClip Jingle_3x4Answer;		
	public AudioClip Jingle_3x4Base;		
	public AudioClip Jingle_3x4Ending;		
	public AudioClip Jingle_3x4EndingLong;		
	public AudioClip Jingle_3x4NoAnswer;		
	public AudioClip Jingle_3x5Answer;		
	public AudioClip Jingle_3x5Base;		
	public AudioClip Jingle_3x5Ending;		
	public AudioClip Jingle_3x5NoAnswer;		
	public AudioClip Jingle_3x6Answer;		
	public AudioClip Jingle_3x6Base;		
	public AudioClip Jingle_3x6Ending;		
	public AudioClip Jingle_3x6NoAnswer;		
	public AudioClip Jingle_3x7Answer;		
	public AudioClip Jingle_3x7Base;		
	public AudioClip Jingle_3x7Ending;		
	public AudioClip Jingle_3x7NoAnswer;		
	public AudioClip Jingle_3x8Answer;		
	public AudioClip Jingle_3x8Base;		
	public AudioClip Jingle_3x8Ending;		
	public AudioClip Jingle_3x8NoAnswer;		
	public AudioClip Jingle_3x9Answer;		
	public AudioClip Jingle_3x9Base;		
	public AudioClip Jingle_3x9Ending;		
	public AudioClip Jingle_3x9NoAnswer;		
	public AudioClip Jingle_3x10Answer;		
	public AudioClip Jingle_3x10Base;		
	public AudioClip Jingle_3x10Ending;		
	public AudioClip Jingle_3x10NoAnswer;		
	public AudioClip Jingle_3x11Answer;		
	public AudioClip Jingle_3x11Base;		
	public AudioClip Jingle_3x11Ending;		
	public AudioClip Jingle_3x11NoAnswer;		
	public AudioClip Jingle_10sAnswer;		
	public AudioClip Jingle_10sBase;		
	public AudioClip Jingle_10sEnding;		
	public AudioClip Jingle_10sNoAnswer;		
	public AudioClip Jingle_11sAnswer;		
	public AudioClip Jingle_11sBase;		
	public AudioClip Jingle_11sEnding;		
	public AudioClip Jingle_11sNoAnswer;		
	public AudioClip Jingle_3x12Answer;		
	public AudioClip Jingle_3x12Base;		
	public AudioClip Jingle_3x12Ending;		
	public AudioClip Jingle_3x12NoAnswer;		
	public AudioClip Jingle_4x3Base;		
	public AudioClip Info_4x3Ending;		
	public AudioClip Jingle_4x4Answer;		
	public AudioClip Jingle_4x4Base;		
	public AudioClip Jingle_4x4Ending;		
	public AudioClip Jingle_4x4NoAnswer;		
	public AudioClip Jingle_4x5Answer;		
	public AudioClip Jingle_4x5Base;		
	public AudioClip Jingle_4x5Ending;		
	public AudioClip Jingle_4x5NoAnswer;		
	public AudioClip Jingle_4x6Answer;		
	public AudioClip Jingle_4x6Base;		
	public AudioClip Jingle_4x6Ending;		
	public AudioClip Jingle_4x6NoAnswer;		
	public AudioClip Jingle_4x7Answer;		
	public AudioClip Jingle_4x7Base;		
	public AudioClip Jingle_4x7Ending;		
	public AudioClip Jingle_4x7NoAnswer;		
	public AudioClip Jingle_4x8Answer;		
	public AudioClip Jingle_4x8Base;		
	public AudioClip Jingle_4x8Ending;		
	public AudioClip Jingle_4x8NoAnswer;		
	public AudioClip Jingle_4x9Answer;		
	public AudioClip Jingle_4x9Base;		
	public AudioClip Jingle_4x9Ending;		
	public AudioClip Jingle_4x9NoAnswer;		
	public AudioClip Jingle_4x10Answer;		
	public AudioClip Jingle_4x10Base;		
	public AudioClip Jingle_4x10Ending;		
	public AudioClip Jingle_4x10NoAnswer;		
	public AudioClip Jingle_4x11Answer;		
	public AudioClip Jingle_4x11Base;		
	public AudioClip Jingle_4x11Ending;		
	public AudioClip Jingle_4x11NoAnswer;		
	public AudioClip Jingle_4x12Answer;		
	public AudioClip Jingle_4x12Base;		
	public AudioClip Jingle_4x12Ending;		
	public AudioClip Jingle_4x12NoAnswer;		
	public AudioClip Jingle_5x5Answer;		
	public AudioClip Jingle_5x5Base;		
	public AudioClip Jingle_5x5Ending;		
	public AudioClip Jingle_5x5NoAnswer;		
	public AudioClip Jingle_5x6Answer;		
	public AudioClip Jingle_5x6Base;		
	public AudioClip Jingle_5x6Ending;		
	public AudioClip Jingle_5x6NoAnswer;		
	public AudioClip Jingle_5x7Answer;		
	public AudioClip Jingle_5x7Base;		
	public AudioClip Jingle_5x7Ending;		
	public AudioClip Jingle_5x7NoAnswer;		
	public AudioClip Jingle_5x8Answer;		
	public AudioClip Jingle_5x8Base;		
	public AudioClip Jingle_5x8Ending;		
	public AudioClip Jingle_5x8NoAnswer;		
	public AudioClip Jingle_5x9Answer;		
	public AudioClip Jingle_5x9Base;		
	public AudioClip Jingle_5x9Ending;		
	public AudioClip Jingle_5x9NoAnswer;		
	public AudioClip Jingle_5x10Answer;		
	public AudioClip Jingle_5x10Base;		
	public AudioClip Jingle_5x10Ending;		
	public AudioClip Jingle_5x10NoAnswer;		
	public AudioClip Jingle_5x11Answer;		
	public AudioClip Jingle_5x11Base;		
	public AudioClip Jingle_5x11Ending;		
	public AudioClip Jingle_5x11NoAnswer;		
	public AudioClip Jingle_5x12Answer;		
	public AudioClip Jingle_5x12Base;		
	public AudioClip Jingle_5x12Ending;		
	public AudioClip Jingle_5x12NoAnswer;		
	public AudioClip Jingle_6x6Answer;		
	public AudioClip Jingle_6x6Base;		
	public AudioClip Jingle_6x6Ending;		
	public AudioClip Jingle_6x6NoAnswer;		
	public AudioClip Jingle_6x7Answer;		
	public AudioClip Jingle_6x7Base;		
	public AudioClip Jingle_6x7Ending;		
	public AudioClip Jingle_6x7NoAnswer;		
	public AudioClip Jingle_6x8Answer;		
	public AudioClip Jingle_6x8Base;		
	public AudioClip Jingle_6x8Ending;		
	public AudioClip Jingle_6x8NoAnswer;		
	public AudioClip Jingle_6x9Answer;		
	public AudioClip Jingle_6x9Base;		
	public AudioClip Jingle_6x9Ending;		
	public AudioClip Jingle_6x9NoAnswer;		
	public AudioClip Jingle_6x10Answer;		
	public AudioClip Jingle_6x10Base;		
	public AudioClip Jingle_6x10Ending;		
	public AudioClip Jingle_6x10NoAnswer;		
	public AudioClip Jingle_6x11Answer;		
	public AudioClip Jingle_6x11Base;		
	public AudioClip Jingle_6x11Ending;		
	public AudioClip Jingle_6x11NoAnswer;		
	public AudioClip Jingle_6x12Answer;		
	public AudioClip Jingle_6x12Base;		
	public AudioClip Jingle_6x12Ending;		
	public AudioClip Jingle_6x12NoAnswer;		
	public AudioClip Jingle_7x7Answer;		
	public AudioClip Jingle_7x7Base;		
	public AudioClip Jingle_7x7Ending;		
	public AudioClip Jingle_7x7NoAnswer;		
	public AudioClip Jingle_7x7AnswerShort;		
	public AudioClip Jingle_7x8Answer;		
	public AudioClip Jingle_7x8Base;		
	public AudioClip Jingle_7x8Ending;		
	public AudioClip Jingle_7x8NoAnswer;		
	public AudioClip Jingle_7x9Answer;		
	public AudioClip Jingle_7x9Base;		
	public AudioClip Jingle_7x9Ending;		
	public AudioClip Jingle_7x9NoAnswer;		
	public AudioClip Jingle_7x10Answer;		
	public AudioClip Jingle_7x10Base;		
	public AudioClip Jingle_7x10Ending;		
	public AudioClip Jingle_7x10NoAnswer;		
	public AudioClip Jingle_7x11Answer;		
	public AudioClip Jingle_7x11Base;		
	public AudioClip Jingle_7x11Ending;		
	public AudioClip Jingle_7x11NoAnswer;		
	public AudioClip Jingle_7x12Answer;		
	public AudioClip Jingle_7x12Base;		
	public AudioClip Jingle_7x12Ending;		
	public AudioClip Jingle_7x12NoAnswer;		
	public AudioClip Jingle_8x8Answer;		
	public AudioClip Jingle_8x8Base;		
	public AudioClip Jingle_8x8Ending;		
	public AudioClip Jingle_8x8NoAnswer;		
	public AudioClip Jingle_8x9Answer;		
	public AudioClip Jingle_8x9Base;		
	public AudioClip Jingle_8x9Ending;		
	public AudioClip Jingle_8x9NoAnswer;		
	public AudioClip Jingle_8x10Answer;		
	public AudioClip Jingle_8x10Base;		
	public AudioClip Jingle_8x10Ending;		
	public AudioClip Jingle_8x10NoAnswer;		
	public AudioClip Jingle_8x11Answer;		
	public AudioClip Jingle_8x11Base;		
	public AudioClip Jingle_8x11Ending;		
	public AudioClip Jingle_8x11NoAnswer;		
	public AudioClip Jingle_8x12Answer;		
	public AudioClip Jingle_8x12Base;		
	public AudioClip Jingle_8x12Ending;		
	public AudioClip Jingle_8x12NoAnswer;		
	public AudioClip Jingle_9x9Answer;		
	public AudioClip Jingle_9x9Base;		
	public AudioClip Jingle_9x9Ending;		
	public AudioClip Jingle_9x9NoAnswer;		
	public AudioClip Jingle_9x10Answer;		
	public AudioClip Jingle_9x10Base;		
	public AudioClip Jingle_9x10Ending;		
	public AudioClip Jingle_9x10NoAnswer;		
	public AudioClip Jingle_9x11Answer;		
	public AudioClip Jingle_9x11Base;		
	public AudioClip Jingle_9x11Ending;		
	public AudioClip Jingle_9x11NoAnswer;		
	public AudioClip Jingle_9x12Answer;		
	public AudioClip Jingle_9x12Base;		
	public AudioClip Jingle_9x12Ending;		
	public AudioClip Jingle_9x12NoAnswer;		
	public AudioClip Jingle_10x10Answer;		
	public AudioClip Jingle_10x10Base;		
	public AudioClip Jingle_10x10Ending;		
	public AudioClip Jingle_10x10NoAnswer;		
	public AudioClip Jingle_10x11Answer;		
	public AudioClip Jingle_10x11Base;		
	public AudioClip Jingle_10x11Ending;		
	public AudioClip Jingle_10x11NoAnswer;		
	public AudioClip Jingle_10x12Answer;		
	public AudioClip Jingle_10x12Base;		
	public AudioClip Jingle_10x12Ending;		
	public AudioClip Jingle_10x12NoAnswer;		
	public AudioClip Jingle_11x11Answer;		
	public AudioClip Jingle_11x11Base;		
	public AudioClip Jingle_11x11Ending;		
	public AudioClip Jingle_11x11NoAnswer;		
	public AudioClip Jingle_11x12Answer;		
	public AudioClip Jingle_11x12Base;		
	public AudioClip Jingle_11x12Ending;		
	public AudioClip Jingle_11x12NoAnswer;		
	public AudioClip Jingle_12x12Answer;		
	public AudioClip Jingle_12x12Base;		
	public AudioClip Jingle_12x12Ending;		
	public AudioClip Jingle_12x12NoAnswer;					
	public AudioClip kids_cheer;		
	public AudioClip kids_cheer2;		
	public AudioClip kids_cheer3;		
	public AudioClip switcheroo;		
	public AudioClip your_turn;		
	public AudioClip lockicon_lock;		
	public AudioClip lockicon_unlock;	
	public AudioClip lockicon_purchaseunlock;	
	public AudioClip review_bongo_base;
	public AudioClip click_clock1;	
	public AudioClip click_clock2;	
	public AudioClip click_clock3;	
	public AudioClip review_fail_1st;	
	public AudioClip review_fail_2nd;	
	public AudioClip review_fail_firstone;	
	public AudioClip AlreadyKnowIt;	
	public AudioClip sticky_tree_intro_tada;	
	public AudioClip lets_try_that_again;	
	public AudioClip readyforsomefun;	
	public AudioClip reviewinstructions;	
	public AudioClip YouAreHereIn;	
	public AudioClip FinaleAudio;	
	public AudioClip CrowdSad;	
	public AudioClip TenCorrectInstructions;	
	public AudioClip Hurray;
	public AudioClip Bells_Ring;


	/// <summary>
	/// Set in Awake to the most recently awoken ChannelManager. It stays null until then, so other
	/// scripts that read it during their own Awake may see null, depending on script order.
	/// </summary>
	public static ChannelManager ChannelManagerInstance;
	
	// collection of all sound clips, in the order of GameSounds
	private AudioClip[] m_allclips;
	
	/// <summary>
	/// GetChannel pulls a Channel component from each of these objects: 1 serves MAIN_SOUNDS, 2
	/// SECONDARY_SOUNDS, 3 EXTRA_SOUNDS and 4 AUX_SOUNDS. Each object needs a Channel component
	/// attached, or GetChannel returns null and the caller's next call on it throws.
	/// </summary>
	public GameObject Channel1Instance;	
	public GameObject Channel2Instance;	
	public GameObject Channel3Instance;	
	public GameObject Channel4Instance;	
		

	/// <summary>
	/// Runs once when Unity loads the component. It must run before any call to AddSoundToList,
	/// which indexes m_allclips, or those calls throw on the null array.
	/// </summary>
	void Awake() 
	{	
		// Assigned first, so the static instance exists even if building the array below fails.
		ChannelManagerInstance = this;

		// The array stores the clip references the fields hold at this moment. Assigning a
		// different clip to a field after Awake leaves the array unchanged. Entries follow
		// GameSounds order one for one, so m_allclips[(int)GameSounds.wrong_answer] is
		// m_allclips[2], the wrong_answer clip. The array length should equal NUMSOUNDS.
		m_allclips = new AudioClip[]  { 
			
			button_click,			// button_click,
			button_toggle,		// button_toggle,
			wrong_answer,					// wrong_answer,
			keyboard_click,			// keyboard_click,
			keyboard_backspace,			// keyboard_backspace,
			keyboard_enter,			// keyboard_enter,	
			keyboard_appear,			// keyboard_appear,	
			switcheroo,			// switcheroo,	
			your_turn,			// your_turn,	
			lockicon_lock,			// lockicon_lock,	
			lockicon_unlock,			// lockicon_unlock,	
			lockicon_purchaseunlock,			// lockicon_purchaseunlock,	
			lessonselectinstructions,			// lessonselectinstructions,	
			listfoldout,			// listfoldout,	
			stopwatchtick,			// stopwatchtick,	
			stopwatchrachet,			// stopwatchrachet,	
			stopwatchbuttonpress,			// stopwatchbuttonpress,	
			stopwatchjump,			// stopwatchjump,	
			starpop,			// starpop,	
			trashcrumple,			// trashcrumple,	
			medalwinner,			// medalwinner,	
			itsquiztime,			// itsquiztime,	
			basicswhatismult,			// basicswhatismult,	
			basicswhymem,			// basicswhymem,	
			basicszeros,			// basicszeros,	
			basicsones,			// basicsones,	
			basicstwos,			// basicstwos,	
			landonpillow,			// landonpillow,	
			chalkboardwink,			// chalkboardwink,	
			chalkboarddoublecross,			// chalkboarddoublecross,	
			chalkboardwipe,			// chalkboardwipe,	
			chalkboard6tap,			// chalkboard6tap,	
			chalkboardsinglewrite,			// chalkboardsinglewrite,	
			Jingle_3x3Answer,		// Jingle_3x3Answer,		
			Jingle_3x3Base,		// Jingle_3x3Base,		
			Jingle_3x3Ending,		// Jingle_3x3Ending,		
			Jingle_3x3NoAnswer,		// Jingle_3x3NoAnswer,		
			Jingle_3x4Answer,		// Jingle_3x4Answer,		
			Jingle_3x4Base,		// Jingle_3x4Base,		
			Jingle_3x4Ending,		// Jingle_3x4Ending,		
			Jingle_3x4EndingLong,		// Jingle_3x4EndingLong,		
			Jingle_3x4NoAnswer,		// Jingle_3x4NoAnswer,		
			Jingle_3x5Answer,		// Jingle_3x5Answer,		
			Jingle_3x5Base,		// Jingle_3x5Base,		
			Jingle_3x5Ending,		// Jingle_3x5Ending,		
			Jingle_3x5NoAnswer	,	// Jingle_3x5NoAnswer,		
			Jingle_3x6Answer,		// Jingle_3x6Answer,		
			Jingle_3x6Base,		// Jingle_3x6Base,		
			Jingle_3x6Ending,		// Jingle_3x6Ending,		
			Jingle_3x6NoAnswer,		// Jingle_3x6NoAnswer,		
			Jingle_3x7Answer,		// Jingle_3x7Answer,		
			Jingle_3x7Base,		// Jingle_3x7Base,		
			Jingle_3x7Ending,		// Jingle_3x7Ending,		
			Jingle_3x7NoAnswer,		// Jingle_3x7NoAnswer,		
			Jingle_3x8Answer,		// Jingle_3x8Answer,		
			Jingle_3x8Base,		// Jingle_3x8Base,		
			Jingle_3x8Ending,		// Jingle_3x8Ending,		
			Jingle_3x8NoAnswer,		// Jingle_3x8NoAnswer,		
			Jingle_3x9Answer,		// Jingle_3x9Answer,		
			Jingle_3x9Base,		// Jingle_3x9Base,		
			Jingle_3x9Ending,		// Jingle_3x9Ending,		
			Jingle_3x9NoAnswer,		// Jingle_3x9NoAnswer,		
			Jingle_3x10Answer,		// Jingle_3x10Answer,		
			Jingle_3x10Base	,	// Jingle_3x10Base,		
			Jingle_3x10Ending	,	// Jingle_3x10Ending,		
			Jingle_3x10NoAnswer,		// Jingle_3x10NoAnswer,		
			Jingle_3x11Answer,		// Jingle_3x11Answer,		
			Jingle_3x11Base	,	// Jingle_3x11Base,		
			Jingle_3x11Ending	,	// Jingle_3x11Ending,		
			Jingle_3x11NoAnswer,		// Jingle_3x11NoAnswer,		
			Jingle_10sAnswer,		// Jingle_10sAnswer,		
			Jingle_10sBase	,	// Jingle_10sBase,		
			Jingle_10sEnding,		// Jingle_10sEnding,		
			Jingle_10sNoAnswer,		// Jingle_10sNoAnswer,		
			Jingle_11sAnswer,		// Jingle_11sAnswer,		
			Jingle_11sBase	,	// Jingle_11sBase,		
			Jingle_11sEnding,		// Jingle_11sEnding,		
			Jingle_11sNoAnswer,		// Jingle_11sNoAnswer,		
			Jingle_3x12Answer,		// Jingle_3x12Answer,		
			Jingle_3x12Base	,	// Jingle_3x12Base,		
			Jingle_3x12Ending	,	// Jingle_3x12Ending,		
			Jingle_3x12NoAnswer,		// Jingle_3x12NoAnswer,		
			Jingle_4x3Base,		// Jingle_4x3Base,		
			Info_4x3Ending,		// Info_4x3Ending,		
			Jingle_4x4Answer,		// Jingle_4x4Answer,		
			Jingle_4x4Base,		// Jingle_4x4Base,		
			Jingle_4x4Ending	,	// Jingle_4x4Ending,		
			Jingle_4x4NoAnswer,		// Jingle_4x4NoAnswer,		
			Jingle_4x5Answer ,		// Jingle_4x5Answer,		
			Jingle_4x5Base	,	// Jingle_4x5Base,		
			Jingle_4x5Ending	,	// Jingle_4x5Ending,		
			Jingle_4x5NoAnswer,		// Jingle_4x5NoAnswer,		
			Jingle_4x6Answer ,		// Jingle_4x6Answer,		
			Jingle_4x6Base	,	// Jingle_4x6Base,		
			Jingle_4x6Ending	,	// Jingle_4x6Ending,		
			Jingle_4x6NoAnswer,		// Jingle_4x6NoAnswer,		
			Jingle_4x7Answer ,		// Jingle_4x7Answer,		
			Jingle_4x7Base	,	// Jingle_4x7Base,		
			Jingle_4x7Ending	,	// Jingle_4x7Ending,		
			Jingle_4x7NoAnswer,		// Jingle_4x7NoAnswer,		
			Jingle_4x8Answer ,		// Jingle_4x8Answer,		
			Jingle_4x8Base	,	// Jingle_4x8Base,		
			Jingle_4x8Ending	,	// Jingle_4x8Ending,		
			Jingle_4x8NoAnswer,		// Jingle_4x8NoAnswer,		
			Jingle_4x9Answer ,		// Jingle_4x9Answer,		
			Jingle_4x9Base	,	// Jingle_4x9Base,		
			Jingle_4x9Ending	,	// Jingle_4x9Ending,		
			Jingle_4x9NoAnswer,		// Jingle_4x9NoAnswer,		
			Jingle_4x10Answer,		// Jingle_4x10Answer,		
			Jingle_4x10Base	,	// Jingle_4x10Base,		
			Jingle_4x10Ending	,	// Jingle_4x10Ending,		
			Jingle_4x10NoAnswer,		// Jingle_4x10NoAnswer,		
			Jingle_4x11Answer,		// Jingle_4x11Answer,		
			Jingle_4x11Base	,	// Jingle_4x11Base,		
			Jingle_4x11Ending	,	// Jingle_4x11Ending,		
			Jingle_4x11NoAnswer,		// Jingle_4x11NoAnswer,		
			Jingle_4x12Answer,		// Jingle_4x12Answer,		
			Jingle_4x12Base	,	// Jingle_4x12Base,		
			Jingle_4x12Ending	,	// Jingle_4x12Ending,		
			Jingle_4x12NoAnswer,		// Jingle_4x12NoAnswer,		
			Jingle_5x5Answer,		// Jingle_5x5Answer,		
			Jingle_5x5Base	,	// Jingle_5x5Base,		
			Jingle_5x5Ending	,	// Jingle_5x5Ending,		
			Jingle_5x5NoAnswer,		// Jingle_5x5NoAnswer,		
			Jingle_5x6Answer,		// Jingle_5x6Answer,		
			Jingle_5x6Base	,	// Jingle_5x6Base,		
			Jingle_5x6Ending	,	// Jingle_5x6Ending,		
			Jingle_5x6NoAnswer,		// Jingle_5x6NoAnswer,		
			Jingle_5x7Answer,		// Jingle_5x7Answer,		
			Jingle_5x7Base	,	// Jingle_5x7Base,		
			Jingle_5x7Ending	,	// Jingle_5x7Ending,		
			Jingle_5x7NoAnswer,		// Jingle_5x7NoAnswer,		
			Jingle_5x8Answer,		// Jingle_5x8Answer,		
			Jingle_5x8Base	,	// Jingle_5x8Base,		
			Jingle_5x8Ending	,	// Jingle_5x8Ending,		
			Jingle_5x8NoAnswer,		// Jingle_5x8NoAnswer,		
			Jingle_5x9Answer,		// Jingle_5x9Answer,		
			Jingle_5x9Base	,	// Jingle_5x9Base,		
			Jingle_5x9Ending	,	// Jingle_5x9Ending,		
			Jingle_5x9NoAnswer,		// Jingle_5x9NoAnswer,		
			Jingle_5x10Answer,		// Jingle_5x10Answer,		
			Jingle_5x10Base	,	// Jingle_5x10Base,		
			Jingle_5x10Ending	,	// Jingle_5x10Ending,		
			Jingle_5x10NoAnswer,		// Jingle_5x10NoAnswer,		
			Jingle_5x11Answer,		// Jingle_5x11Answer,		
			Jingle_5x11Base	,	// Jingle_5x11Base,		
			Jingle_5x11Ending	,	// Jingle_5x11Ending,		
			Jingle_5x11NoAnswer,		// Jingle_5x11NoAnswer,		
			Jingle_5x12Answer,		// Jingle_5x12Answer,		
			Jingle_5x12Base	,	// Jingle_5x12Base,		
			Jingle_5x12Ending	,	// Jingle_5x12Ending,		
			Jingle_5x12NoAnswer,		// Jingle_5x12NoAnswer,		
			Jingle_6x6Answer,		// Jingle_6x6Answer,		
			Jingle_6x6Base	,	// Jingle_6x6Base,		
			Jingle_6x6Ending	,	// Jingle_6x6Ending,		
			Jingle_6x6NoAnswer,		// Jingle_6x6NoAnswer,		
			Jingle_6x7Answer,		// Jingle_6x7Answer,		
			Jingle_6x7Base	,	// Jingle_6x7Base,		
			Jingle_6x7Ending	,	// Jingle_6x7Ending,		
			Jingle_6x7NoAnswer,		// Jingle_6x7NoAnswer,		
			Jingle_6x8Answer,		// Jingle_6x8Answer,		
			Jingle_6x8Base	,	// Jingle_6x8Base,		
			Jingle_6x8Ending	,	// Jingle_6x8Ending,		
			Jingle_6x8NoAnswer,		// Jingle_6x8NoAnswer,		
			Jingle_6x9Answer,		// Jingle_6x9Answer,		
			Jingle_6x9Base	,	// Jingle_6x9Base,		
			Jingle_6x9Ending	,	// Jingle_6x9Ending,		
			Jingle_6x9NoAnswer,		// Jingle_6x9NoAnswer,		
			Jingle_6x10Answer,		// Jingle_6x10Answer,		
			Jingle_6x10Base	,	// Jingle_6x10Base,		
			Jingle_6x10Ending	,	// Jingle_6x10Ending,		
			Jingle_6x10NoAnswer,		// Jingle_6x10NoAnswer,		
			Jingle_6x11Answer,		// Jingle_6x11Answer,		
			Jingle_6x11Base	,	// Jingle_6x11Base,		
			Jingle_6x11Ending	,	// Jingle_6x11Ending,		
			Jingle_6x11NoAnswer,		// Jingle_6x11NoAnswer,		
			Jingle_6x12Answer,		// Jingle_6x12Answer,		
			Jingle_6x12Base	,	// Jingle_6x12Base,		
			Jingle_6x12Ending	,	// Jingle_6x12Ending,		
			Jingle_6x12NoAnswer,		// Jingle_6x12NoAnswer,		
			Jingle_7x7Answer,		// Jingle_7x7Answer,		
			Jingle_7x7Base	,	// Jingle_7x7Base,		
			Jingle_7x7Ending	,	// Jingle_7x7Ending,		
			Jingle_7x7NoAnswer,		// Jingle_7x7NoAnswer,		
			Jingle_7x7AnswerShort,		// Jingle_7x7AnswerShort,		
			Jingle_7x8Answer,		// Jingle_7x8Answer,		
			Jingle_7x8Base	,	// Jingle_7x8Base,		
			Jingle_7x8Ending	,	// Jingle_7x8Ending,		
			Jingle_7x8NoAnswer,		// Jingle_7x8NoAnswer,		
			Jingle_7x9Answer,		// Jingle_7x9Answer,		
			Jingle_7x9Base	,	// Jingle_7x9Base,		
			Jingle_7x9Ending	,	// Jingle_7x9Ending,		
			Jingle_7x9NoAnswer,		// Jingle_7x9NoAnswer,		
			Jingle_7x10Answer,		// Jingle_7x10Answer,		
			Jingle_7x10Base	,	// Jingle_7x10Base,		
			Jingle_7x10Ending	,	// Jingle_7x10Ending,		
			Jingle_7x10NoAnswer,		// Jingle_7x10NoAnswer,		
			Jingle_7x11Answer,		// Jingle_7x11Answer,		
			Jingle_7x11Base	,	// Jingle_7x11Base,		
			Jingle_7x11Ending	,	// Jingle_7x11Ending,		
			Jingle_7x11NoAnswer,		// Jingle_7x11NoAnswer,		
			Jingle_7x12Answer,		// Jingle_7x12Answer,		
			Jingle_7x12Base	,	// Jingle_7x12Base,		
			Jingle_7x12Ending	,	// Jingle_7x12Ending,		
			Jingle_7x12NoAnswer,		// Jingle_7x12NoAnswer,		
			Jingle_8x8Answer,		// Jingle_8x8Answer,		
			Jingle_8x8Base	,	// Jingle_8x8Base,		
			Jingle_8x8Ending	,	// Jingle_8x8Ending,		
			Jingle_8x8NoAnswer,		// Jingle_8x8NoAnswer,		
			Jingle_8x9Answer,		// Jingle_8x9Answer,		
			Jingle_8x9Base	,	// Jingle_8x9Base,		
			Jingle_8x9Ending	,	// Jingle_8x9Ending,		
			Jingle_8x9NoAnswer,		// Jingle_8x9NoAnswer,		
			Jingle_8x10Answer,		// Jingle_8x10Answer,		
			Jingle_8x10Base	,	// Jingle_8x10Base,		
			Jingle_8x10Ending	,	// Jingle_8x10Ending,		
			Jingle_8x10NoAnswer,		// Jingle_8x10NoAnswer,		
			Jingle_8x11Answer,		// Jingle_8x11Answer,		
			Jingle_8x11Base	,	// Jingle_8x11Base,		
			Jingle_8x11Ending	,	// Jingle_8x11Ending,		
			Jingle_8x11NoAnswer,		// Jingle_8x11NoAnswer,		
			Jingle_8x12Answer,		// Jingle_8x12Answer,		
			Jingle_8x12Base	,	// Jingle_8x12Base,		
			Jingle_8x12Ending	,	// Jingle_8x12Ending,		
			Jingle_8x12NoAnswer,		// Jingle_8x12NoAnswer,		
			Jingle_9x9Answer,		// Jingle_9x9Answer,		
			Jingle_9x9Base	,	// Jingle_9x9Base,		
			Jingle_9x9Ending	,	// Jingle_9x9Ending,		
			Jingle_9x9NoAnswer,		// Jingle_9x9NoAnswer,		
			Jingle_9x10Answer,		// Jingle_9x10Answer,		
			Jingle_9x10Base	,	// Jingle_9x10Base,		
			Jingle_9x10Ending	,	// Jingle_9x10Ending,		
			Jingle_9x10NoAnswer,		// Jingle_9x10NoAnswer,		
			Jingle_9x11Answer,		// Jingle_9x11Answer,		
			Jingle_9x11Base	,	// Jingle_9x11Base,		
			Jingle_9x11Ending	,	// Jingle_9x11Ending,		
			Jingle_9x11NoAnswer,		// Jingle_9x11NoAnswer,		
			Jingle_9x12Answer,		// Jingle_9x12Answer,		
			Jingle_9x12Base	,	// Jingle_9x12Base,		
			Jingle_9x12Ending	,	// Jingle_9x12Ending,		
			Jingle_9x12NoAnswer,		// Jingle_9x12NoAnswer,		
			Jingle_10x10Answer,		// Jingle_10x10Answer,		
			Jingle_10x10Base,		// Jingle_10x10Base,		
			Jingle_10x10Ending,		// Jingle_10x10Ending,		
			Jingle_10x10NoAnswer,		// Jingle_10x10NoAnswer,		
			Jingle_10x11Answer,		// Jingle_10x11Answer,		
			Jingle_10x11Base	,	// Jingle_10x11Base,		
			Jingle_10x11Ending	,	// Jingle_10x11Ending,		
			Jingle_10x11NoAnswer,		// Jingle_10x11NoAnswer,		
			Jingle_10x12Answer,		// Jingle_10x12Answer,		
			Jingle_10x12Base	,	// Jingle_10x12Base,		
			Jingle_10x12Ending	,	// Jingle_10x12Ending,		
			Jingle_10x12NoAnswer,		// Jingle_10x12NoAnswer,		
			Jingle_11x11Answer,		// Jingle_11x11Answer,		
			Jingle_11x11Base	,	// Jingle_11x11Base,		
			Jingle_11x11Ending	,	// Jingle_11x11Ending,		
			Jingle_11x11NoAnswer,		// Jingle_11x11NoAnswer,		
			Jingle_11x12Answer,		// Jingle_11x12Answer,		
			Jingle_11x12Base	,	// Jingle_11x12Base,		
			Jingle_11x12Ending	,	// Jingle_11x12Ending,		
			Jingle_11x12NoAnswer,		// Jingle_11x12NoAnswer,		
			Jingle_12x12Answer,		// Jingle_12x12Answer,		
			Jingle_12x12Base	,	// Jingle_12x12Base,		
			Jingle_12x12Ending	,	// Jingle_12x12Ending,		
			Jingle_12x12NoAnswer,					// Jingle_12x12NoAnswer,		
			correct_answer,			
			correct_answer2,
			correct_answer3,
			correct_answer4,
			correct_answer5,
			correct_answer6,
			correct_answer7,
			correct_answer8,
			correct_answer9,
			correct_answer10,
			correct_answer11,
			correct_answer12,
			correct_answer13,
			correct_answer14,
			kids_cheer,			// kids_cheer,		
			kids_cheer2,			// kids_cheer2,		
			kids_cheer3,			// kids_cheer3,		
			review_bongo_base,			// review_bongo_base,		
			click_clock1,			// click_clock1,	
			click_clock2,			// click_clock2,	
			click_clock3,			// click_clock3,	
			review_fail_1st,			// review_fail_1st,	
			review_fail_2nd,			// review_fail_2nd,	
			review_fail_firstone,			// review_fail_firstone,	
			AlreadyKnowIt,			// AlreadyKnowIt,	
			sticky_tree_intro_tada,			// sticky_tree_intro_tada,	
			lets_try_that_again,			// lets_try_that_again,	
			readyforsomefun,			// readyforsomefun,	
			reviewinstructions,			// reviewinstructions,	
			YouAreHereIn,			// YouAreHereIn,	
			FinaleAudio,			// FinaleAudio,	
			CrowdSad,			// CrowdSad,	
			TenCorrectInstructions,			// TenCorrectInstructions,		
			Hurray,						// Hurray,	
			Bells_Ring					// Bells_Ring
		};
	}
	
	
	/// <summary>
	/// Asks the chosen channel's Channel component directly. An invalid channel such as NUMCHANNELS
	/// makes GetChannel return null, and the call then throws a NullReferenceException.
	/// </summary>
	public bool IsSoundPlaying(SoundChannels channel)
	{
		Channel chan = GetChannel(channel);
		return chan.IsSoundPlaying();		
	}
	
	/// <summary>
	/// Checks MAIN, SECONDARY and EXTRA in turn and returns true at the first one playing, so later
	/// channels are not queried. AUX_SOUNDS is not consulted, so a sound playing only on the fourth
	/// channel still returns false.
	/// </summary>
	public bool IsAnySoundPlaying()
	{
		Channel chan = GetChannel(SoundChannels.MAIN_SOUNDS);
		if (chan.IsSoundPlaying())
			return true;			
		
		chan = GetChannel(SoundChannels.SECONDARY_SOUNDS);
		if (chan.IsSoundPlaying())
			return true;			
		
		chan = GetChannel(SoundChannels.EXTRA_SOUNDS);
		return chan.IsSoundPlaying();		
	}		
	
	/// <summary>
	/// First of the playback steps: it gets the channel ready to receive clips through
	/// AddSoundToList before PlaySoundList is called.
	/// </summary>
	public void StartSoundList(SoundChannels channel)
	{
		Channel chan = GetChannel(channel);
		chan.StartSoundList();
		
	}
	
	/// <summary>
	/// Looks up the clip by its GameSounds value and passes both the clip and the index to the
	/// channel. An sfx below 0 or at or above the array length throws IndexOutOfRangeException. An
	/// index whose inspector field was left empty passes a null clip.
	/// </summary>
	public void AddSoundToList(SoundChannels channel, int sfx)
	{
		Channel chan =  GetChannel(channel);
		chan.AddSoundToList(m_allclips[sfx], sfx);
		
	}
	
	/// <summary>
	/// Forwards the pitch unchanged. The Play helpers below always use 1.0f, except
	/// PlayPitchedChannelSound, which takes the caller's value.
	/// </summary>
	public void PlaySoundList(SoundChannels channel, float pitch)
	{
		Channel chan = GetChannel(channel);
		chan.PlaySoundList(pitch);
	}
	

	/// <summary>
	/// Stops only the named channel. The Play helpers call this first, so a new request on a
	/// channel cuts off whatever that channel was playing.
	/// </summary>
	public void StopPlayingSound(SoundChannels channel)
	{
		Channel chan = GetChannel(channel);
		chan.StopPlayingSound();
	}	
	
	/// <summary>
	/// Stops MAIN, SECONDARY and EXTRA in that order. AUX_SOUNDS is not stopped here, so a sound on
	/// the fourth channel keeps playing after this call.
	/// </summary>
	public void StopAllChannels()
	{
		Channel chan = GetChannel(SoundChannels.MAIN_SOUNDS);
		chan.StopPlayingSound();		
		
		chan = GetChannel(SoundChannels.SECONDARY_SOUNDS);
		chan.StopPlayingSound();		
		
		chan = GetChannel(SoundChannels.EXTRA_SOUNDS);
		chan.StopPlayingSound();		
	}	
	
	/// <summary>
	/// Returns true as soon as one of MAIN, SECONDARY or EXTRA reports true from CheckKillSound.
	/// Because of the early returns, a true on MAIN means CheckKillSound is never called on
	/// SECONDARY or EXTRA in that call. AUX_SOUNDS is not checked.
	/// </summary>
	public bool WaitforSoundKill()
	{
		Channel chan = GetChannel(SoundChannels.MAIN_SOUNDS);
		if (chan.CheckKillSound())
			return true;
		
		chan = GetChannel(SoundChannels.SECONDARY_SOUNDS);
		if (chan.CheckKillSound())
			return true;
		
		chan = GetChannel(SoundChannels.EXTRA_SOUNDS);
		return chan.CheckKillSound();
	}
	
	/// <summary>
	/// Same as PlayChannelSound(SoundChannels.MAIN_SOUNDS, sfx), which is itself
	/// PlayPitchedChannelSound with a pitch of 1.0f. The main channel is stopped, given a one-clip
	/// list and played, so any sound already on MAIN_SOUNDS is cut off.
	/// </summary>
	public void PlaySimpleSound(int sfx)
	{
		// Stopping comes before StartSoundList, so the previous sound on the channel ends before
		// the new list is begun.
		StopPlayingSound(SoundChannels.MAIN_SOUNDS);
		StartSoundList(SoundChannels.MAIN_SOUNDS);
		AddSoundToList(SoundChannels.MAIN_SOUNDS, sfx);
		PlaySoundList(SoundChannels.MAIN_SOUNDS, 1.0f);		
	}
	
	/// <summary>
	/// Same four-step sequence as PlaySimpleSound, but on any channel. Other channels keep playing,
	/// so sounds on different channels can overlap.
	/// </summary>
	public void PlayChannelSound(SoundChannels channel, int sfx)
	{
		StopPlayingSound(channel);
		StartSoundList(channel);
		AddSoundToList(channel, sfx);
		PlaySoundList(channel, 1.0f);		
	}
	
	/// <summary>
	/// The only helper that lets the caller set the pitch passed to PlaySoundList. With pitch 1.0f
	/// it behaves exactly like PlayChannelSound.
	/// </summary>
	public void PlayPitchedChannelSound(SoundChannels channel, int sfx, float pitch)
	{
		StopPlayingSound(channel);
		StartSoundList(channel);
		AddSoundToList(channel, sfx);
		PlaySoundList(channel, pitch);		
	}
	
	
	
	/// <summary>
	/// Steps to the next channel in enum order and wraps after the last real one, so the result is
	/// always one of the four valid channels.
	/// </summary>
	private SoundChannels NextChannel(SoundChannels channel)
	{		
		// Worked example: EXTRA_SOUNDS (2) becomes AUX_SOUNDS (3). AUX_SOUNDS (3) becomes 4, which
		// equals NUMCHANNELS, so the check below resets it to MAIN_SOUNDS (0).
		channel = (SoundChannels)((int)channel + 1);		
		
		if ((int)channel >= (int)SoundChannels.NUMCHANNELS)		
			channel = SoundChannels.MAIN_SOUNDS;		
		
		return channel;
	}
	
	
	
	/// <summary>
	/// Each call looks up the component with GetComponent and keeps no cached result. Every public
	/// method here calls it at least once, and IsAnySoundPlaying, StopAllChannels and
	/// WaitforSoundKill call it up to three times.
	/// </summary>
	public Channel GetChannel(SoundChannels channel)
	{
		// Calling GetComponent on a ChannelNInstance field left unassigned in the inspector fails
		// here with an exception rather than returning null.
		if (channel == SoundChannels.MAIN_SOUNDS)
			return (Channel)Channel1Instance.GetComponent(typeof(Channel));		
		
		if (channel == SoundChannels.SECONDARY_SOUNDS)
			return (Channel)Channel2Instance.GetComponent(typeof(Channel));		
		
		if (channel == SoundChannels.EXTRA_SOUNDS)
			return (Channel)Channel3Instance.GetComponent(typeof(Channel));		
		
		if (channel == SoundChannels.AUX_SOUNDS)
			return (Channel)Channel4Instance.GetComponent(typeof(Channel));		
		
		// Reached for NUMCHANNELS or any int cast to SoundChannels outside 0 to 3. None of the
		// callers above check for null, so they fail on their next call to the channel.
		return null;
	}
}
