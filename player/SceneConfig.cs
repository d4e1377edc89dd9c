// The scene's contents: which scripts sit on which objects, the prefabs, the touchable objects,
// the array lengths, the inspector numbers and the animation events. One place for all of them.
using System.Collections.Generic;
using UnityEngine;

namespace Player
{
	public static partial class Scene
	{
		// Scripts that read another's singleton in Awake or Start run after it, as the editor's
		// script execution order sets; the rest keep the default order.
		static readonly string[] ExecutionOrder = { "TitleLogo" };

		// The scene's objects: name, then its scripts and parts (see AddPart).
		static readonly string[][] SceneObjects =
		{
			new[] { "MenuCamera" },
			new[] { "TitleLogo", "TitleLogo" },
			new[] { "TouchManager", "TouchManager" },
			new[] { "ModeButton", "ModeButtonControl" },
			new[] { "GameControl", "GameControl" },
			new[] { "JingleData", "JingleData" },
			new[] { "LessonSelect", "LessonSelect", "@SyncButton" },
			new[] { "SummaryPictures", "SummaryPictures" },
			new[] { "SummaryRootHeightNode", "DestroyLessonSelectItems" },
			new[] { "LargeNumbers", "LargeNumbers" },
			new[] { "ReviewSession", "ReviewSession" },
			new[] { "LessonQuestion", "LessonQuestion" },
			new[] { "PictureMatContainer", "PictureMatContainer" },
			new[] { "ChannelManager", "ChannelManager" },
			new[] { "Channel1Instance", "Channel" },
			new[] { "Channel2Instance", "Channel" },
			new[] { "Channel3Instance", "Channel" },
			new[] { "Channel4", "Channel" },
			new[] { "MusicController", "MusicController" },
			new[] { "FullKeyboard", "FullKeyboard", "iTweenCallBackPixelInset" },
			new[] { "WelcomeModule", "Welcome" },
			new[] { "TopTitle", "TopTitle" },
			new[] { "AwardMedal", "AwardMedal" },
			new[] { "UserDetails", "UserDetails" },
			new[] { "UserDetailsModule", "@EditUserName", "@ClearQuizTime", "@DeleteUser" },
			new[] { "Extras", "Extras" },
			new[] { "Credits", "Credits" },
			new[] { "Basics", "Basics" },
			new[] { "AdPopups", "AdPopups" },
			new[] { "QuitButton", "QuizQuitIcon" },
			new[] { "ExtrasIcon", "AboutIcon" },
			new[] { "GiftIcon", "AboutIcon" },
			new[] { "Dimmer", "Dimmer" },
			new[] { "PurchaseHandler", "PurchaseHandler" },
			new[] { "LocalNotifications", "LocalNotifications" },
			new[] { "DebugScreen", "DebugScreen" },
			new[] { "FPSObject", "FPS_Counter" },
		};

		// Fields whose object has another name than the field: "Class.field" (with the index
		// for an array element) to the object's name.
		static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
		{
			{ "GameControl.myMenuCamera", "MenuCamera" },
			{ "GameControl.GameCamera", "MenuCamera" },
			{ "GameControl.AboutIcon", "ExtrasIcon" },
			{ "ChannelManager.Channel4Instance", "Channel4" },
			{ "Welcome.AddUserSign", "AddSign" },
			{ "Welcome.SwitchUserSign", "SwitchSign" },
			{ "ReviewSession.myQuizQuitIcon", "QuitButton" },
			{ "ReviewSession.StopWatchBase", "StopWatch" },
			{ "LessonSelect.LeftArrow", "LessonLeftArrow" },
			{ "LessonSelect.RightArrow", "LessonRightArrow" },
			{ "JingleData.CancelPurchaseButton", "CancelPurchase" },
			{ "Extras.ExtrasItems0", "PrinciplesItem" },
			{ "Extras.ExtrasItems1", "BasicsItem" },
			{ "Extras.ExtrasItems2", "CreditsItem" },
			{ "Extras.ExtrasItems3", "RateAppExtrasButton" },
			{ "Extras.RateAppButton", "RateAppExtrasButton" },
			{ "ProgressButton.myHighlight", "ArrowBackingHighlight" },
		};

		// The objects a user taps: each gets a collider and a ButtonClick.
		static readonly string[] Touchables =
		{
			"ModeButton", "QuitButton", "ExtrasIcon", "GiftIcon", "StatsSign", "AddSign", "SwitchSign",
			"StopWatch", "LessonLeftArrow", "LessonRightArrow", "IKnowItArrow", "CancelPurchase",
			"PrinciplesItem", "BasicsItem", "CreditsItem", "RateAppExtrasButton",
		};

