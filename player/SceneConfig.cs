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
			new[] { "StopWatchRoot", "StopWatch" },
			new[] { "LessonQuestion", "LessonQuestion" },
			new[] { "PictureMatContainer", "PictureMatContainer" },
			new[] { "ChannelManager", "ChannelManager" },
			new[] { "Channel1Instance", "Channel" },
			new[] { "Channel2Instance", "Channel" },
			new[] { "Channel3Instance", "Channel" },
			new[] { "Channel4", "Channel" },
			new[] { "MusicController", "MusicController" },
			new[] { "FullKeyboard", "FullKeyboard", "iTweenCallBackPixelInset" },
			new[] { "WelcomeModule", "Welcome", "UserNameTextMesh" },
			new[] { "TopTitle", "TopTitle" },
			new[] { "AwardMedal", "AwardMedal" },
			new[] { "UserDetails", "UserDetails" },
			new[] { "UserDetailsModule", "@EditUserName", "@ClearQuizTime", "@DeleteUser" },
			new[] { "Extras", "Extras" },
			new[] { "Credits", "Credits" },
			new[] { "OpeningInfo", "CreditsListItem", "OpeningQuote", "Name", "Title" },
			new[] { "Basics", "Basics" },
			new[] { "AdPopups", "AdPopups" },
			new[] { "QuitButton", "QuizQuitIcon" },
			new[] { "ExtrasIcon", "AboutIcon" },
			new[] { "GiftIcon", "AboutIcon" },
			new[] { "Dimmer", "Dimmer" },
			new[] { "PurchaseHandler", "PurchaseHandler" },
			new[] { "WaitClock", "WaitClock" },
			new[] { "LocalNotifications", "LocalNotifications" },
			new[] { "DebugScreen", "DebugScreen" },
			new[] { "FPSObject", "FPS_Counter" },
		};

		// The developers' test objects, added with the test-objects setting: the lesson audio
		// test and a sprite that Texture_Atlas animates.
		static readonly string[][] TestObjects =
		{
			new[] { "LessonAudioTest", "LessonAudioTest" },
			new[] { "AtlasSprite", "Texture_Atlas" },
		};

		// Fields whose object has another name than the field: "Class.field" (with the index
		// for an array element) to the object's name.
		static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
		{
			{ "GameControl.myMenuCamera", "MenuCamera" },
			{ "GameControl.GameCamera", "MenuCamera" },
			{ "GameControl.AboutIcon", "ExtrasIcon" },
			{ "GameControl.UserInputKeyboard", "TypeText" },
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
			{ "AdItem.OKButton", "AdPopupButton" },
			{ "Welcome.HMStarGeo", "HMStarHolder" },
			{ "BasicsQuestion.Left", "LeftNumber" },
			{ "BasicsQuestion.Right", "RightNumber" },
			{ "Credits.CreditsListElements0", "CreditsStovepipePrefab" },
			{ "Credits.CreditsListElements1", "CreditsSinglePrefab" },
			{ "Credits.CreditsListElements2", "CreditsDoublePrefab" },
			{ "Credits.CreditsListElements3", "CreditsTriplePrefab" },
			{ "Credits.CreditsListElements4", "CreditsAdditionalsPrefab" },
		};

		// Art whose being on `show` reports (shown, and emitting if it is a particle emitter): the
		// confetti, the star of a completed program, and the wait clock with its cancel button.
		public static readonly string[] Marks = { "Confetti1", "Confetti2", "HMStarHolder", "WaitClock", "CancelPurchase" };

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

		// The ads on the main menu: the popup with its OK button.
		static readonly string[] AdPopupParts = { "AdItem", "@ButtonHolder/AdPopupButton" };

		// The prefabs, by the name of the field that holds them: their scripts and parts.
		static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
		{
			{ "ProgressButtonPrefab", ProgressButtonParts },
			{ "QuizProgressButtonPrefab", ProgressButtonParts },
			{ "PurchaseProgressButtonPrefab", ProgressButtonParts },
			{ "ErrorPopupPrefab", new[] { "ErrorPopup", "DestroyMe", "@ScaleFactor/Button/OKButton" } },
			{ "ConfirmationPopupPrefab", new[] { "ConfirmationPopup", "DestroyMe", "@ConfirmButton", "@CancelButton" } },
			{ "RateAppPopupPrefab", new[] { "ConfirmationPopup", "DestroyMe", "@ConfirmButton", "@CancelButton" } },
			{ "RateAppDealsPopupPrefab", new[] { "ConfirmationPopup", "DestroyMe", "@ConfirmButton", "@Confirm2Button", "@CancelButton" } },
			{ "ChalkboardPrefab", new[] { "Chalkboard" } },
			{ "CreditsStovepipePrefab", new[] { "CreditsListItem" } },
			{ "CreditsSinglePrefab", new[] { "CreditsListItem", "Name", "Title", "Picture" } },
			{ "CreditsDoublePrefab", new[] { "CreditsListItem" } },
			{ "CreditsTriplePrefab", new[] { "CreditsListItem" } },
			{ "CreditsAdditionalsPrefab", new[] { "CreditsListItem" } },
			{ "BasicsQuestionPrefab", new[] { "BasicsQuestion", "ControlNode/LeftHolder/LeftNumber", "ControlNode/Sign", "ControlNode/RightHolder/RightNumber", "ControlNode/AnswerHolder/Answer" } },
			{ "QuestionPrefab", QuestionRowParts },
			{ "QuestionPrefabDim", QuestionRowParts },
			{ "ReviewPrefab", ReviewRowParts },
			{ "ReviewPrefabDim", ReviewRowParts },
			{ "QuestionBackingPrefab", new[] { "Backing" } },
			{ "SummaryPicPrefab", new[] { "PicTracker", "Picture" } },
			{ "SummaryDimPicPrefab", new[] { "PicTracker", "Picture" } },
			{ "YouAreHerePrefab", new[] { "YouAreHere" } },
			{ "StatItemPrefab", new[] { "StatItem", "AnimNode/Title", "AnimNode/Stat", "AnimNode/Supplemental" } },
			{ "PurchaseInterfacePrefab", new[] { "DestroyMe", "@ScaleFactor/Backing", "ScaleFactor/Text", "ScaleFactor/Button/ButtonText" } },
			{ "TellTeacherPopupPrefab", AdPopupParts },
			{ "GiveGiftPopupPrefab", AdPopupParts },
			{ "FullVersionPopupPrefab", AdPopupParts },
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
			// The new name comes in halfway through the switch-user clip.
			s_named["WelcomeModule"].animation.AddClipEvent("WelcomeNameChangeEntry", 0.5f, "SwitchNameEntry");
			// Where the rate-app settings bundle is fetched from; with none the defaults stay.
			s_named["GameControl"].GetComponent<GameControl>().BundleURL_Android = settings.BundleURL;

			// The screen titles, by the ids that SetTitle is called with (2 is the user's name,
			// and 3 gets the lesson number after it).
			s_named["TopTitle"].GetComponent<TopTitle>().TitleEntries = new[]
			{
				"Please enter your name", "", "", "Lesson", "Purchase Lessons", "The Zeros", "The Ones",
				"The Twos", "What is Multiplication?", "Why Memorize?", "Extras", "Review Help"
			};

			// The basics: a drill question's answer shows only when the narration reaches it; a
			// question and the chalkboard are destroyed when they have scaled away.
			GameObject question = s_named["Prefab:BasicsQuestionPrefab"];
			question.transform.Find("ControlNode/AnswerHolder/Answer").renderer.enabled = false;
			Clip(question, "BasicsQuestionScaleDown", "1 DestroyMe");
			question.animation.playAutomatically = false;
			GameObject chalkboard = s_named["Prefab:ChalkboardPrefab"];
			Clip(chalkboard, "ChalkboardScaleOut", "1 DestroyMe");
			chalkboard.animation.playAutomatically = false;

			// The credits: the opening quote shows while its clips say so; the developers' names
			// are those of the Developers enum.
			GameObject opening = s_named["OpeningInfo"];
			opening.GetComponent<CreditsListItem>().IsOpeningInfo = true;
			opening.GetComponent<CreditsListItem>().TurnOffOpeningInfo();
			Clip(opening, "CreditsOpeningInfoFadeIn", "0 TurnOnOpeningInfo");
			Clip(opening, "CreditsOpeningInfoFadeOut", "1 TurnOffOpeningInfo");
			opening.animation.playAutomatically = false;
			s_named["Prefab:CreditsStovepipePrefab"].GetComponent<CreditsListItem>().IsStovepipeLogo = true;
			Credits credits = s_named["Credits"].GetComponent<Credits>();
			for (int i = 0; i < credits.DevNames.Length; i++)
				credits.DevNames[i] = ((Credits.Developers)i).ToString();

			// The quiz: ten questions (the "10 correct" voice) in the stopwatch's 60 s; the
			// correct-answer pause from 2 s down to 1 s (QuizCorrectAnswer's example), 1 s after a
			// wrong answer, a touch reminder every 3 s; medals in tenths of a second at a quarter,
			// a half and three quarters of the minute.
			JingleData jingle = s_named["JingleData"].GetComponent<JingleData>();
			jingle.NumberOfQuizQuestions = 10;
			jingle.QuizWaitCorrectStart = 2;
			jingle.QuizWaitCorrectEnd = 1;
			jingle.QuizWaitInCorrect = 1;
			jingle.QuizWaitBeforeTouchReminder = 3;
			ReviewSession review = s_named["ReviewSession"].GetComponent<ReviewSession>();
			review.QuizGoldTime = 150;
			review.QuizSilverTime = 300;
			review.QuizBronzeTime = 450;
			// Each quiz question's fly-in (re)starts the paused quiz timer as it lands.
			s_named["LargeNumbers"].animation.AddClipEvent("LargeNumbersFlyIn", Engine.DefaultClipLength, "StartQuizTimer");
			// The stopwatch's fade-outs end by hiding what they faded (StopWatch's events).
			foreach (string[] fade in new[] { new[] { "StopWatchFadeOut", "StopWatchOff" }, new[] { "StopWatchFadeOutSmall", "StopWatchOff" }, new[] { "QuizBestTimeFadeOut", "BestTimeOff" } })
				s_named["StopWatchRoot"].animation.AddClipEvent(fade[0], Engine.DefaultClipLength, fade[1]);
			// The big message ("Out of time!", "Bravo!") shows as it fades in and is gone when it
			// has faded out.
			s_named["LessonCompleteText"].animation.AddClipCurve("LargeAnswerFadeIn", typeof(Renderer), "enabled", 1, 1);
			s_named["LessonCompleteText"].animation.AddClipCurve("LargeAnswerFadeOut", typeof(Renderer), "enabled", 1, 0);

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

			// The star of a completed program starts hidden; its fade-out hides it.
			GameObject star = s_named["HMStarHolder"];
			star.renderer.enabled = false;
			star.animation.AddClipCurve("HappyMathStarFadeIn", typeof(Renderer), "enabled", 1, 1);
			star.animation.AddClipCurve("HappyMathStarFadeOut", typeof(Renderer), "enabled", 1, 0);

			// The title shows with its default clip; its fade-out hides it.
			foreach (string name in new[] { "TitleText", "TitleBar" })
			{
				Clip(s_named[name], name + "FadeIn");
				s_named[name].animation.AddClipCurve(name + "FadeIn", typeof(Renderer), "enabled", 1, 1);
				s_named[name].animation.AddClipCurve(name + "FadeOut", typeof(Renderer), "enabled", 1, 0);
			}
			// The user's name on the welcome panel shows as the panel comes in and is gone once it
			// has flown out; so is the question count ("Question 1 of 10") once it has faded.
			s_named["WelcomeModule"].animation.AddClipCurve("AddUserFadeIn", typeof(Renderer), "enabled", 1, 1, "UserNameTextMesh");
			s_named["WelcomeModule"].animation.AddClipCurve("WelcomePanelFlyOut", typeof(Renderer), "enabled", 1, 0, "UserNameTextMesh");
			s_named["NumberCompleteText"].animation.AddClipCurve("NumberCompleteFadeIn", typeof(Renderer), "enabled", 1, 1);
			s_named["NumberCompleteText"].animation.AddClipCurve("NumberCompleteFadeOut", typeof(Renderer), "enabled", 1, 0);
			// The question's answer ("3#3&9") is hidden until it fades in, and gone when it has
			// faded out.
			s_named["Answer"].renderer.enabled = false;
			s_named["Answer"].animation.AddClipCurve("LargeAnswerFadeOut", typeof(Renderer), "enabled", 1, 0);
			// The typed text shows as it fades in or takes a value, and is gone when it has faded out.
			foreach (string clip in new[] { "TypeTextFadeIn", "TypeTextEnterValue" })
				s_named["TypeText"].animation.AddClipCurve(clip, typeof(Renderer), "enabled", 1, 1);
			foreach (string clip in new[] { "TypeTextFadeOut", "TypeTextCorrectAnswerFadeOut", "TypeTextWrongAnswerFadeOut" })
				s_named["TypeText"].animation.AddClipCurve(clip, typeof(Renderer), "enabled", 1, 0);
			// The medal icons: each shows its count backing as it moves in and hides its count as
			// it moves out.
			AwardMedal award = s_named["AwardMedal"].GetComponent<AwardMedal>();
			Medal(award.MedalGoldIcon, award.GoldCountText, award.GoldCountBacking, award.GoldCountBackingScaler);
			Medal(award.MedalSilverIcon, award.SilverCountText, award.SilverCountBacking, award.SilverCountBackingScaler);
			Medal(award.MedalBronzeIcon, award.BronzeCountText, award.BronzeCountBacking, award.BronzeCountBackingScaler);
			// The user's stats: their titles, and the erase clip that blanks the best time.
			s_named["UserDetails"].GetComponent<UserDetails>().StatTitles = new[] { "Progress", "Medal Points", "Best Quiz Time" };
			s_named["Prefab:StatItemPrefab"].animation.AddClipEvent("StatItemEraseQuizTime", 0.5f, "ClearTime");

			// The wait clock and its cancel button are hidden until a wait brings them up. The
			// billing stand-in answers after the store wait setting, when one is given.
			s_named["WaitClock"].renderer.enabled = false;
			s_named["CancelPurchase"].renderer.enabled = false;
			s_named["CancelPurchase"].collider.enabled = false;
			if (settings.StoreWait >= 0)
				s_named["PurchaseHandler"].GetComponent<PurchaseHandler>().AnswerTime = settings.StoreWait;

			// The extras and gift icons stand each in a holder of its own, which ButtonsToPosition
			// puts in the bottom-left or bottom-right corner. The gift icon is hidden until the main
			// menu shows it, and again once it has flown off.
			foreach (string name in new[] { "ExtrasIcon", "GiftIcon" })
			{
				AboutIcon icon = s_named[name].GetComponent<AboutIcon>();
				icon.AboutIconHolder = Blank(name + "Holder", null);
				icon.transform.parent = icon.AboutIconHolder.transform;
			}
			AboutIcon gift = s_named["GiftIcon"].GetComponent<AboutIcon>();
			gift.IsGiftIcon = true;
			gift.renderer.enabled = false;
			gift.animation.AddClipEvent("AboutIconFlyOff", 1, "TurnOffRenderers");

			// The popups and the purchase panels: their buttons apart, and the shrink clip
			// destroys them.
			foreach (string name in new[] { "ErrorPopupPrefab", "ConfirmationPopupPrefab", "RateAppPopupPrefab", "RateAppDealsPopupPrefab", "PurchaseInterfacePrefab" })
			{
				GameObject popup = s_named["Prefab:" + name];
				popup.animation.AddClipEvent("PurchaseInterfaceShrink", 0.5f, "DestroyThis");
				ConfirmationPopup confirm = popup.GetComponent<ConfirmationPopup>();
				if (confirm == null)
					continue;
				confirm.ConfirmButton.transform.localPosition = new Vector3(-6, 0, 0);
				confirm.Confirm2Button.transform.localPosition = new Vector3(0, -6, 0);
				confirm.CancelButton.transform.localPosition = new Vector3(6, 0, 0);
			}

			if (settings.TestObjects)
			{
				foreach (string[] entry in TestObjects)
				{
					GameObject go = Blank(entry[0], null);
					AddPart(go, entry[1], false);
					s_named[entry[0]] = go;
					Fill(go, null);
				}
				// A 4 by 4 atlas of 16 frames.
				Texture_Atlas atlas = s_named["AtlasSprite"].GetComponent<Texture_Atlas>();
				atlas.NumRows = 4;
				atlas.NumColumns = 4;
				atlas.NumFrames = 16;
			}

			// The frame-rate counter is off until the debug overlay's FPS toggle turns it on.
			s_named["FPSObject"].SetActive(false);

			// The ads' OK buttons, below their text and in front of the menu; a tap on the
			// full-version ad itself opens the store.
			foreach (string name in new[] { "TellTeacherPopupPrefab", "GiveGiftPopupPrefab", "FullVersionPopupPrefab" })
				s_named["Prefab:" + name].GetComponent<AdItem>().OKButton.transform.parent.localPosition = new Vector3(0, -20, -50);
			Touchable(s_named["Prefab:FullVersionPopupPrefab"], false);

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

		static void Medal(GameObject icon, GameObject text, GameObject backing, GameObject scaler)
		{
			MedalIcon script = icon.AddComponent<MedalIcon>();
			script.CountText = text;
			script.CountBacking = backing;
			script.CountBackingScaler = scaler;
			icon.animation.AddClipEvent("MedalIconMoveIn", 0.5f, "BringInBacking");
			icon.animation.AddClipEvent("MedalIconMoveOut", 0.5f, "ElementsOff");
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