		// The lengths of the inspector arrays that the code indexes.
		static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
		{
			{ "LessonSelect.QuestionSpacing", 7 },
			{ "LessonSelect.QuestionScale", 7 },
			{ "LessonSelect.BackingHeightMult", 7 },
			{ "LessonSelect.LessonColors", 10 },
			{ "SummaryPictures.SummaryPositions", 8 },
			{ "SummaryPictures.NumQuestionPicSizes", 6 },
			{ "JingleData.PurchaseInterfaces", 2 },
			{ "QuizQuitIcon.ButtonMaterials", 4 },
			{ "ReviewSession.DifficultyStars", 10 },
			{ "Basics.Questions", 10 },
			{ "Basics.Answers", 10 },
			{ "Basics.QuestionPositions", 10 },
			{ "Chalkboard.Items", 21 },
			{ "Credits.CreditsListElements", 5 },
			{ "Credits.DevNames", 3 },
			{ "Credits.DevTitles", 3 },
			{ "Credits.DevPortraits", 3 },
			{ "Extras.ExtrasItems", 4 },
			{ "UserDetails.StatItems", 3 },
			{ "UserDetails.StatHeights", 3 },
			{ "UserDetails.StatTitles", 3 },
			{ "TopTitle.TitleEntries", 12 },
			{ "MusicController.MusicTrackClips", 2 },
		};

		static readonly string[] ProgressButtonParts = { "ProgressButton", "ButtonAnimTransform/ArrowBackingHighlight", "@ColliderObject" };

		// Lesson select's list rows: the row (touched by its name) with its icon and number meshes.
		static readonly string[] QuestionRowParts = { "LessonSummaryQuestion", "QuestionIcon:ListQuestionIcon", "GroupOffset/LeftHolder/LeftNumber", "GroupOffset/RightHolder/RightNumber" };
		static readonly string[] ReviewRowParts = { "LessonSummaryQuestion", "QuestionIcon:ListQuestionIcon" };

		// The prefabs, by the name of the field that holds them: their scripts and parts.
		static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
		{
			{ "ProgressButtonPrefab", ProgressButtonParts },
			{ "QuizProgressButtonPrefab", ProgressButtonParts },
			{ "PurchaseProgressButtonPrefab", ProgressButtonParts },
			{ "ErrorPopupPrefab", new[] { "ErrorPopup", "@ScaleFactor/Button/OKButton" } },
			{ "ConfirmationPopupPrefab", new[] { "ConfirmationPopup", "@ConfirmButton", "@CancelButton" } },
			{ "RateAppPopupPrefab", new[] { "ConfirmationPopup", "@ConfirmButton", "@CancelButton" } },
			{ "RateAppDealsPopupPrefab", new[] { "ConfirmationPopup", "@ConfirmButton", "@Confirm2Button", "@CancelButton" } },
			{ "QuestionPrefab", QuestionRowParts },
			{ "QuestionPrefabDim", QuestionRowParts },
			{ "ReviewPrefab", ReviewRowParts },
			{ "ReviewPrefabDim", ReviewRowParts },
			{ "QuestionBackingPrefab", new[] { "Backing" } },
			{ "SummaryPicPrefab", new[] { "PicTracker", "Picture" } },
			{ "SummaryDimPicPrefab", new[] { "PicTracker", "Picture" } },
			{ "YouAreHerePrefab", new[] { "YouAreHere" } },
		};

		static void Configure(Settings settings)
		{
			foreach (string name in Touchables)
				Touchable(s_named[name], true);

			// Inspector numbers that the code leaves at 0: the distance in front of the camera
			// where the buttons stand.
			foreach (string name in new[] { "ProgressButtonPrefab", "QuizProgressButtonPrefab", "PurchaseProgressButtonPrefab" })
			{
				GameObject button = s_named["Prefab:" + name];
				button.GetComponent<ProgressButton>().myRayDistance = 100;
				// The intro clip places the button and starts its pulse; the fly-off hides its
				// text and destroys it.
				Clip(button, "ProgressButtonIn", "0.5 TweenButtonPosition", "1 PlayPulseHighlight");
				button.animation.playAutomatically = false;
				Clip(button, "ProgressButtonFlyOff", "0.5 DisableTextRenderer", "1 DestroyMe");
			}
			s_named["WelcomeModule"].GetComponent<Welcome>().myRayDistance = 100;
			// Lesson select's rows are touched by their own names; review rows play their own
			// fly-in clip.
			foreach (string name in new[] { "QuestionPrefab", "QuestionPrefabDim", "ReviewPrefab", "ReviewPrefabDim" })
				Touchable(s_named["Prefab:" + name], false);
			s_named["Prefab:ReviewPrefab"].GetComponent<LessonSummaryQuestion>().StandardQuestion = false;
			s_named["Prefab:ReviewPrefabDim"].GetComponent<LessonSummaryQuestion>().StandardQuestion = false;
			// The list backing's height multiplier per row count (the rows keep their own size).
			s_named["LessonSelect"].GetComponent<LessonSelect>().BackingHeightMult = new float[] { 1, 1, 1, 1, 1, 1, 1 };
			// The summary node's clips clear the page that leaves: on a page move before the next
			// page's pictures come (0.5 s), when lesson select closes at the end.
			GameObject summaryNode = s_named["SummaryRootHeightNode"];
			Clip(summaryNode, "SummaryNodeMoveLeft", "0.4 DestroyItems");
			Clip(summaryNode, "SummaryNodeMoveRight", "0.4 DestroyItems");
			Clip(summaryNode, "SummaryNodeScaleDown", "1 DestroyItems");
			// Where the rate-app settings bundle is fetched from; with none the defaults stay.
			s_named["GameControl"].GetComponent<GameControl>().BundleURL_Android = settings.BundleURL;

			// The screen titles, by the ids that SetTitle is called with (2 is the user's name,
			// and 3 gets the lesson number after it).
			s_named["TopTitle"].GetComponent<TopTitle>().TitleEntries = new[]
			{
				"Please enter your name", "", "", "Lesson", "Purchase Lessons", "The Zeros", "The Ones",
				"The Twos", "What is Multiplication?", "Why Memorize?", "Extras", "Review Help"
			};

			// The quit icon starts hidden; its fly-off clip hides it again.
			s_named["QuitButton"].renderer.enabled = false;
			Clip(s_named["QuitButton"], "QuizQuitIconFlyOff", "1 TurnOffRenderers");

			// The I-know-it arrow's show clip makes it touchable again (the code turns its collider
			// off when it hides it).
			s_named["IKnowItArrow"].animation.AddClipCurve("IKnowItShow", typeof(Collider), "enabled", 1, 1);

			// A jingle lasts as long as the timing tables played with it run (to their Stop).
			ChannelManager sounds = s_named["ChannelManager"].GetComponent<ChannelManager>();
			foreach (JingleData.QuestionInfo q in JingleData.QuestionData)
			{
				JingleLength(sounds, q.jingle_base, q.FTimers_base);
				JingleLength(sounds, q.jingle_answer, q.FTimers_answer);
				JingleLength(sounds, q.jingle_answercorrect, q.FTimers_answercorrect);
				JingleLength(sounds, q.jingle_noanswer, q.FTimers_noanswer);
				JingleLength(sounds, q.jingle_noanswerloop, q.FTimers_noanswerloop);
				JingleLength(sounds, q.jingle_ending, q.FTimers_ending);
				JingleLength(sounds, q.jingle_skipnoanswerloop, q.FTimers_skipnoanswerloop);
				JingleLength(sounds, q.jingle_skipanswercorrect, q.FTimers_skipanswercorrect);
			}
			foreach (JingleData.ReviewInfo r in JingleData.ReviewData)
			{
				JingleLength(sounds, r.jingle_base, r.FTimers_base);
				JingleLength(sounds, r.jingle_noanswerloop, r.FTimers_noanswerloop);
			}

			// The channels' volume fades.
			foreach (string name in new[] { "Channel1Instance", "Channel2Instance", "Channel3Instance", "Channel4" })
			{
				s_named[name].animation.AddClipCurve("FadeDownVolume", typeof(AudioSource), "volume", 1, 0);
				s_named[name].animation.AddClipCurve("FadeUpVolume", typeof(AudioSource), "volume", 0, 1);
			}
		}

		static void JingleLength(ChannelManager sounds, ChannelManager.GameSounds sound, JingleData.FunctionTiming[] timing)
		{
			AudioClip clip = (AudioClip)typeof(ChannelManager).GetField(sound.ToString()).GetValue(sounds);
			clip.length = System.Math.Max(clip.length, timing[timing.Length - 1].elapsedtime);
		}

		/// <summary>
		/// Adds a clip of the placeholder length with its events ("time method"). The first clip
		/// added to an object is its default clip.
		/// </summary>
		static void Clip(GameObject go, string name, params string[] events)
		{
			AnimationClip clip = new AnimationClip(name, Engine.DefaultClipLength);
			foreach (string e in events)
			{
				string[] parts = e.Split(' ');
				clip.AddEvent(new AnimationEvent { time = float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture), functionName = parts[1] });
			}
			go.animation.AddClip(clip, name);
			if (go.animation.clip == null)
				go.animation.clip = clip;
		}
	}
}
