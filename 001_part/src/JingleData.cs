/*
 * Drives the multiplication lessons. Static tables map each of the 56 factor pairs, 3x3 through
 * 12x12, to a jingle sound and a timed list of visual actions for each part of a question, and
 * group the pairs into ten lessons. StartJingleQuestion or StartJingleReview picks a sound and a
 * FunctionTiming table, starts the sound and records the start time. Update then fires one due
 * table entry per frame through RunTimerFunction until a Stop entry clears m_questionactive. On
 * the quiz screen, Update instead steps a QuizStates machine timed by the single shared
 * ControlTimer, which the purchase wait clock also uses. Review sessions build a shuffled ten-slot
 * question list per lesson, record answer states in it, and answer error and help-question queries
 * from it; the remaining methods read and advance saved lesson progress and build the purchase
 * panels.
 */
using System;
using System.Collections;
using UnityEngine;

//=====================================================================================================
public class JingleData : MonoBehaviour
{

    //=====================================================================================================
    public static NumberPair[] NumberPairData = new NumberPair[]{
        new NumberPair(3,3),
        new NumberPair(3,4),
        new NumberPair(3,5),
        new NumberPair(3,6),
        new NumberPair(3,7),
        new NumberPair(3,8),
        new NumberPair(3,9),
        new NumberPair(3,10),
        new NumberPair(3,11),
        new NumberPair(3,12),

        new NumberPair(4,3),
        new NumberPair(4,4),
        new NumberPair(4,5),
        new NumberPair(4,6),
        new NumberPair(4,7),
        new NumberPair(4,8),
        new NumberPair(4,9),
        new NumberPair(4,10),
        new NumberPair(4,11),
        new NumberPair(4,12),

        new NumberPair(5,5),
        new NumberPair(5,6),
        new NumberPair(5,7),
        new NumberPair(5,8),
        new NumberPair(5,9),
        new NumberPair(5,10),
        new NumberPair(5,11),
        new NumberPair(5,12),

        new NumberPair(6,6),
        new NumberPair(6,7),
        new NumberPair(6,8),
        new NumberPair(6,9),
        new NumberPair(6,10),
        new NumberPair(6,11),
        new NumberPair(6,12),

        new NumberPair(7,7),
        new NumberPair(7,8),
        new NumberPair(7,9),
        new NumberPair(7,10),
        new NumberPair(7,11),
        new NumberPair(7,12),

        new NumberPair(8,8),
        new NumberPair(8,9),
        new NumberPair(8,10),
        new NumberPair(8,11),
        new NumberPair(8,12),

        new NumberPair(9,9),
        new NumberPair(9,10),
        new NumberPair(9,11),
        new NumberPair(9,12),

        new NumberPair(10,10),
        new NumberPair(10,11),
        new NumberPair(10,12),

        new NumberPair(11,11),
        new NumberPair(11,12),

        new NumberPair(12,12)
    };
    //=====================================================================================================
    public enum QuestionIds
    {
        /// <summary>
        /// Question ids double as array indexes: NumberPairData, QuestionData, QuizField and the
        /// PictureMatContainer picture arrays are all read with (int)id. The first 56 entries of
        /// each must therefore stay in exactly this order, and inserting a member here shifts every
        /// later lookup onto the wrong pair, jingle and picture.
        /// </summary>
        Question_3_3,
        Question_3_4,
        Question_3_5,
        Question_3_6,
        Question_3_7,
        Question_3_8,
        Question_3_9,
        Question_3_10,
        Question_3_11,
        Question_3_12,
        /// <summary>
        /// 4x3 and 3x4 have separate ids. In QuestionData, 4x3 has its own base jingle and timing
        /// tables but reuses the 3x4 answer, no-answer and ending sounds.
        /// </summary>
        Question_4_3,
        Question_4_4,
        Question_4_5,
        Question_4_6,
        Question_4_7,
        Question_4_8,
        Question_4_9,
        Question_4_10,
        Question_4_11,
        Question_4_12,
        /// <summary>
        /// From the fives on, only pairs whose left factor is not above the right factor exist, so
        /// 5x4 or 6x5 have no id. GetNumberPairAnswerState compares exact left and right values, so
        /// a reversed pair is not matched.
        /// </summary>
        Question_5_5,
        Question_5_6,
        Question_5_7,
        Question_5_8,
        Question_5_9,
        Question_5_10,
        Question_5_11,
        Question_5_12,
        Question_6_6,
        Question_6_7,
        Question_6_8,
        Question_6_9,
        Question_6_10,
        Question_6_11,
        Question_6_12,
        Question_7_7,
        Question_7_8,
        Question_7_9,
        Question_7_10,
        Question_7_11,
        Question_7_12,
        Question_8_8,
        Question_8_9,
        Question_8_10,
        Question_8_11,
        Question_8_12,
        Question_9_9,
        Question_9_10,
        Question_9_11,
        Question_9_12,
        Question_10_10,
        Question_10_11,
        Question_10_12,
        Question_11_11,
        Question_11_12,
        Question_12_12,
        /// <summary>
        /// Value 56, one past the last real question. It sizes QuizField and bounds the loops over
        /// all questions. It also ends every lesson array, so GetTotalQuestions can count up to it,
        /// and marks an unfilled slot while LessonReviewInfo.InitReview shuffles.
        /// </summary>
        NUM_QUESTIONS
    }

    //=====================================================================================================
    private const float PURCHASECANCEL_WAIT = 30;
    /// <summary>
    /// Seconds that BringUpClock waits on the Sync screen before Update reveals the cancel button;
    /// the other purchase screens use PURCHASECANCEL_WAIT, which is also 30.
    /// </summary>
    private const float PURCHASECANCEL_WAIT_SYNC = 30;
    public const int MAXREVIEWLOOPS = 3;

    //=====================================================================================================
    public enum LessonTypes
    {
        /// <summary>
        /// Lesson index 0. The ten values line up with AllLessons, LessonReviewData and
        /// BasicFrequencyData, each of which holds one entry per lesson in this order.
        /// </summary>
        LESSON1,
        LESSON2,
        LESSON3,
        LESSON4,
        LESSON5,
        LESSON6,
        LESSON7,
        LESSON8,
        LESSON9,
        LESSON10,
        /// <summary>
        /// Equals 10 and is what TotalLessons returns. AdvanceLesson wraps PresentLesson back to 0
        /// when it reaches this value, and GetCumulativeQuestionCount substitutes it for the debug
        /// lesson value 100.
        /// </summary>
        NUM_LESSONS
    }

    //=====================================================================================================
    private static QuestionIds[] Lesson_1 = {
        QuestionIds.Question_3_3,
        QuestionIds.Question_3_4,
        QuestionIds.Question_3_5,
        QuestionIds.Question_3_6,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_2 = {
        QuestionIds.Question_3_7,       
        QuestionIds.Question_3_8,
        QuestionIds.Question_3_9,
        QuestionIds.Question_3_10,
        QuestionIds.Question_3_11,
        QuestionIds.Question_3_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_3 = {
        QuestionIds.Question_4_3,
        QuestionIds.Question_4_4,       
        QuestionIds.Question_4_5,
        QuestionIds.Question_4_6,
        QuestionIds.Question_4_7,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_4 = {
        QuestionIds.Question_4_8, 
        QuestionIds.Question_4_9,
        QuestionIds.Question_4_10,
        QuestionIds.Question_4_11,
        QuestionIds.Question_4_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_5 = {
        QuestionIds.Question_5_5,
        QuestionIds.Question_5_6,                
        QuestionIds.Question_5_7,
        QuestionIds.Question_5_8,
        QuestionIds.Question_5_9,
        QuestionIds.Question_5_10,
        QuestionIds.Question_5_11,
        QuestionIds.Question_5_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_6 = {
        QuestionIds.Question_6_6,
        QuestionIds.Question_6_7,                
        QuestionIds.Question_6_8,
        QuestionIds.Question_6_9,
        QuestionIds.Question_6_10,
        QuestionIds.Question_6_11,
        QuestionIds.Question_6_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_7 = {
        QuestionIds.Question_7_7,
        QuestionIds.Question_7_8,
        QuestionIds.Question_7_9,
        QuestionIds.Question_7_10,
        QuestionIds.Question_7_11,
        QuestionIds.Question_7_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_8 = {
        QuestionIds.Question_8_8,
        QuestionIds.Question_8_9,
        QuestionIds.Question_8_10,
        QuestionIds.Question_8_11,
        QuestionIds.Question_8_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_9 = {
        QuestionIds.Question_9_9,
        QuestionIds.Question_9_10,
        QuestionIds.Question_9_11,
        QuestionIds.Question_9_12,
        QuestionIds.Question_10_10,
        QuestionIds.Question_10_11,
        QuestionIds.Question_10_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    private static QuestionIds[] Lesson_10 = {
        QuestionIds.Question_11_11,
        QuestionIds.Question_11_12,
        QuestionIds.Question_12_12,
        QuestionIds.NUM_QUESTIONS
    };

    //=====================================================================================================
    public static QuestionIds[][] AllLessons = {
        Lesson_1,
        Lesson_2,
        Lesson_3,
        Lesson_4,
        Lesson_5,
        Lesson_6,
        Lesson_7,
        Lesson_8,
        Lesson_9,
        Lesson_10
    };

    //=====================================================================================================
    public class LessonReviewInfo
    {
        //=====================================================================================================
        public int NumQuestions;
        public bool AllowReverseOrder;
        /// <summary>
        /// Index into AllLessons that selects which lesson's questions fill the review; the entries
        /// of LessonReviewData use 0 through 9 in order.
        /// </summary>
        public int LessonIndex;
        /// <summary>
        /// Cursor into QuestionArray for the question being asked. InitReview resets it to 0,
        /// NextReviewQuestion increments it, and ReviewError writes the result into this slot.
        /// </summary>
        public int QuestionCount;
        /// <summary>
        /// Review order of length NumQuestions. After InitReview every slot holds a real question
        /// id of this lesson, every lesson question appears at least once, and no two neighbouring
        /// slots hold the same id.
        /// </summary>
        public QuestionIds[] QuestionArray;
        /// <summary>
        /// Parallel to QuestionArray: the answer state recorded for each slot. It starts as
        /// Correct, so slots that were never marked read as correct.
        /// </summary>
        public AnswerStates[] QuestionResultArray;

        //=====================================================================================================
        public LessonReviewInfo(int numquestions, bool allowreverseorder, int lessonindex) {
            NumQuestions = numquestions;
            AllowReverseOrder = allowreverseorder;
            LessonIndex = lessonindex;
            // Arrays are allocated once here and refilled by each InitReview. Because
            // LessonReviewData holds static instances, each lesson has one shared object that
            // every review of that lesson reshuffles and overwrites.
            QuestionArray = new QuestionIds[NumQuestions];
            QuestionResultArray = new AnswerStates[NumQuestions];
        }

        //=====================================================================================================
        public void InitReview() {
            // Restarts the review cursor. The method then works in three passes: clear every slot,
            // scatter each lesson question once into a random slot, then fill the leftover slots
            // with random repeats that differ from both neighbours.
            QuestionCount = 0;
            // Number of real questions in the lesson, e.g. 4 for lesson index 0. It must not
            // exceed QuestionArray.Length, or the probing loop below would find no free slot and
            // never end; all ten lessons have at most 8.
            int questioncount = GetTotalQuestions(LessonIndex);
            for (int loop = 0; loop < QuestionArray.Length; loop++) {
                // NUM_QUESTIONS marks an empty slot for the two passes below, and every result
                // starts as Correct.
                QuestionArray[loop] = QuestionIds.NUM_QUESTIONS;
                QuestionResultArray[loop] = AnswerStates.Correct;
            }
            for (int loop = 0; loop < questioncount; loop++) {
                // Random start slot. The result is used directly as an array index, so it has to
                // fall below the array length.
                int index = CommonUtils.GetUnityRandomNumber(QuestionArray.Length);
                // Linear probing: step right past filled slots and wrap to slot 0 after the end.
                // With 10 slots, a start of 8 with slots 8 and 9 already taken lands on slot 0.
                while (QuestionArray[index] != QuestionIds.NUM_QUESTIONS) {
                    index++;
                    if (index >= QuestionArray.Length) {
                        index = 0;
                    }
                }
                // The loop counter walks the lesson array in order, so only the slot positions are
                // random, not which questions get placed.
                QuestionArray[index] = AllLessons[LessonIndex][loop];
            }
            // Second pass: each slot still holding the empty marker gets a repeat chosen at random
            // from the same lesson.
            for (int loop = 0; loop < QuestionArray.Length; loop++) {
                if (QuestionArray[loop] == QuestionIds.NUM_QUESTIONS) {
                    bool foundquestion = true;
                    while (foundquestion) {
                        // Draws from the lesson's questions until one differs from both
                        // neighbours. A right neighbour that is still the marker never equals a
                        // real id, so only questions already placed constrain the pick. Every
                        // lesson has at least three questions, so at most two candidates are
                        // excluded and a draw eventually succeeds.
                        QuestionIds testquestion = AllLessons[LessonIndex][CommonUtils.GetUnityRandomNumber(questioncount)];
                        // Slot 0 has no left neighbour; the short-circuit skips the lookup at
                        // index -1.
                        if (loop == 0 || QuestionArray[loop-1] != testquestion) {
                            // The same guard for the last slot keeps the lookup inside the array.
                            if (loop == QuestionArray.Length - 1 || QuestionArray[loop + 1] != testquestion) {
                                QuestionArray[loop] = testquestion;
                                foundquestion = false;
                            }
                        }
                    }
                }
            }
        }
    }

    //=====================================================================================================
    public enum AnswerStates
    {
        /// <summary>
        /// Correct is the default that InitReview writes into every result slot, so a slot changes
        /// only through ReviewError.
        /// </summary>
        Correct,
        /// <summary>
        /// Ranks worst. GetNumberPairAnswerState returns it as soon as any matching slot holds it,
        /// and IsReviewErrorFree fails on it for every lesson.
        /// </summary>
        Incorrect,
        /// <summary>
        /// Recorded when the learner asks for a picture or audio clue in a lesson above
        /// Globals.SimpleReviewThreshold. Lessons at or below that threshold still count as error
        /// free with this state.
        /// </summary>
        UsedClue
    }

    //=====================================================================================================
    public struct NumberPair
    {
        //=====================================================================================================
        public int LeftNumber;
        /// <summary>
        /// Left and right factors of a question. Their product is the expected answer, as the quiz
        /// compares the typed response with LeftNumber*RightNumber.
        /// </summary>
        public int RightNumber;
        public NumberPair(int leftnum, int rightnum) {
            LeftNumber = leftnum;
            RightNumber = rightnum;
        }
    }

    //=====================================================================================================
    public static LessonReviewInfo[] LessonReviewData = {
        new LessonReviewInfo(10, false, 0), //1
        new LessonReviewInfo(10, true, 1),  //2
        new LessonReviewInfo(10, true, 2),  //3
        new LessonReviewInfo(10, true, 3),  //4
        new LessonReviewInfo(10, true, 4),  //5
        new LessonReviewInfo(10, true, 5),  //6
        new LessonReviewInfo(10, true, 6),  //7
        new LessonReviewInfo(10, true, 7),  //8
        new LessonReviewInfo(10, true, 8),  //9
        new LessonReviewInfo(10, true, 9)  //10
    };

    //=====================================================================================================
    public enum ReviewDataTypes
    {
        Standard,
        NUM_ReviewDataTypes
    }

    //=====================================================================================================
    public struct BasicFrequency
    {
        //=====================================================================================================
        public int FreqLow;
        /// <summary>
        /// Range passed to CommonUtils.GetUnityRandomNumberRange by ResetBasicFrequency, setting
        /// how many quiz questions pass before a forced basic one. BasicFrequencyData holds one
        /// range per lesson, from (2,4) for the first lesson up to (4,12) for the last.
        /// </summary>
        public int FreqHigh;
        public BasicFrequency(int low, int high) {
            FreqLow = low;
            FreqHigh = high;
        }
    }

    //=====================================================================================================
    public static BasicFrequency[] BasicFrequencyData = {
        new BasicFrequency(2,4),
        new BasicFrequency(2,4),
        new BasicFrequency(3,6),
        new BasicFrequency(3,6),
        new BasicFrequency(3,6),
        new BasicFrequency(4,8),
        new BasicFrequency(4,8),
        new BasicFrequency(4,10),
        new BasicFrequency(4,12),
        new BasicFrequency(4,12)
    };

    //=====================================================================================================
    public struct QuestionInfo
    {
        //=====================================================================================================
        public QuestionIds Id;
        /// <summary>
        /// Each question part is a sound plus the timing table stepped while it plays.
        /// StartJingleQuestion picks one pair per QuestionParts value and starts from the base
        /// pair.
        /// </summary>
        public ChannelManager.GameSounds jingle_base;
        public ChannelManager.GameSounds jingle_answer;
        /// <summary>
        /// The answer-correct part usually replays the answer sound. 7x7 is the exception: it uses
        /// a short answer sound for the answer part and the full one here. The table is
        /// FTBasicAnswerCorrect except for 3x6, whose FTAnswerCorrectMusicOn also brings the
        /// background music back at 7 s.
        /// </summary>
        public ChannelManager.GameSounds jingle_answercorrect;
        public ChannelManager.GameSounds jingle_noanswer;
        public ChannelManager.GameSounds jingle_noanswerloop;
        /// <summary>
        /// The ending table is FTData1, a lone Stop at 0, for every question except 4x3. Its
        /// FT4x3Ending schedules EndingInfo4x3 at 2 s and stops at 10 s.
        /// </summary>
        public ChannelManager.GameSounds jingle_ending;
        /// <summary>
        /// In every QuestionData entry, both skip parts use review_bongo_base with
        /// FTBasicSkipNoAnswerLoop and FTBasicSkipAnswerCorrect.
        /// </summary>
        public ChannelManager.GameSounds jingle_skipnoanswerloop;
        public ChannelManager.GameSounds jingle_skipanswercorrect;
        /// <summary>
        /// Timing tables are shared arrays. Many QuestionData entries point at the same FTBasic...
        /// table, so editing an entry in a shared table changes every question that uses it.
        /// </summary>
        public FunctionTiming[] FTimers_base;
        public FunctionTiming[] FTimers_answer;
        public FunctionTiming[] FTimers_answercorrect;
        public FunctionTiming[] FTimers_noanswer;
        public FunctionTiming[] FTimers_noanswerloop;
        public FunctionTiming[] FTimers_ending;
        public FunctionTiming[] FTimers_skipnoanswerloop;
        public FunctionTiming[] FTimers_skipanswercorrect;

        //=====================================================================================================
        public QuestionInfo(QuestionIds id, 
                            ChannelManager.GameSounds jb, FunctionTiming[] ftb,
                            ChannelManager.GameSounds ja, FunctionTiming[] fta,
                            ChannelManager.GameSounds jac, FunctionTiming[] ftac,
                            ChannelManager.GameSounds jn, FunctionTiming[] ftn,
                            ChannelManager.GameSounds jnl, FunctionTiming[] ftnl,
                            ChannelManager.GameSounds je, FunctionTiming[] fte,
                            ChannelManager.GameSounds jsnl, FunctionTiming[] ftsnl,
                            ChannelManager.GameSounds jsac, FunctionTiming[] ftsac) {
            // Parameters come in sound-and-table pairs in the order base, answer, answer-correct,
            // no-answer, no-answer-loop, ending, skip-no-answer-loop and skip-answer-correct.
            // QuestionData relies on this positional order, so swapping two pairs silently swaps
            // those parts for every question.
            Id = id;
            jingle_base = jb;
            FTimers_base = ftb;
            jingle_answer = ja;
            jingle_answercorrect = jac;
            FTimers_answer = fta;
            FTimers_answercorrect = ftac;
            jingle_noanswer = jn;
            jingle_noanswerloop = jnl;
            FTimers_noanswer = ftn;
            FTimers_noanswerloop = ftnl;
            jingle_ending = je;
            FTimers_ending = fte;
            jingle_skipnoanswerloop = jsnl;
            FTimers_skipnoanswerloop = ftsnl;
            jingle_skipanswercorrect = jsac;
            FTimers_skipanswercorrect = ftsac;
        }
    }

    //=====================================================================================================
    public struct ReviewInfo
    {
        //=====================================================================================================
        public QuestionIds Id;
        /// <summary>
        /// Reduced form of QuestionInfo with only a base pair and a no-answer-loop pair, read by
        /// StartJingleReview from ReviewData.
        /// </summary>
        public ChannelManager.GameSounds jingle_base;
        public ChannelManager.GameSounds jingle_noanswerloop;
        public FunctionTiming[] FTimers_base;
        public FunctionTiming[] FTimers_noanswerloop;

        //=====================================================================================================
        public ReviewInfo(QuestionIds id, 
                          ChannelManager.GameSounds jb, FunctionTiming[] ftb,
                          ChannelManager.GameSounds jnl, FunctionTiming[] ftnl) {
            Id = id;
            jingle_base = jb;
            FTimers_base = ftb;
            jingle_noanswerloop = jnl;
            FTimers_noanswerloop = ftnl;
        }
    }

    //=====================================================================================================
    public struct FunctionTiming
    {
        //=====================================================================================================
        public TimerFunctions tfunction;
        /// <summary>
        /// Seconds after m_starttime at which Update fires tfunction. Update checks entries
        /// strictly in array order, so an entry runs only after all earlier entries have run, even
        /// if its own time is smaller.
        /// </summary>
        public float elapsedtime;

        //=====================================================================================================
        public FunctionTiming(TimerFunctions tf, float elapsed) {
            tfunction = tf;
            elapsedtime = elapsed;
        }
    }

    //=====================================================================================================
    public static FunctionTiming[] FTData1 = {
        new FunctionTiming(TimerFunctions.Stop, 0)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTDefaultBase = {
        new FunctionTiming(TimerFunctions.Initialize,       0.1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.25f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,  3f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop, 5.15f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.2f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter, 9.3f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop, 13f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,    13f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,    14.3f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom, 16.7f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20.2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard, 21.8f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      23.6f ),
        new FunctionTiming(TimerFunctions.Stop,             29f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x3Base = {
        new FunctionTiming(TimerFunctions.Initialize,       1),
        new FunctionTiming(TimerFunctions.SkipHelp3x3,      1.45f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbers,2.5f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,  9f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,12.85f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,12.9f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter, 16.5f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop, 20f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,    20f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,    21.75f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom, 23.75f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,27.5f),
        new FunctionTiming(TimerFunctions.PulsePictureCard, 29.25f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      31f ),
        new FunctionTiming(TimerFunctions.Stop,             34)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x4Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbers,0),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,3.1f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,4.7f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,4.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,8.5f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,12.1f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,12.1f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,13.8f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,15.8f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,19.4f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,21.1f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23f ),
        new FunctionTiming(TimerFunctions.Stop,25f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x5Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,4f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,6.35f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,6.4f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,10.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,14f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,14f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,15.6f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,17.5f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,21.25f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,23f),
        new FunctionTiming(TimerFunctions.PulseAnswer,25.2f ),
        new FunctionTiming(TimerFunctions.Stop,30f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x6Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,4f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,5.45f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.5f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,9.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,13f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,13f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,14.7f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,16.6f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20.2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,22f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23.7f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,27.5f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,29.3f),
        new FunctionTiming(TimerFunctions.PulseAnswer,31f ),
        new FunctionTiming(TimerFunctions.Stop,40f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x7Base = {
        new FunctionTiming(TimerFunctions.Initialize,1),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,5f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,7.45f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,7.5f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,11.3f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,15f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,15f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,17f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,18.7f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,22.3f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,24.1f),
        new FunctionTiming(TimerFunctions.PulseAnswer,25.8f ),
        new FunctionTiming(TimerFunctions.Stop,30f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x8Base = {
        new FunctionTiming(TimerFunctions.Initialize,0.1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,3.25f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,4.95f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,9f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,12.3f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,12.3f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,14.3f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,16f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,19.8f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,21.6f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23.5f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,27.2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,28.9f),
        new FunctionTiming(TimerFunctions.PulseAnswer,31f ),
        new FunctionTiming(TimerFunctions.Stop,35f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x9Base = {
        new FunctionTiming(TimerFunctions.Initialize,0.1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.25f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,3f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,4.35f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,4.4f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,8.2f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,11.8f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,11.8f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,13.6f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,15.6f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,19.2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,20.9f),
        new FunctionTiming(TimerFunctions.PulseAnswer,22.8f ),
        new FunctionTiming(TimerFunctions.Stop,25)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x12Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,4.2f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,5.45f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.5f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,9.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,12.9f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,12.9f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,14.8f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,16.5f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20.1f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,22f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23.9f),
        new FunctionTiming(TimerFunctions.Stop,30f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x3Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,4f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,5.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.3f),
        new FunctionTiming(TimerFunctions.LargeNumbersSkid,8.8f),
        new FunctionTiming(TimerFunctions.Switcheroo,15f ),
        new FunctionTiming(TimerFunctions.Stop,30f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x4Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,4f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,5.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.3f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,8.7f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,12.6f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,12.6f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,14.4f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,16.4f),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,21.7f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23.6f),
        new FunctionTiming(TimerFunctions.Stop,30f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x5Base = {
        new FunctionTiming(TimerFunctions.Initialize,0.1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.25f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,3f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,5.15f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.2f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,9.3f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,12.9f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,12.9f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,14.3f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,16.7f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20.2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,22f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23.6f ),
        new FunctionTiming(TimerFunctions.Stop,27)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x6Base = {
        new FunctionTiming(TimerFunctions.Initialize,1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbers,0),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,5f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,6.35f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,6.4f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,10.2f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,17.6f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,17.6f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,19.4f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,21.2f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,28.5f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,30.25f),
        new FunctionTiming(TimerFunctions.PulseAnswer,32f ),
        new FunctionTiming(TimerFunctions.PulseAnswer,35.6f),
        new FunctionTiming(TimerFunctions.Stop,40f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x7Base = {
        new FunctionTiming(TimerFunctions.Initialize,1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbers,0.2f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,6f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,7.55f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,7.6f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,11.3f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,15f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,15f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,16.7f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,18.7f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,22.3f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,24.1f),
        new FunctionTiming(TimerFunctions.PulseAnswer,25.9f ),
        new FunctionTiming(TimerFunctions.Stop,28)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x8Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,4f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,5.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.3f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,9.2f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,12.8f ),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,12.8f ),
        new FunctionTiming(TimerFunctions.FadeInCardPic,14.6f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,16.5f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20.2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,21.9f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23.7f ),
        new FunctionTiming(TimerFunctions.Stop,30f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x9Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,1.8f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,3.35f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,3.4f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,7.1f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,10.7f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,10.7f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,12.5f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,14.2f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,18f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,19.9f),
        new FunctionTiming(TimerFunctions.PulseAnswer,21.7f ),
        new FunctionTiming(TimerFunctions.Stop,24)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x7Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,2f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,3.75f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,3.8f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,7.8f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,11.8f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,11.8f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,13.8f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,15.8f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20.1f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,22f),
        new FunctionTiming(TimerFunctions.PulseAnswer,24.1f ),
        new FunctionTiming(TimerFunctions.Stop,26)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x8Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,2.5f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,3.75f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,3.8f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,7.2f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,10.5f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,10.5f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,12.2f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,14f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,17.2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,19f),
        new FunctionTiming(TimerFunctions.PulseAnswer,20.6f),
        new FunctionTiming(TimerFunctions.Stop,22)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x9Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,1.4f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,2.65f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,2.7f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,6.5f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,10.2f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,10.2f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,12f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,13.8f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,17.4f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,19.2f),
        new FunctionTiming(TimerFunctions.PulseAnswer,21.1f),
        new FunctionTiming(TimerFunctions.Stop,23 )
    };

    //=====================================================================================================
    public static FunctionTiming[] FT7x7Base = {
        new FunctionTiming(TimerFunctions.Initialize,0.1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbers,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,6f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,7.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,8.3f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,12f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,15.65f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,15.65f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,17.5f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,19.3f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,22.9f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,24.7f),
        new FunctionTiming(TimerFunctions.PulseAnswer,26.6f ),
        new FunctionTiming(TimerFunctions.Stop,30f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT7x8Base = {
        new FunctionTiming(TimerFunctions.Initialize,0),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.2f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,4f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,5.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,5.3f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,8.6f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,18.7f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,18.7f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,20f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,21.9f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,31.95f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,33.5f),
        new FunctionTiming(TimerFunctions.PulseAnswer,35.1f ),
        new FunctionTiming(TimerFunctions.Stop,38)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT8x8Base = {
        new FunctionTiming(TimerFunctions.Initialize,0.1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbersFast,0.25f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,3f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,4.75f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,4.8f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,8.9f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,12.6f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,12.6f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,14.6f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,16.2f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,20.1f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,21.8f),
        new FunctionTiming(TimerFunctions.PulseAnswer,23.6f ),
        new FunctionTiming(TimerFunctions.Stop,29)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT8x9Base = {
        new FunctionTiming(TimerFunctions.Initialize,0.1f),
        new FunctionTiming(TimerFunctions.IntroLargeNumbers,0.1f),
        new FunctionTiming(TimerFunctions.FadeOutQuestion,8f),
        new FunctionTiming(TimerFunctions.SkipToNoAnswerLoop,10.25f),
        new FunctionTiming(TimerFunctions.FlyInQuestionCenter,10.3f),
        new FunctionTiming(TimerFunctions.ShowAnswerCenter,14f),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,17.7f),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,17.7f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,19.65f ),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,21.3f ),
        new FunctionTiming(TimerFunctions.HighlightQuestion,25f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,26.7f),
        new FunctionTiming(TimerFunctions.PulseAnswer,28.6f ),
        new FunctionTiming(TimerFunctions.Stop,30)
    };

    //=====================================================================================================
    public enum ReviewParts
    {
        /// <summary>
        /// StartJingleReview acts only on BongoBase and NoAnswerLoop. None and NUM_STAGES make it
        /// return without starting a sound, although it has already switched m_FTData to the review
        /// base table.
        /// </summary>
        BongoBase,
        NoAnswerLoop,
        None,
        NUM_STAGES
    }

    //=====================================================================================================
    public enum QuestionParts
    {
        /// <summary>
        /// Selects which QuestionInfo pair StartJingleQuestion plays. None and NUM_STAGES reach its
        /// default branch and return before anything is played.
        /// </summary>
        Base,
        /// <summary>
        /// Every answer table starts with FadeOutCardPicAlways and FadeOutAnswer at 0 and schedules
        /// YourTurnClip a few seconds before its Stop.
        /// </summary>
        Answer,
        AnswerCorrect,
        /// <summary>
        /// No-answer tables show the answer with ShowAnswerBottomMissing shortly before stopping;
        /// FT4x6NoAnswer also pulses the answer afterwards.
        /// </summary>
        NoAnswer,
        NoAnswerLoop,
        Ending,
        /// <summary>
        /// Skip parts play the review bongo sound with their own tables, which end sooner than the
        /// normal loop: FTBasicSkipNoAnswerLoop stops at 7 s, FTBasicNoAnswerLoop at 10 s.
        /// </summary>
        SkipNoAnswerLoop,
        SkipAnswerCorrect,
        None,
        NUM_STAGES
    }

    //=====================================================================================================
    public enum TimerFunctions
    {
        /// <summary>
        /// Actions that a timing table can schedule. RunTimerFunction has a case for every value;
        /// most forward to LargeNumbers, and some are gated on the quit icon or the arrow state.
        /// </summary>
        IntroLargeNumbers,
        IntroLargeNumbersFast,
        FlyInQuestionCenter,
        FlyInQuestionTop,
        FlyInQuestionTopBackwards,
        FadeOutQuestion,
        HighlightQuestion,
        HighlightQuestionBackwards,
        TiltAndTurnQuestion,
        FadeInCardPic,
        FadeOutCardPic,
        FadeOutCardPicAlways,
        ColorPic,
        ShowAnswerCenter,
        ShowAnswerBottom,
        ShowAnswerBottomMissing,
        ShowAnswerFinale,
        /// <summary>
        /// Switcheroo and LargeNumbersSkid are scheduled only by FT4x3Base, which replaces the
        /// usual answer display of the other base tables.
        /// </summary>
        Switcheroo,
        LargeNumbersSkid,
        /// <summary>
        /// Scheduled only by FT4x3Ending.
        /// </summary>
        EndingInfo4x3,
        /// <summary>
        /// Every no-answer-loop table schedules this to check the typed text against the current
        /// factors.
        /// </summary>
        VerifyTypeTextValue,
        PulseAnswer,
        PulseAnswerAndYellow,
        PulsePictureCard,
        /// <summary>
        /// First entry of every base table. It loads the factors into the display and resets quit
        /// state before anything animates.
        /// </summary>
        Initialize,
        /// <summary>
        /// Scheduled only by FT3x3Base.
        /// </summary>
        SkipHelp3x3,
        YourTurnClip,
        FadeOutAnswer,
        FinaleKickOff,
        RemoveQuitButton,
        /// <summary>
        /// EstablishReviewQuestion and MakeSwitcherooClickable are scheduled only by FTBongoReview.
        /// </summary>
        EstablishReviewQuestion,
        VerifyReviewValue,
        /// <summary>
        /// Scheduled only by FTAnswerCorrectMusicOn, which only 3x6 uses.
        /// </summary>
        TurnOnBackgroundMusic,
        ActivateKeyboard,
        MakeSwitcherooClickable,
        /// <summary>
        /// Every base table schedules this 0.05 s before FlyInQuestionCenter; in FT7x7Base the gap
        /// is 1.05 s. If the arrow was clicked, the base jingle is cut at that point.
        /// </summary>
        SkipToNoAnswerLoop,
        /// <summary>
        /// Must close every timing table. It clears m_questionactive, which is the only thing that
        /// stops Update from reading past the end of the table.
        /// </summary>
        Stop
    }

    //=====================================================================================================
    public static FunctionTiming[] FT3x3Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6),
        new FunctionTiming(TimerFunctions.Stop,           10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x4Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6),
        new FunctionTiming(TimerFunctions.Stop,           10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x5Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.9f),
        new FunctionTiming(TimerFunctions.Stop,           10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x6Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.9f),
        new FunctionTiming(TimerFunctions.Stop,           10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x7Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 7),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x8Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.5f),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x9Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.5f),
        new FunctionTiming(TimerFunctions.Stop,           8)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x12Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 7.3F),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x3Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,      0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTopBackwards,      0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.5f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.5f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.5f),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x4Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.5f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.5f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.5f),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x5Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 7.4f),
        new FunctionTiming(TimerFunctions.Stop,           10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x6Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .05f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2.1f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.8f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.8f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      7.4f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 10.3f),
        new FunctionTiming(TimerFunctions.Stop,           12)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x7Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 7.3F),
        new FunctionTiming(TimerFunctions.Stop,           10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x8Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.8f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.8f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.8f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.8f),
        new FunctionTiming(TimerFunctions.Stop,           8)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x7Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4.5f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4.5f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 8),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x8Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.75f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.75f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.3f),
        new FunctionTiming(TimerFunctions.Stop,           8)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT7x8Answer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.75f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.75f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       4),
        new FunctionTiming(TimerFunctions.PulseAnswer,      4),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.9f),
        new FunctionTiming(TimerFunctions.Stop,           10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicPushOutAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.75f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.75f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 6.6f),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicPushOutAnswerExtraTime = {
        new FunctionTiming(TimerFunctions.FadeOutCardPicAlways,   0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTop,       0),
        new FunctionTiming(TimerFunctions.FadeInCardPic,        1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottom,       3.75f),
        new FunctionTiming(TimerFunctions.PulseAnswer,      3.75f),
        new FunctionTiming(TimerFunctions.YourTurnClip, 7),
        new FunctionTiming(TimerFunctions.Stop,           9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicAnswerCorrect = {
        new FunctionTiming(TimerFunctions.RemoveQuitButton,  0),
        new FunctionTiming(TimerFunctions.FinaleKickOff,  .25f),        
        new FunctionTiming(TimerFunctions.FadeInCardPic,  1.5f),
        new FunctionTiming(TimerFunctions.ShowAnswerFinale, 4),
        new FunctionTiming(TimerFunctions.Stop, 6)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicSkipAnswerCorrect = {
        new FunctionTiming(TimerFunctions.RemoveQuitButton,  0),
        new FunctionTiming(TimerFunctions.FinaleKickOff,  .25f),        
        new FunctionTiming(TimerFunctions.FadeInCardPic,  1.5f),
        new FunctionTiming(TimerFunctions.ShowAnswerFinale, 4),
        new FunctionTiming(TimerFunctions.Stop, 6)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTAnswerCorrectMusicOn = {       
        new FunctionTiming(TimerFunctions.FinaleKickOff,  .25f),        
        new FunctionTiming(TimerFunctions.FadeInCardPic,  1.5f),
        new FunctionTiming(TimerFunctions.ShowAnswerFinale, 4),
        new FunctionTiming(TimerFunctions.TurnOnBackgroundMusic, 7),
        new FunctionTiming(TimerFunctions.Stop, 9)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicNoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .25f),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  4),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,5.5f),
        new FunctionTiming(TimerFunctions.Stop, 10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicSkipNoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard, 0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer, 0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic, 0),
        new FunctionTiming(TimerFunctions.HighlightQuestion, .25f),
        new FunctionTiming(TimerFunctions.HighlightQuestion, 4),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue, 5.5f),
        new FunctionTiming(TimerFunctions.Stop, 7)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicPushOutNoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  3.6f),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,5.25f),
        new FunctionTiming(TimerFunctions.Stop, 8)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT3x8NoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .25f),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  3.5f),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,5.5f),
        new FunctionTiming(TimerFunctions.Stop, 10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x3NoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestionBackwards,  .1f),
        new FunctionTiming(TimerFunctions.HighlightQuestionBackwards,  4),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,5.5f),
        new FunctionTiming(TimerFunctions.Stop, 10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x4NoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .1f),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,5.5f),
        new FunctionTiming(TimerFunctions.Stop, 10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x6NoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .25f),
        new FunctionTiming(TimerFunctions.HighlightQuestionBackwards,  3.8f),
        new FunctionTiming(TimerFunctions.HighlightQuestionBackwards,  7.3f),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,9.5f),
        new FunctionTiming(TimerFunctions.Stop, 12)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x8NoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .05f),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  3.7f),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,5.5f),
        new FunctionTiming(TimerFunctions.Stop, 10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x7NoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FadeOutCardPic,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .1f),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  4.2f),
        new FunctionTiming(TimerFunctions.VerifyTypeTextValue,6.2f),
        new FunctionTiming(TimerFunctions.Stop, 8)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicNoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .25f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,  2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  4),
        new FunctionTiming(TimerFunctions.Stop,6)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBasicPushOutNoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  0),
        new FunctionTiming(TimerFunctions.PulsePictureCard,  1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  3.6f),
        new FunctionTiming(TimerFunctions.Stop,5)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x3NoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.FlyInQuestionTopBackwards,  .25f),
        new FunctionTiming(TimerFunctions.FadeInCardPic,  2),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  4),
        new FunctionTiming(TimerFunctions.Stop,5)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x4NoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  0),
        new FunctionTiming(TimerFunctions.PulsePictureCard,  1.75f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  3.5f),
        new FunctionTiming(TimerFunctions.Stop,5)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x6NoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .25f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,  1.8f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  3.85f),
        new FunctionTiming(TimerFunctions.PulseAnswer,  7.35f),
        new FunctionTiming(TimerFunctions.Stop,10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x8NoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .05f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,  1.8f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  3.8f),
        new FunctionTiming(TimerFunctions.Stop,5)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x7NoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .3f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,  2.1f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  3.9f),
        new FunctionTiming(TimerFunctions.Stop,5)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT6x9NoAnswer = {
        new FunctionTiming(TimerFunctions.FadeOutAnswer,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .2f),
        new FunctionTiming(TimerFunctions.PulsePictureCard,  2.3f),
        new FunctionTiming(TimerFunctions.ShowAnswerBottomMissing,  4.1f),
        new FunctionTiming(TimerFunctions.Stop,5.5f)
    };

    //=====================================================================================================
    public static FunctionTiming[] FT4x3Ending = {
        new FunctionTiming(TimerFunctions.EndingInfo4x3,  2),
        new FunctionTiming(TimerFunctions.Stop,10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTBongoReview = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  .25f),
        new FunctionTiming(TimerFunctions.EstablishReviewQuestion,  .25f),
        new FunctionTiming(TimerFunctions.MakeSwitcherooClickable,  2),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  4),
        new FunctionTiming(TimerFunctions.VerifyReviewValue,5.75f),
        new FunctionTiming(TimerFunctions.Stop,10)
    };

    //=====================================================================================================
    public static FunctionTiming[] FTReviewNoAnswerLoop = {
        new FunctionTiming(TimerFunctions.ActivateKeyboard,  0),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  .25f),
        new FunctionTiming(TimerFunctions.HighlightQuestion,  4),
        new FunctionTiming(TimerFunctions.VerifyReviewValue,5.5f),
        new FunctionTiming(TimerFunctions.Stop,10)
    };

    //=====================================================================================================
    public static QuestionInfo[] QuestionData = {       
        new QuestionInfo(QuestionIds.Question_3_3,
                         ChannelManager.GameSounds.Jingle_3x3Base,    FT3x3Base,
                         ChannelManager.GameSounds.Jingle_3x3Answer,  FT3x3Answer,
                         ChannelManager.GameSounds.Jingle_3x3Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x3NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x3NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x3Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_4,
                         ChannelManager.GameSounds.Jingle_3x4Base,    FT3x4Base,
                         ChannelManager.GameSounds.Jingle_3x4Answer,  FT3x4Answer,
                         ChannelManager.GameSounds.Jingle_3x4Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x4NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x4NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x4Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_5,
                         ChannelManager.GameSounds.Jingle_3x5Base,    FT3x5Base,
                         ChannelManager.GameSounds.Jingle_3x5Answer,  FT3x5Answer,
                         ChannelManager.GameSounds.Jingle_3x5Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x5NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x5NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x5Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_6,
                         ChannelManager.GameSounds.Jingle_3x6Base,    FT3x6Base,
                         ChannelManager.GameSounds.Jingle_3x6Answer,  FT3x6Answer,
                         ChannelManager.GameSounds.Jingle_3x6Answer,  FTAnswerCorrectMusicOn,
                         ChannelManager.GameSounds.Jingle_3x6NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x6NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x6Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_7,          
                         ChannelManager.GameSounds.Jingle_3x7Base,    FT3x7Base,
                         ChannelManager.GameSounds.Jingle_3x7Answer,  FT3x7Answer,
                         ChannelManager.GameSounds.Jingle_3x7Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x7NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x7NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x7Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_8,          
                         ChannelManager.GameSounds.Jingle_3x8Base,    FT3x8Base,
                         ChannelManager.GameSounds.Jingle_3x8Answer,  FT3x8Answer,
                         ChannelManager.GameSounds.Jingle_3x8Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x8NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x8NoAnswer,FT3x8NoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x8Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_9,          
                         ChannelManager.GameSounds.Jingle_3x9Base,    FT3x9Base,
                         ChannelManager.GameSounds.Jingle_3x9Answer,  FT3x9Answer,
                         ChannelManager.GameSounds.Jingle_3x9Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x9NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x9NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x9Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_10,         
                         ChannelManager.GameSounds.Jingle_3x10Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_3x10Answer, FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_3x10Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x10Ending, FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_11,         
                         ChannelManager.GameSounds.Jingle_3x11Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_3x11Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_3x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_3_12,         
                         ChannelManager.GameSounds.Jingle_3x12Base,   FT3x12Base,
                         ChannelManager.GameSounds.Jingle_3x12Answer, FT3x12Answer,
                         ChannelManager.GameSounds.Jingle_3x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x12NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_3x12NoAnswer, FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x12Ending, FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_3,          
                         ChannelManager.GameSounds.Jingle_4x3Base,    FT4x3Base,
                         ChannelManager.GameSounds.Jingle_3x4Answer,  FT4x3Answer,
                         ChannelManager.GameSounds.Jingle_3x4Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_3x4NoAnswer,FT4x3NoAnswer,
                         ChannelManager.GameSounds.Jingle_3x4NoAnswer,FT4x3NoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_3x4Ending,  FT4x3Ending,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_4,          
                         ChannelManager.GameSounds.Jingle_4x4Base,    FT4x4Base,
                         ChannelManager.GameSounds.Jingle_4x4Answer,  FT4x4Answer,
                         ChannelManager.GameSounds.Jingle_4x4Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x4NoAnswer,FT4x4NoAnswer,
                         ChannelManager.GameSounds.Jingle_4x4NoAnswer,FT4x4NoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x4Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_5,          
                         ChannelManager.GameSounds.Jingle_4x5Base,    FT4x5Base,
                         ChannelManager.GameSounds.Jingle_4x5Answer,  FT4x5Answer,
                         ChannelManager.GameSounds.Jingle_4x5Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x5NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_4x5NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x5Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_6,          
                         ChannelManager.GameSounds.Jingle_4x6Base,    FT4x6Base,
                         ChannelManager.GameSounds.Jingle_4x6Answer,  FT4x6Answer,
                         ChannelManager.GameSounds.Jingle_4x6Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x6NoAnswer,FT4x6NoAnswer,
                         ChannelManager.GameSounds.Jingle_4x6NoAnswer,FT4x6NoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x6Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_7,          
                         ChannelManager.GameSounds.Jingle_4x7Base,    FT4x7Base,
                         ChannelManager.GameSounds.Jingle_4x7Answer,  FT4x7Answer,
                         ChannelManager.GameSounds.Jingle_4x7Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x7NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_4x7NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x7Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_8,          
                         ChannelManager.GameSounds.Jingle_4x8Base,    FT4x8Base,
                         ChannelManager.GameSounds.Jingle_4x8Answer,  FT4x8Answer,
                         ChannelManager.GameSounds.Jingle_4x8Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x8NoAnswer,FT4x8NoAnswer,
                         ChannelManager.GameSounds.Jingle_4x8NoAnswer,FT4x8NoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x8Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_9,          
                         ChannelManager.GameSounds.Jingle_4x9Base,    FT4x9Base,
                         ChannelManager.GameSounds.Jingle_4x9Answer,  FT4x8Answer,
                         ChannelManager.GameSounds.Jingle_4x9Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x9NoAnswer,FT4x8NoAnswer,
                         ChannelManager.GameSounds.Jingle_4x9NoAnswer,FT4x8NoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x9Ending, FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_10,         
                         ChannelManager.GameSounds.Jingle_4x10Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_4x10Answer, FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_4x10Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_4x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x10Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_11,         
                         ChannelManager.GameSounds.Jingle_4x11Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_4x11Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_4x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_4x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_4_12,         
                         ChannelManager.GameSounds.Jingle_4x12Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_4x12Answer, FTBasicAnswer,
                         ChannelManager.GameSounds.Jingle_4x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_4x12NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_4x12NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_4x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_5_5,          
                         ChannelManager.GameSounds.Jingle_5x5Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x5Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_5x5Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x5NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x5NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x5Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_5_6,          
                         ChannelManager.GameSounds.Jingle_5x6Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x6Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_5x6Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x6NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x6NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x6Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_5_7,          
                         ChannelManager.GameSounds.Jingle_5x7Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x7Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_5x7Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x7NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x7NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x7Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_5_8,          
                         ChannelManager.GameSounds.Jingle_5x8Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x8Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_5x8Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x8NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x8NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x8Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_5_9,          
                         ChannelManager.GameSounds.Jingle_5x9Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x9Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_5x9Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x9NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x9NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x9Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_5_10,          
                         ChannelManager.GameSounds.Jingle_5x10Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x10Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_5x10Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x10Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_5_11,          
                         ChannelManager.GameSounds.Jingle_5x11Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x11Answer,  FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_5x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_5_12,          
                         ChannelManager.GameSounds.Jingle_5x12Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_5x12Answer,  FTBasicAnswer,
                         ChannelManager.GameSounds.Jingle_5x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_5x12NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_5x12NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_5x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_6_6,          
                         ChannelManager.GameSounds.Jingle_6x6Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_6x6Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_6x6Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_6x6NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_6x6NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_6x6Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_6_7,          
                         ChannelManager.GameSounds.Jingle_6x7Base,    FT6x7Base,
                         ChannelManager.GameSounds.Jingle_6x7Answer,  FT6x7Answer,
                         ChannelManager.GameSounds.Jingle_6x7Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_6x7NoAnswer,FT6x7NoAnswer,
                         ChannelManager.GameSounds.Jingle_6x7NoAnswer,FT6x7NoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_6x7Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_6_8,          
                         ChannelManager.GameSounds.Jingle_6x8Base,    FT6x8Base,
                         ChannelManager.GameSounds.Jingle_6x8Answer,  FT6x8Answer,
                         ChannelManager.GameSounds.Jingle_6x8Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_6x8NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_6x8NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_6x8Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_6_9,          
                         ChannelManager.GameSounds.Jingle_6x9Base,    FT6x9Base,
                         ChannelManager.GameSounds.Jingle_6x9Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_6x9Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_6x9NoAnswer,FT6x9NoAnswer,
                         ChannelManager.GameSounds.Jingle_6x9NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_6x9Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),          
         new QuestionInfo(QuestionIds.Question_6_10,         
                         ChannelManager.GameSounds.Jingle_6x10Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_6x10Answer, FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_6x10Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_6x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_6x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_6x10Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_6_11,         
                         ChannelManager.GameSounds.Jingle_6x11Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_6x11Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_6x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_6x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_6x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_6x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_6_12,         
                         ChannelManager.GameSounds.Jingle_6x12Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_6x12Answer, FTBasicAnswer,
                         ChannelManager.GameSounds.Jingle_6x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_6x12NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_6x12NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_6x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_7_7,          
                         ChannelManager.GameSounds.Jingle_7x7Base,    FT7x7Base,
                         ChannelManager.GameSounds.Jingle_7x7AnswerShort,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_7x7Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_7x7NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_7x7NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_7x7Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_7_8,          
                         ChannelManager.GameSounds.Jingle_7x8Base,    FT7x8Base,
                         ChannelManager.GameSounds.Jingle_7x8Answer,  FT7x8Answer,
                         ChannelManager.GameSounds.Jingle_7x8Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_7x8NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_7x8NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_7x8Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_7_9,          
                         ChannelManager.GameSounds.Jingle_7x9Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_7x9Answer,  FTBasicAnswer,
                         ChannelManager.GameSounds.Jingle_7x9Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_7x9NoAnswer,FTBasicNoAnswer,
                         ChannelManager.GameSounds.Jingle_7x9NoAnswer,FTBasicNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_7x9Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_7_10,         
                         ChannelManager.GameSounds.Jingle_7x10Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_7x10Answer, FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_7x10Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_7x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_7x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_7x10Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_7_11,         
                         ChannelManager.GameSounds.Jingle_7x11Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_7x11Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_7x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_7x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_7x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_7x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_7_12,         
                         ChannelManager.GameSounds.Jingle_7x12Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_7x12Answer, FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_7x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_7x12NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_7x12NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_7x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_8_8,          
                         ChannelManager.GameSounds.Jingle_8x8Base,    FT8x8Base,
                         ChannelManager.GameSounds.Jingle_8x8Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_8x8Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_8x8NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_8x8NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_8x8Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_8_9,          
                         ChannelManager.GameSounds.Jingle_8x9Base,    FT8x9Base,
                         ChannelManager.GameSounds.Jingle_8x9Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_8x9Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_8x9NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_8x9NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_8x9Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_8_10,         
                         ChannelManager.GameSounds.Jingle_8x10Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_8x10Answer, FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_8x10Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_8x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_8x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_8x10Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_8_11,         
                         ChannelManager.GameSounds.Jingle_8x11Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_8x11Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_8x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_8x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_8x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_8x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_8_12,         
                         ChannelManager.GameSounds.Jingle_8x12Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_8x12Answer, FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_8x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_8x12NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_8x12NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_8x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
        new QuestionInfo(QuestionIds.Question_9_9,          
                         ChannelManager.GameSounds.Jingle_9x9Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_9x9Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_9x9Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_9x9NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_9x9NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_9x9Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_9_10,          
                         ChannelManager.GameSounds.Jingle_9x10Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_9x10Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_9x10Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_9x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_9x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_9x10Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_9_11,          
                         ChannelManager.GameSounds.Jingle_9x11Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_9x11Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_9x11Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_9x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_9x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_9x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_9_12,          
                         ChannelManager.GameSounds.Jingle_9x12Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_9x12Answer,  FTBasicPushOutAnswer,
                         ChannelManager.GameSounds.Jingle_9x12Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_9x12NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_9x12NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_9x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_10_10,          
                         ChannelManager.GameSounds.Jingle_10x10Base,    FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_10x10Answer,  FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_10x10Answer,  FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_10x10NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_10x10NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_10x10Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_10_11,         
                         ChannelManager.GameSounds.Jingle_10x11Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_10x11Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_10x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_10x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_10x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_10x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_10_12,         
                         ChannelManager.GameSounds.Jingle_10x12Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_10x12Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_10x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_10x12NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_10x12NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_10x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_11_11,         
                         ChannelManager.GameSounds.Jingle_11x11Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_11x11Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_11x11Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_11x11NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_11x11NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_11x11Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_11_12,         
                         ChannelManager.GameSounds.Jingle_11x12Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_11x12Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_11x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_11x12NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_11x12NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_11x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect),
         new QuestionInfo(QuestionIds.Question_12_12,         
                         ChannelManager.GameSounds.Jingle_12x12Base,   FTDefaultBase,
                         ChannelManager.GameSounds.Jingle_12x12Answer, FTBasicPushOutAnswerExtraTime,
                         ChannelManager.GameSounds.Jingle_12x12Answer, FTBasicAnswerCorrect,
                         ChannelManager.GameSounds.Jingle_12x12NoAnswer,FTBasicPushOutNoAnswer,
                         ChannelManager.GameSounds.Jingle_12x12NoAnswer,FTBasicPushOutNoAnswerLoop,
                         ChannelManager.GameSounds.Jingle_12x12Ending,  FTData1,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipNoAnswerLoop,
                         ChannelManager.GameSounds.review_bongo_base, FTBasicSkipAnswerCorrect)

    };

    //=====================================================================================================
    public static ReviewInfo[] ReviewData = {
        new ReviewInfo(QuestionIds.Question_3_3,          
                         ChannelManager.GameSounds.review_bongo_base, FTBongoReview,
                         ChannelManager.GameSounds.Jingle_3x3NoAnswer,FTReviewNoAnswerLoop)
    };

    //=====================================================================================================
    private enum QuizFields
    {
        /// <summary>
        /// Per-question state in QuizField, indexed by question id. Open can still be drawn, Used
        /// was already asked this round, and Unavailable belongs to a lesson above the set
        /// difficulty.
        /// </summary>
        Open,
        Used,
        Unavailable
    }

    //=====================================================================================================
    public enum QuizStates
    {
        /// <summary>
        /// Inactive and NUM_QuizStates have no case in Update's switch, so the quiz machine does
        /// nothing in them.
        /// </summary>
        Inactive,
        /// <summary>
        /// Entered from StartJingleQuiz and after each answer wait. Update displays the factors and
        /// moves on in the same frame.
        /// </summary>
        PresentQuestion,
        EnableKeyboard,
        /// <summary>
        /// Waits for the learner. The only timed action in this state is the touch reminder; the
        /// machine leaves it through QuizCorrectAnswer or QuizInCorrectAnswer.
        /// </summary>
        WaitForAnswer,
        /// <summary>
        /// Set by QuizCorrectAnswer with an interpolated wait; when the timer expires, Update
        /// returns to PresentQuestion.
        /// </summary>
        WaitCorrect,
        WaitInCorrect,
        NUM_QuizStates
    }

    //=====================================================================================================
    private static QuizFields[] QuizField = new QuizFields[(int)QuestionIds.NUM_QUESTIONS];

    //=====================================================================================================
    public struct ControlTimer
    {
        /// <summary>
        /// One timer shared by the quiz states and the purchase cancel wait. SetControlTimer
        /// overwrites both fields, so arming it for one use restarts it for the other.
        /// </summary>
        public float duration;
        public float startTime;
    }

    //=====================================================================================================
    #region Inspector Variables
    public bool        PrintJingleTime = true;
    /// <summary>
    /// Purchase panel layout. Heights, backing scales, backing offsets and button heights are
    /// passed to SetupPurchaseInterface separately for the individual, buyout and buyout-only
    /// panels.
    /// </summary>
    public float       IndividualPurchaseHeight = 17;
    public float       BuyoutPurchaseHeight = -16.5f;    
    public int         BuyoutOnlyPurchaseHeight = 5;
    public float       IndividualBackingHeightScale = 6.5f;
    public float       BuyoutBackingHeightScale = 6.5f;
    public float       BuyoutOnlyBackingHeightScale = 6.5f;
    public float       IndividualBackingHeightOffset = -3;
    public float       BuyoutBackingHeightOffset = -3;    
    public float       BuyoutOnlyBackingHeightOffset = -3;
    public float       IndividualButtonHeight = -21;
    public float       BuyoutButtonHeight = -21;
    public float       BuyoutOnlyButtonHeight = -21;
    /// <summary>
    /// Y position of the "or" graphic placed between the two panels when both individual and buyout
    /// purchases are offered.
    /// </summary>
    public float       OrGraphicHeight = -1.5f;
    /// <summary>
    /// Delay in seconds before each step of building the purchase screen, so the panels appear one
    /// after another.
    /// </summary>
    public float       PurchaseLoadWaitTime = .75f;
    #endregion
    #region Inspector Variables Quiz
    /// <summary>
    /// Backing field of QuizState. StartJingleQuiz, QuizCorrectAnswer, QuizInCorrectAnswer and
    /// Update's own transitions write it.
    /// </summary>
    private   QuizStates m_quizstate;
    /// <summary>
    /// QuizCorrectAnswer interpolates the wait after a correct answer from this start value toward
    /// QuizWaitCorrectEnd as the share of correct answers grows.
    /// </summary>
    public float       QuizWaitCorrectStart;
    public float       QuizWaitCorrectEnd;
    /// <summary>
    /// Fixed wait after a wrong quiz answer before the next question is presented.
    /// </summary>
    public float       QuizWaitInCorrect;
    /// <summary>
    /// Number of quiz questions, unless Globals.DebugFastReview substitutes its own count.
    /// </summary>
    public int         NumberOfQuizQuestions;
    /// <summary>
    /// Seconds a correct typed value must stay unsubmitted before the first touch reminder; later
    /// reminders wait three times as long.
    /// </summary>
    public float       QuizWaitBeforeTouchReminder;
    /// <summary>
    /// Chance, in percent, that GetNewQuizQuestion swaps the two factors; applied only at
    /// SetDifficulty 3 or higher.
    /// </summary>
    public int         QuizSwitchPercent;
    #endregion
    #region Private Variables
    /// <summary>
    /// The shared quiz and purchase timer used through SetControlTimer and CheckControlTimer.
    /// </summary>
    ControlTimer       m_controltimer;
    /// <summary>
    /// Quiz questions left before GetNewQuizQuestion forces a basic one; ResetBasicFrequency
    /// refills it from BasicFrequencyData.
    /// </summary>
    private int        m_basiccountdown;
    /// <summary>
    /// True while Update is stepping a timing table. StartJingleQuestion and StartJingleReview set
    /// it; a Stop entry clears it.
    /// </summary>
    [System.NonSerialized]
    public bool        m_questionactive;
    /// <summary>
    /// Index of the next entry of m_FTData that Update will fire.
    /// </summary>
    private int        m_functionnumber;
    /// <summary>
    /// Time.time when the current jingle started; all entry times are measured from here.
    /// </summary>
    private float      m_starttime;
    /// <summary>
    /// Timing table in use. It stays null until the first jingle starts, and Update only reads it
    /// while m_questionactive is true.
    /// </summary>
    private FunctionTiming[] m_FTData;
    private QuestionParts m_currentQPart;
    /// <summary>
    /// Set only by SetJingleQuestion. Quiz draws change the factors but leave this id as it was.
    /// </summary>
    private QuestionIds m_currentQuestion;
    /// <summary>
    /// Factors used by every answer display and check. The quiz may swap them or replace the left
    /// one with a small basic value.
    /// </summary>
    private int        m_leftnumber;
    private int        m_rightnumber;
    /// <summary>
    /// Review layout of the lesson being reviewed, set by StartReview. ReviewError,
    /// GetNumberPairAnswerState and the help-question lookup read it and assume it has been set.
    /// </summary>
    private LessonReviewInfo m_currentlessonreviewinfo;
    #endregion
    #region Inspector Variables Scene
    public Material    UndimMaterial;
    /// <summary>
    /// Inspector test toggles. Update consumes each one-shot flag by resetting it and then running
    /// BringUpClock or ClearClock.
    /// </summary>
    public bool        TestWaitClock;
    public bool        TestClearClock;
    public GameObject  TypeText;
    public GameObject  CardPic;
    public GameObject  CardPicHolder;
    /// <summary>
    /// Base transforms captured in Start, so that ResetLessonGraphics can put the camera and card
    /// holder back after animations have moved them.
    /// </summary>
    private Vector3    CardPicBasePos;
    private Vector3    CardPicBaseScale;
    public GameObject  MainCamera;
    private Vector3    CameraBasePos;
    private Vector3    CameraBaseRot;
    /// <summary>
    /// Set in Awake; the static handle other scripts use to reach this component.
    /// </summary>
    public static JingleData JingleDataInstance;
    #endregion
    #region Inspector Variables Prefabs
    /// <summary>
    /// Prefab cloned by SetupPurchaseInterface. Its hierarchy must contain ScaleFactor/Backing,
    /// ScaleFactor/Text, ScaleFactor/Button and ScaleFactor/Button/ButtonText for the lookups there
    /// to succeed.
    /// </summary>
    public GameObject PurchaseInterfacePrefab;
    public GameObject OrGraphicPrefab;
    /// <summary>
    /// Clock shown by BringUpClock and hidden by ClearClock.
    /// </summary>
    public GameObject WaitClock;
    /// <summary>
    /// Revealed by BringUpClockCancel when the purchase wait expires, and hidden again by
    /// ClearClock.
    /// </summary>
    public GameObject  CancelPurchaseButton;
    #endregion
    #region Private Variables Prefabs
    /// <summary>
    /// "Or" graphic created only when two purchase panels are shown; RemovePurchasingInterfaces
    /// destroys it only in that case.
    /// </summary>
    GameObject myOrGraphic;
    #endregion
    #region Private Variables Scene
    /// <summary>
    /// While true, Update neither runs nor advances table entries, so the jingle's timeline holds
    /// on its current entry.
    /// </summary>
    [System.NonSerialized]
    public bool        QuestionWasQuit;
    /// <summary>
    /// Purchase text fragments filled in Start and joined with the lesson number, currency type and
    /// amount when the panels are built.
    /// </summary>
    string             IndividualPurchaseTextPart1;
    string             IndividualPurchaseTextPart2;
    string             BuyoutPurchaseTextString;
    string             BuyoutOnlyPurchaseTextString;
    /// <summary>
    /// Slot 0 holds the buyout panel and slot 1 the individual panel. The array is assigned in the
    /// inspector and needs at least two elements for the two-panel case.
    /// </summary>
    public GameObject[] PurchaseInterfaces;
    /// <summary>
    /// Number of panels on the current purchase screen, 1 or 2. It is set before the first panel
    /// appears and cleared by RemovePurchasingInterfaces.
    /// </summary>
    int                PurchaseInterfaceCount;
    /// <summary>
    /// Arrow animated by AddIKnowItArrow and RemoveIKnowItButton; its collider is switched off when
    /// it hides.
    /// </summary>
    public GameObject  IKnowItArrow;
    /// <summary>
    /// Counts EstablishReviewQuestion runs for the current question; SetJingleQuestion resets it.
    /// </summary>
    int                 m_ReviewLoopCount;
    /// <summary>
    /// True from the moment the wait clock appears until ClearClock.
    /// </summary>
    bool                m_ClockUp;
    /// <summary>
    /// Armed by BringUpClock. When it is set and the shared timer expires on a purchase screen,
    /// Update reveals the cancel button once.
    /// </summary>
    bool                m_waitpurchasecancel;
    /// <summary>
    /// Records whether AddIKnowItArrow showed the arrow for this question, so RemoveIKnowItButton
    /// only hides an arrow that was actually shown.
    /// </summary>
    bool                m_iknowitarrowadded;
    /// <summary>
    /// Set once the narration from EndingInfo4x3 has played, so it is not played again.
    /// </summary>
    [System.NonSerialized]
    public bool         Info_4x3EndingPlayed;
    /// <summary>
    /// Counts EndingInfo4x3 runs. While it is 0 in regular flow, StartJingleQuestion picks the long
    /// ending sound and EndingInfo4x3 may play its narration.
    /// </summary>
    [System.NonSerialized]
    public int          Counter4x3Ending;
    #endregion

    //=====================================================================================================
    void Awake()
    {
        // Awake runs before any Start in the scene, so the static handle is in place before other
        // components' Start code reads it.
        JingleData.JingleDataInstance = this;
    }

    //=====================================================================================================
    void Start()
    {
        // No table is loaded yet; Update reads m_FTData only while m_questionactive is true.
        m_questionactive = false;
        m_FTData = null;
        m_currentlessonreviewinfo = null;
        // Camera and card holder transforms are captured once here as the targets
        // ResetLessonGraphics restores.
        CameraBasePos = MainCamera.transform.position;
        CameraBaseRot = MainCamera.transform.eulerAngles;
        CardPicBasePos = CardPicHolder.transform.position;
        CardPicBaseScale = CardPicHolder.transform.localScale;
        // Each text ends where PopulatePurchasingScreen appends a lesson number or a currency type
        // and price.
        IndividualPurchaseTextPart1 = "You may purchase Lesson ";
        IndividualPurchaseTextPart2 = "\nindividually for ";
        BuyoutPurchaseTextString =  "You can purchase all\nremaining lessons for a\ndiscounted price of ";
        BuyoutOnlyPurchaseTextString =  "Lessons may only be\npurchased in order.\n\nYou can purchase all\nremaining lessons for a\ndiscounted price of ";
        m_ClockUp = false;
        m_waitpurchasecancel = false;
    }

    //=====================================================================================================
    void Update()
    {
        // Editor test hooks. Each flag is cleared before acting, so the action runs once each time
        // the box is ticked.
        if (TestWaitClock)
        {
            TestWaitClock = false;
            StartCoroutine(BringUpClock());
        }

        if (TestClearClock)
        {
            TestClearClock = false;
            ClearClock();
        }

        // The quiz screen runs the QuizStates machine, and every other screen steps the jingle
        // timing table instead, so a table never advances while the quiz screen is up.
        if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
        {
            switch (QuizState)
            {
                case QuizStates.PresentQuestion:
                    // Displays the drawn factors, then waits half a second before enabling the
                    // keyboard.
                    LargeNumbers.LargeNumbersInstance.EstablishReviewQuestion(LeftNumber, RightNumber);
                    QuizState = QuizStates.EnableKeyboard;
                    SetControlTimer(.5f);
                    break;
                case QuizStates.EnableKeyboard:
                    if (CheckControlTimer())
                    {
                        // From here the learner can type, and the reminder wait starts.
                        GameControl.GameControlInstance.KeyboardDisabled = false;
                        QuizState = QuizStates.WaitForAnswer;
                        SetControlTimer(QuizWaitBeforeTouchReminder);
                    }
                    break;
                case QuizStates.WaitForAnswer:
                    bool resettimer = false;
                    // A value of -1 is treated as no response yet.
                    int myAnswer = GameControl.GameControlInstance.GetUserResponse();
                    if (myAnswer != -1)
                    {
                        // The timer keeps running only while the current input equals the product;
                        // any frame with no input or a different value restarts it below. The
                        // reminder therefore fires after QuizWaitBeforeTouchReminder seconds of an
                        // unsubmitted correct value: with 4 that is after 4 s, then every 12 s.
                        if (myAnswer == LeftNumber*RightNumber)
                        {
                            resettimer = true;
                            if (CheckControlTimer())
                            {
                                QuizTouchReminder();
                                // Longer gap between repeated reminders.
                                SetControlTimer(QuizWaitBeforeTouchReminder*3);
                            }
                        }
                    }
                    if (!resettimer)
                    {
                        SetControlTimer(QuizWaitBeforeTouchReminder);
                    }                    
                    break;
                // Both answer waits return to PresentQuestion when the timer expires. This branch
                // does not draw a new question; PresentQuestion displays whatever factors are
                // current.
                case QuizStates.WaitCorrect:
                    if (CheckControlTimer())
                    {
                        QuizState = QuizStates.PresentQuestion;
                    }
                    break;
                case QuizStates.WaitInCorrect:
                    if (CheckControlTimer())
                    {
                        QuizState = QuizStates.PresentQuestion;
                    }
                    break;
            }
        }
        else if (m_questionactive)
        {
            // Seconds since the jingle began.
            float myElapsedTime = Time.time - m_starttime;
            // Debug print that shows once each time the flag is re-enabled.
            if (PrintJingleTime)
            {
                PrintJingleTime = false;
                print("Jingle time: " + myElapsedTime.ToString());
            }
            // At most one entry fires per frame. Entries that share a time, such as
            // FlyInQuestionTop and FadeOutAnswer at 13 s in FTDefaultBase, run on consecutive
            // frames. An entry timed earlier than the one before it, like IntroLargeNumbersFast at
            // 0 after Initialize at 1 in FT3x7Base, fires on the frame after its predecessor.
            if (myElapsedTime >= m_FTData[m_functionnumber].elapsedtime) {
                // While QuestionWasQuit is set, no entry runs and the index stays where it is.
                if (!QuestionWasQuit) {
                    RunTimerFunction(m_FTData[m_functionnumber].tfunction);
                    m_functionnumber++;
                }
            }
        }

        // On these three screens, the shared control timer counts the clock delay that
        // BringUpClock armed.
        if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.PurchaseData ||
            GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Sync ||
            GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Purchase)
        {
            if (m_waitpurchasecancel)
            {
                if (CheckControlTimer())
                {
                    // BringUpClockCancel clears m_waitpurchasecancel, so this fires once per armed
                    // wait.
                    BringUpClockCancel();
                }
            }
        }
    }

    //=====================================================================================================
    private void RunTimerFunction(TimerFunctions tfunction)
    {
        // Runs one scheduled action. Several actions share the check AllowQuitClick or a hidden
        // quit icon, which skips them while the quit icon is visible but not yet clickable.
        switch (tfunction)
        {
            case TimerFunctions.Stop:
                // Ends stepping; Update stops reading the table from the next frame.
                m_questionactive = false;
                break;
            case TimerFunctions.IntroLargeNumbers:
                // The two intro variants differ only in the value passed to IntroLargeNumbers, 0.5
                // or 1. Both start AddIKnowItArrow, which decides for itself whether the arrow
                // appears.
                LargeNumbers.LargeNumbersInstance.IntroLargeNumbers(.5f);
                StartCoroutine(AddIKnowItArrow());
                break;
            case TimerFunctions.IntroLargeNumbersFast:
                LargeNumbers.LargeNumbersInstance.IntroLargeNumbers(1f);
                StartCoroutine(AddIKnowItArrow());
                break;
            case TimerFunctions.FlyInQuestionCenter:
                // Center, Top and TopBackwards differ only in the first two flags passed to
                // FlyInLargeNumbers: false/false, true/false and true/true.
                LargeNumbers.LargeNumbersInstance.FlyInLargeNumbers(false, false, false);
                break;
            case TimerFunctions.FlyInQuestionTop:
                LargeNumbers.LargeNumbersInstance.FlyInLargeNumbers(true, false, false);
                break;
            case TimerFunctions.FlyInQuestionTopBackwards:
                LargeNumbers.LargeNumbersInstance.FlyInLargeNumbers(true, true, false);
                break;
            case TimerFunctions.FadeOutQuestion:
                // Fading the question out also starts RemoveIKnowItButton and
                // AddQuitButtonForRevisits. Both are coroutines that keep running after this case
                // returns.
                LargeNumbers.LargeNumbersInstance.FadeOutQuestion();
                StartCoroutine(RemoveIKnowItButton());
                StartCoroutine(AddQuitButtonForRevisits());
                break;

            case TimerFunctions.EstablishReviewQuestion:
                // Each restatement in the bongo review loop increments the count exposed through
                // ReviewLoopCount; SetJingleQuestion resets it.
                m_ReviewLoopCount++;
                LargeNumbers.LargeNumbersInstance.EstablishReviewQuestion(LeftNumber, RightNumber);
                break;
            case TimerFunctions.ShowAnswerCenter:
                // The last two ShowAnswer flags distinguish center, bottom and bottom-missing:
                // false/false, true/false and true/true.
                LargeNumbers.LargeNumbersInstance.ShowAnswer(LeftNumber, RightNumber, false, false);
                break;
            case TimerFunctions.ShowAnswerBottom:
                LargeNumbers.LargeNumbersInstance.ShowAnswer(LeftNumber, RightNumber, true, false);
                break;
            case TimerFunctions.ShowAnswerBottomMissing:
                LargeNumbers.LargeNumbersInstance.ShowAnswer(LeftNumber, RightNumber, true, true);
                break;
            case TimerFunctions.ShowAnswerFinale:
                LargeNumbers.LargeNumbersInstance.ShowAnswerFinale(LeftNumber,RightNumber);
                break;
            case TimerFunctions.HighlightQuestion:
                // Skipped while the quit icon is visible but does not accept clicks yet.
                if (ReviewSession.ReviewSessionInstance.AllowQuitClick || 
                    !QuizQuitIcon.QuizQuitIconInstance.renderer.enabled)
                {
                    LargeNumbers.LargeNumbersInstance.HighlightLargeNumbers();
                }
                break;
            case TimerFunctions.HighlightQuestionBackwards:
                LargeNumbers.LargeNumbersInstance.HighlightLargeNumbersBackwards();
                break;
            case TimerFunctions.TiltAndTurnQuestion:
                LargeNumbers.LargeNumbersInstance.TiltAndTurnLargeNumbers();
                break;
            case TimerFunctions.FadeInCardPic:
                LargeNumbers.LargeNumbersInstance.FadeInCardPic();
                break;
            case TimerFunctions.FadeOutCardPic:
                if (ReviewSession.ReviewSessionInstance.AllowQuitClick ||
                    !QuizQuitIcon.QuizQuitIconInstance.renderer.enabled)
                {
                    LargeNumbers.LargeNumbersInstance.FadeOutCardPic();
                }
                break;
            case TimerFunctions.FadeOutCardPicAlways:
                // Unlike FadeOutCardPic, this variant is not gated on the quit icon.
                LargeNumbers.LargeNumbersInstance.FadeOutCardPicAlways();
                break;
            case TimerFunctions.ColorPic:
                LargeNumbers.LargeNumbersInstance.ColorPic();
                break;
            case TimerFunctions.PulseAnswer:
                LargeNumbers.LargeNumbersInstance.AnswerPulse();
                break;
            // Makes the same call as PulseAnswer.
            case TimerFunctions.PulseAnswerAndYellow:
                LargeNumbers.LargeNumbersInstance.AnswerPulse();
                break;
            case TimerFunctions.FadeOutAnswer:
                if (ReviewSession.ReviewSessionInstance.AllowQuitClick ||
                    !QuizQuitIcon.QuizQuitIconInstance.renderer.enabled)
                {
                    LargeNumbers.LargeNumbersInstance.FadeOutAnswer();
                }
                break;
            case TimerFunctions.PulsePictureCard:
                LargeNumbers.LargeNumbersInstance.PulseCardPic();
                break;
            case TimerFunctions.YourTurnClip:
                LargeNumbers.LargeNumbersInstance.YourTurn();
                break;
            case TimerFunctions.ActivateKeyboard:
                // The keyboard coroutine starts only if the arrow was clicked and the quit gate
                // passes; otherwise only KeyboardDisabled is cleared.
                if (GameControl.GameControlInstance.IKnowItArrowClicked &&
                    (ReviewSession.ReviewSessionInstance.AllowQuitClick ||
                     !QuizQuitIcon.QuizQuitIconInstance.renderer.enabled))
                {
                    StartCoroutine(LargeNumbers.LargeNumbersInstance.BringUpKeyboard());
                }
                else
                {
                    GameControl.GameControlInstance.KeyboardDisabled = false;
                }
                break;
            case TimerFunctions.VerifyTypeTextValue:
                LargeNumbers.LargeNumbersInstance.VerifyTypeTextValue(LeftNumber, RightNumber);
                break;
            case TimerFunctions.VerifyReviewValue:
                LargeNumbers.LargeNumbersInstance.VerifyReviewValue(LeftNumber, RightNumber);
                break;
            case TimerFunctions.TurnOnBackgroundMusic:
                MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
                break;
            case TimerFunctions.Initialize:
                // Loads the current factors and marks the session started. It also sets
                // AllowQuitClick to false, so the gated actions are skipped again while a quit
                // icon shows, and clears QuestionWasQuit.
                LargeNumbers.LargeNumbersInstance.InitializeNumbers(LeftNumber, RightNumber);
                LessonQuestion.LessonQuestionInstance.SessionStarted = true;
                ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
                QuestionWasQuit = false;
                break;            
            case TimerFunctions.SkipHelp3x3:
                // The AUX sound plays only when the question is reached in regular flow: not from
                // the question box, not as a help question (ReviewHelpQuestions is -1), not during
                // a replay and not after a loopback.
                if (!GameControl.GameControlInstance.FromQuestionBox &&
                    GameControl.GameControlInstance.ReviewHelpQuestions == -1 &&
                    !GameControl.GameControlInstance.ReplayingLesson &&
                    !GameControl.GameControlInstance.DidLoopback)
                {
                    ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,289);
                }
                break;
            case TimerFunctions.FinaleKickOff:
                LargeNumbers.LargeNumbersInstance.FinaleKickOff();                
                break;
            case TimerFunctions.RemoveQuitButton:
                if (ReviewSession.ReviewSessionInstance.AllowQuitClick)
                {
                    // Runs only when the quit button is active, so the finale takes the button
                    // away.
                    GameControl.GameControlInstance.QuitQuestionButtonLeaves();
                }
                break;
            case TimerFunctions.Switcheroo:                
                LargeNumbers.LargeNumbersInstance.Switcheroo();
                break;
            case TimerFunctions.EndingInfo4x3:
                // Narration plays on the first run in regular flow only. Counter4x3Ending counts
                // every run, and StartJingleQuestion picks the long ending sound only while the
                // counter is 0.
                if (!Info_4x3EndingPlayed &&
                    GameControl.GameControlInstance.ReviewHelpQuestions == -1 && Counter4x3Ending == 0)
                {
                    print("PLAYING SPECIAL NARRATOR INFO REGARDING SWITCHEROO " + Time.time);
                    ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 83);
                    Info_4x3EndingPlayed = true;
                }
                Counter4x3Ending++;
                break;
            case TimerFunctions.LargeNumbersSkid:
                LargeNumbers.LargeNumbersInstance.LargeNumbersSkid();
                break;
            case TimerFunctions.MakeSwitcherooClickable:
                // Promotes the Switcheroo from Active to Clickable only on the review screen; any
                // other status is left unchanged.
                if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review &&
                    GameControl.GameControlInstance.SwitcherooStatus == GameControl.SwitcherooStatusType.Active)
                {
                    GameControl.GameControlInstance.SwitcherooStatus = GameControl.SwitcherooStatusType.Clickable;
                }
                break;
            case TimerFunctions.SkipToNoAnswerLoop:
                // When the learner has already clicked the arrow, stopping the main channel cuts
                // the base jingle off at this point.
                if (GameControl.GameControlInstance.IKnowItArrowClicked)
                {
                    ChannelManager.ChannelManagerInstance.StopPlayingSound(ChannelManager.SoundChannels.MAIN_SOUNDS);          
                }
                break;
        }
    }

    //=====================================================================================================
    public void QuizCorrectAnswer()
    {
        // The wait changes linearly with the share of correct answers. With start 2, end 0.5 and 5
        // of 10 correct, t is 0.5 and the wait is 1.25 s; Mathf.Lerp clamps t to the range 0 to 1.
        float nexttimer = Mathf.Lerp(QuizWaitCorrectStart, QuizWaitCorrectEnd, (float)ReviewSession.ReviewSessionInstance.GetCorrectCount() / (float)ReviewSession.ReviewSessionInstance.NumberOfQuestions);
        SetControlTimer(nexttimer);
        QuizState = QuizStates.WaitCorrect;
    }

    //=====================================================================================================
    public void QuizInCorrectAnswer()
    {
        // Fixed wait, after which Update returns to PresentQuestion.
        SetControlTimer(QuizWaitInCorrect);
        QuizState = QuizStates.WaitInCorrect;
    }

    //=====================================================================================================
    void QuizTouchReminder()
    {
        print("Quiz touch reminder...");
        // Plays the finger pointer animation and the click-clock sound as the prompt.
        ReviewSession.ReviewSessionInstance.FingerPointer.animation.Play();
        ReviewSession.ReviewSessionInstance.PlayClickClockSound(true);
    }

    //=====================================================================================================
    public void DebugInit()
    {
        // Loads the current factors without running a timing table, and without the quit-state
        // reset that the Initialize entry performs.
        LargeNumbers.LargeNumbersInstance.InitializeNumbers(LeftNumber, RightNumber);
        LessonQuestion.LessonQuestionInstance.SessionStarted = true;
    }

    //=====================================================================================================
    public void ClearScreen()
    {
        // Stops confetti, fades the answer out, hides the typed text and resets the lesson
        // question. A running timing table keeps going.
        LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
        LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
        // Sets the answer to opaque white, so the fade-out starts from full visibility.
        LargeNumbers.LargeNumbersInstance.Answer.renderer.material.SetColor("_Color", new Color(1, 1, 1, 1));        
        LargeNumbers.LargeNumbersInstance.Answer.animation.Play("LargeAnswerFadeOut");
        TypeText.renderer.enabled = false;
        CardPic.animation.Play("CardPicFadeOut");
        TypeText.animation.Stop("TypeTextBounce");
        LessonQuestion.LessonQuestionInstance.ResetQuestion();
    }

    //=====================================================================================================
    public void ClearReview()
    {
        LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
        LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
        ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeOut");
        // Summary pictures are removed only while the lesson-complete screen is up. The flag is
        // cleared afterwards, so a second call leaves them alone.
        if (LargeNumbers.LargeNumbersInstance.LessonCompleteScreenUp)
        {
            for (int i = 0; i < SummaryPictures.CurrentCount; i++)
            {
                GameObject mySummaryPic = SummaryPictures.SummaryPics[i];
                // Only the first child fades, because the loop breaks after one pass. The
                // coroutine then destroys the whole summary object 0.5 s later.
                foreach (Transform child in mySummaryPic.transform)
                {
                    child.animation.Play("CardPicFadeOut");
                    StartCoroutine(WaitThenDestroyPic(mySummaryPic));
                    break;
                }
            }
            LargeNumbers.LargeNumbersInstance.LessonCompleteScreenUp = false;
        }
    }

    //=====================================================================================================
    IEnumerator WaitThenDestroyPic(GameObject myObjectToDestroy)
    {
        yield return new WaitForSeconds(.5f);
        Destroy(myObjectToDestroy);
    }

    //=====================================================================================================
    public void ClearLessonSelect()
    {
        LessonSelect.LessonSelectInstance.ClearScreen();
    }

    //=====================================================================================================
    public void ShowPurchaseInfo()
    {
        // Individual purchase is offered only for the lesson right after the last owned one: the
        // page's lesson index, page minus 1, must equal OwnLesson + 1. With OwnLesson 2, page 4
        // qualifies, while page 5 gets the buyout-only panel.
        StartCoroutine(PopulatePurchasingScreen(LessonSelect.LessonSelectInstance.CurrLessonPage - 1 == Globals.SAVEDSTATE.OwnLesson + 1, LessonSelect.LessonSelectInstance.CurrLessonPage - 1));
    }

    //======================================================================================================
    private IEnumerator PopulatePurchasingScreen(bool CanPurchaseIndividual, int CurrLesson)
    {
        // Buttons stay off while the panels build; AddCancelButtonForPurchase turns them back on
        // at the end.
        GameControl.GameControlInstance.AllowButtons = false;
        GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.Purchase);
        TopTitle.TopTitleInstance.SetTitle(4,0);
     
        // Converts the zero-based lesson index into the lesson number used in the text; index 3
        // becomes "BUY LESSON 4".
        CurrLesson++;
      
        if (CanPurchaseIndividual)
        {
            // Page 9 gets only the buyout panel even when individual purchase would apply, and the
            // panel is then moved to y 11.
            if (LessonSelect.LessonSelectInstance.CurrLessonPage == 9)
            {
                print("SPECIAL CASE FOR LESSON #9, CAN NOT PURCHASE INDIVIDUAL HERE " + Time.time);
               
                PurchaseInterfaceCount = 1;

                yield return new WaitForSeconds(PurchaseLoadWaitTime);

                string BuyoutBlirbString = BuyoutPurchaseTextString + PurchaseHandler.PurchaseHandlerInstance.GetCurrencyType() + PurchaseHandler.PurchaseHandlerInstance.GetBuyoutPurchaseAmount();
                // The buyout range starts after the owned lessons at lesson number OwnLesson + 2,
                // e.g. "BUY LESSONS 4-10" when OwnLesson is 2.
                string BuyoutButtonString = "BUY LESSONS " + (Globals.SAVEDSTATE.OwnLesson + 2).ToString() + "-" + TotalLessons;
                SetupPurchaseInterface("PurchaseBuyout(Clone)", BuyoutBlirbString, BuyoutButtonString, BuyoutPurchaseHeight, BuyoutBackingHeightScale, BuyoutBackingHeightOffset, BuyoutButtonHeight, 0);
                // Found by the name SetupPurchaseInterface has just given the clone.
                GameObject myPanel = GameObject.Find("PurchaseBuyout(Clone)");
                myPanel.transform.localPosition = new Vector3(myPanel.transform.localPosition.x, 11f, myPanel.transform.localPosition.z);
            }
            else
            {
                // Two panels plus the "or" graphic, each added after a wait: buyout in slot 0,
                // individual in slot 1.
                PurchaseInterfaceCount = 2;

                yield return new WaitForSeconds(PurchaseLoadWaitTime);

                string BuyoutBlirbString = BuyoutPurchaseTextString + PurchaseHandler.PurchaseHandlerInstance.GetCurrencyType() + PurchaseHandler.PurchaseHandlerInstance.GetBuyoutPurchaseAmount();
                string BuyoutButtonString = "BUY LESSONS " + (Globals.SAVEDSTATE.OwnLesson + 2).ToString() + "-" + TotalLessons;
                SetupPurchaseInterface("PurchaseBuyout(Clone)", BuyoutBlirbString, BuyoutButtonString, BuyoutPurchaseHeight, BuyoutBackingHeightScale, BuyoutBackingHeightOffset, BuyoutButtonHeight, 0);

                yield return new WaitForSeconds(PurchaseLoadWaitTime);

                // Scaled up by 1.2, like the panels.
                myOrGraphic = Instantiate(OrGraphicPrefab, new Vector3(0, OrGraphicHeight, -35), transform.rotation) as GameObject;
                myOrGraphic.transform.localScale *= 1.2f;
                
                yield return new WaitForSeconds(PurchaseLoadWaitTime);

                string IndividualBlirbString = IndividualPurchaseTextPart1 + CurrLesson + IndividualPurchaseTextPart2 + PurchaseHandler.PurchaseHandlerInstance.GetCurrencyType() + PurchaseHandler.PurchaseHandlerInstance.GetIndividualPurchaseAmount();
                string IndividualButtonString = "BUY LESSON " + CurrLesson;
                SetupPurchaseInterface("PurchaseIndividual(Clone)", IndividualBlirbString, IndividualButtonString, IndividualPurchaseHeight, IndividualBackingHeightScale, IndividualBackingHeightOffset, IndividualButtonHeight, 1);               
            }
        }
        else
        {
            // Buyout-only panel for any page that is not the lesson right after the last owned
            // one.
            PurchaseInterfaceCount = 1;

            yield return new WaitForSeconds(PurchaseLoadWaitTime);

            string BuyoutOnlyBlirbString = BuyoutOnlyPurchaseTextString + PurchaseHandler.PurchaseHandlerInstance.GetCurrencyType() + PurchaseHandler.PurchaseHandlerInstance.GetBuyoutPurchaseAmount();
            string BuyoutButtonString = "BUY LESSONS " + (Globals.SAVEDSTATE.OwnLesson + 2).ToString() + "-" + TotalLessons;
            SetupPurchaseInterface("PurchaseBuyoutOnly(Clone)", BuyoutOnlyBlirbString, BuyoutButtonString, BuyoutOnlyPurchaseHeight, BuyoutOnlyBackingHeightScale, BuyoutOnlyBackingHeightOffset, BuyoutOnlyButtonHeight, 0);
        }
        print("ADD CANCEL PURCHASE BUTTON " + Time.time);
        // Runs on every branch, after the panels exist.
        StartCoroutine(AddCancelButtonForPurchase());
    }

    //=====================================================================================================
    void SetupPurchaseInterface(string myName, string myBlirbString, string myButtonString, float myHeight, float myBackingHeightScale, float myBackingHeightOffset, float myButtonHeightOffset, int myArrayID)
    {
        // Panels are placed at x 0 and z -30 with the y given by the caller, then scaled by 1.2.
        PurchaseInterfaces[myArrayID] = Instantiate(PurchaseInterfacePrefab, new Vector3(0, myHeight, -30), transform.rotation) as GameObject;
        // The rename must come first, because every GameObject.Find path below starts with this
        // name.
        PurchaseInterfaces[myArrayID].name = myName;
        PurchaseInterfaces[myArrayID].transform.localScale *= 1.2f;
        GameObject myBacking = GameObject.Find(PurchaseInterfaces[myArrayID].name + "/ScaleFactor" + "/Backing");
        // "PurchaseBuyoutOnly(Clone)" also contains "PurchaseBuyout", so both buyout kinds get the
        // _Buyout suffix.
        if (myName.Contains("PurchaseBuyout"))
        {
            myBacking.name += "_Buyout";
        }
        else
        {
            myBacking.name += "_Single";
        }
        GameObject myText = GameObject.Find(PurchaseInterfaces[myArrayID].name + "/ScaleFactor" + "/Text");
        GameObject myButton = GameObject.Find(PurchaseInterfaces[myArrayID].name + "/ScaleFactor" + "/Button");
        GameObject myButtonText = GameObject.Find(PurchaseInterfaces[myArrayID].name + "/ScaleFactor" + "/Button" + "/ButtonText");

        TextMesh myTextMesh = (TextMesh)myText.GetComponent(typeof(TextMesh));
        myTextMesh.text = myBlirbString;
        TextMesh myButtonTextMesh = (TextMesh)myButtonText.GetComponent(typeof(TextMesh));
        myButtonTextMesh.text = myButtonString;

        // Per panel kind, only the backing's x scale and the y positions of the backing and button
        // change.
        myBacking.transform.localScale = new Vector3(myBackingHeightScale, myBacking.transform.localScale.y, myBacking.transform.localScale.z);
        myBacking.transform.localPosition = new Vector3(myBacking.transform.localPosition.x, myBackingHeightOffset, myBacking.transform.localPosition.z);
        myButton.transform.localPosition = new Vector3(myButton.transform.localPosition.x, myButtonHeightOffset, myButton.transform.localPosition.z);
        // The highlight animation starts one second later.
        StartCoroutine(PulsePurchaseButton(myButton));
    }

    //=====================================================================================================
    public void ClickPurchaseButton(int InterfaceID)
    {
        // Looks the button up through the panel's name, so InterfaceID must refer to a panel that
        // still exists.
        GameObject myButton = GameObject.Find(PurchaseInterfaces[InterfaceID].name + "/ScaleFactor" + "/Button");
        myButton.animation.Play();
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 0);
    }

    //=====================================================================================================
    public void ClickErrorOkButton(GameObject myButton, GameObject errorpopup)
    {
        myButton.animation.Play();
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 0);
        // The popup shrinks and the dimmer turns off half a second after the click, after the
        // button animation has started.
        StartCoroutine(ShrinkErrorButton(errorpopup));
    }

    //=====================================================================================================
    private IEnumerator ShrinkErrorButton(GameObject errorpopup)
    {
        yield return new WaitForSeconds(.5f);
        errorpopup.animation.Play("PurchaseInterfaceShrink");
        Dimmer.DimmerInstance.TurnOffDimmer();
    }

    //=====================================================================================================
    private IEnumerator PulsePurchaseButton(GameObject myButton)
    {
        yield return new WaitForSeconds(1);
        myButton.animation.Play("PurchaseButtonClickHighlight");
    }

    //=====================================================================================================
    public void RemovePurchasingInterfaces(bool RemoveTitle)
    {
        // Plays the shrink animation on each built panel; the panel objects are not destroyed
        // here.
        if (RemoveTitle)
        {
            TopTitle.TopTitleInstance.FadeOutTitle();
        }
        for (int i = 0; i < PurchaseInterfaceCount; i++)
        {
            PurchaseInterfaces[i].animation.Play("PurchaseInterfaceShrink");
        }
        if (PurchaseInterfaceCount == 2)
        {
            Destroy(myOrGraphic);
        }
        // Zeroing the count makes a repeated call do nothing.
        PurchaseInterfaceCount = 0;
    }

    //=====================================================================================================
    public IEnumerator BringUpClock()
    {        
        // Removes the panels without fading the title. The clock appears 1.5 s later, and the
        // cancel wait is then armed on the shared control timer.
        RemovePurchasingInterfaces(false);
        yield return new WaitForSeconds(1.5f);
        WaitClock.animation.Play();
        WaitClock.renderer.enabled = true;
        m_waitpurchasecancel = true;        
        // Sync uses its own constant, although both constants are 30 s.
        if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Sync)
        {
            SetControlTimer(PURCHASECANCEL_WAIT_SYNC);
        }
        else
        {
            SetControlTimer(PURCHASECANCEL_WAIT);
        }
        m_ClockUp = true;
    }

    //=====================================================================================================
    public void BringUpClockCancel()
    {
        // Disarms the wait, so Update does not call this again.
        m_waitpurchasecancel = false;
        CancelPurchaseButton.animation.Play();
        CancelPurchaseButton.renderer.enabled = true;
        CancelPurchaseButton.collider.enabled = true;
        // Re-enables buttons, which makes the cancel button usable.
        GameControl.GameControlInstance.AllowButtons = true;
    }

    //=====================================================================================================
    public void ClearClock()
    {
        // Fades the title, hides the clock and cancel button, and disarms the wait.
        TopTitle.TopTitleInstance.FadeOutTitle();
        WaitClock.renderer.enabled = false;
        CancelPurchaseButton.renderer.enabled = false;
        CancelPurchaseButton.collider.enabled = false;
        m_ClockUp = false;
        m_waitpurchasecancel = false;
    }

    //=====================================================================================================
    public void ResetLessonGraphics()
    {
        // Returns the camera and card holder to the transforms captured in Start and stops both
        // confetti emitters.
        MainCamera.animation.Stop();
        MainCamera.transform.position = CameraBasePos;
        MainCamera.transform.eulerAngles = CameraBaseRot;
        CardPicHolder.transform.position = CardPicBasePos;
        CardPicHolder.transform.localScale = CardPicBaseScale;
        LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
        LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
    }

    //=====================================================================================================
    public void SetJingleQuestion(QuestionIds question)
    {
        // Full question switch for lessons and reviews. It sets the id, both factors and the card
        // picture, and resets the Switcheroo and review-loop state; quiz draws use
        // SetJingleQuestionQuiz instead.
        m_currentQuestion = question;

        m_leftnumber = NumberPairData[(int)question].LeftNumber;
        m_rightnumber = NumberPairData[(int)question].RightNumber;
        
        // Picture assets come from arrays indexed by question id in QuestionIds order.
        Mesh meshtorender = PictureMatContainer.PictureMatContainerInstance.AllPictureMesh[(int)question];
        Texture2D textorender = PictureMatContainer.PictureMatContainerInstance.AllPictureTex[(int)question];

        SwapCardPic(meshtorender, textorender);
        GameControl.GameControlInstance.SwitcherooStatus = GameControl.SwitcherooStatusType.Inactive;
        m_ReviewLoopCount = 0;
    }

    //=====================================================================================================
    public void SetJingleQuestionQuiz(QuestionIds question)
    {
        // Changes only the factors. The id, picture and loop count from the last SetJingleQuestion
        // stay as they were.
        m_leftnumber = NumberPairData[(int)question].LeftNumber;
        m_rightnumber = NumberPairData[(int)question].RightNumber;
    }

    //=====================================================================================================
    public void StartJingleQuestion(QuestionParts part)
    {
        // Starts from the base pair; the switch replaces the sound and table for every other part.
        m_currentQPart = part;
        
        QuestionInfo myQuestionInfo = QuestionData[(int)m_currentQuestion];
        ChannelManager.GameSounds myJingle = myQuestionInfo.jingle_base;
        m_FTData = myQuestionInfo.FTimers_base;
        switch (part)
        {
            case QuestionParts.Base:
                break;
            case QuestionParts.Answer:
                myJingle = myQuestionInfo.jingle_answer;
                m_FTData = myQuestionInfo.FTimers_answer;
                break;
            case QuestionParts.AnswerCorrect:
                myJingle = myQuestionInfo.jingle_answercorrect;
                m_FTData = myQuestionInfo.FTimers_answercorrect;
                break;
            case QuestionParts.NoAnswer:
                myJingle = myQuestionInfo.jingle_noanswer;
                m_FTData = myQuestionInfo.FTimers_noanswer;
                break;
            case QuestionParts.NoAnswerLoop:
                // The loop part reuses the no-answer sound together with the loop timing table.
                myJingle = myQuestionInfo.jingle_noanswer;
                m_FTData = myQuestionInfo.FTimers_noanswerloop;
                break;
            case QuestionParts.Ending:
                myJingle = myQuestionInfo.jingle_ending;
                // Applies to any question whose ending is Jingle_3x4Ending, which in QuestionData
                // means both 3x4 and 4x3. In regular flow it switches to the long version until
                // EndingInfo4x3 has run once.
                if (myJingle == ChannelManager.GameSounds.Jingle_3x4Ending &&
                    GameControl.GameControlInstance.ReviewHelpQuestions == -1 &&
                    Counter4x3Ending == 0)
                {
                    myJingle = ChannelManager.GameSounds.Jingle_3x4EndingLong;
                }
                m_FTData = myQuestionInfo.FTimers_ending;
                break;
            case QuestionParts.SkipNoAnswerLoop:
                myJingle = myQuestionInfo.jingle_skipnoanswerloop;
                m_FTData = myQuestionInfo.FTimers_skipnoanswerloop;
                break;
            case QuestionParts.SkipAnswerCorrect:
                myJingle = myQuestionInfo.jingle_skipanswercorrect;
                m_FTData = myQuestionInfo.FTimers_skipanswercorrect;
                break;
            default:
                // Unknown parts return before playing, but m_currentQPart and m_FTData have
                // already changed, and m_questionactive keeps its previous value.
                return;
        }
        // The start time and index are reset together with the sound, so the entry times line up
        // with the audio.
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)myJingle);
        m_starttime = Time.time;
        m_questionactive = true;
        m_functionnumber = 0;
    }

    //=====================================================================================================
    public IEnumerator StartBasics()
    {
        // Each Basics screen starts its own Basics coroutine. The what-is-multiplication and zeros
        // screens force a garbage collection first, while the ones and twos screens wait a second.
        switch (GameControl.GameControlInstance.GameScreen)
        {
            case GameControl.GameScreens.Basics_WhatIsMult:
                System.GC.Collect();
                StartCoroutine(Basics.BasicsInstance.OpeningFormat(Basics.BasicType.WHATISMULT, Basics.BasicsInstance.CurrentSession));            
                break;
            case GameControl.GameScreens.Basics_WhyMem:
                StartCoroutine(Basics.BasicsInstance.OpeningFormat(Basics.BasicType.WHYMEM, Basics.BasicsInstance.CurrentSession));            
                break;
            case GameControl.GameScreens.Basics_0s:
                System.GC.Collect();
                StartCoroutine(Basics.BasicsInstance.BasicsSetup(Basics.BasicType.ZEROS, Basics.BasicsInstance.CurrentSession));        
                break;
            case GameControl.GameScreens.Basics_1s:
                yield return new WaitForSeconds(1);
                StartCoroutine(Basics.BasicsInstance.BasicsSetup(Basics.BasicType.ONES, Basics.BasicsInstance.CurrentSession));
                break;
            case GameControl.GameScreens.Basics_2s:
                yield return new WaitForSeconds(1);                            
                StartCoroutine(Basics.BasicsInstance.BasicsSetup(Basics.BasicType.TWOS, Basics.BasicsInstance.CurrentSession));
                break;
            default:
                Debug.LogError("Bad screen assignment for basics");
                break;
        }
    }   

    //=====================================================================================================
    public void StartReview(bool fromhelpreview)
    {
        print("starting review...");

        // LessonReviewData is indexed by PresentLesson, and its shared instance is reshuffled in
        // place.
        m_currentlessonreviewinfo = LessonReviewData[Globals.SAVEDPROGRESS.PresentLesson];
        m_currentlessonreviewinfo.InitReview();

        if(Globals.DebugFastReview)
        {
            // Debug override. The count must stay within the ten review slots, because
            // NextReviewQuestion and GetNumberPairAnswerState index QuestionArray up to it.
            ReviewSession.ReviewSessionInstance.NumberOfQuestions = Globals.DebugFastReviewQuestionCount;
        }
        else
        {            
            ReviewSession.ReviewSessionInstance.NumberOfQuestions = m_currentlessonreviewinfo.NumQuestions;
        }
        GameControl.GameControlInstance.ClearKeyBoardBuffer();
        // QuestionCount is 0 after InitReview, so the first shuffled slot is asked first.
        SetJingleQuestion(m_currentlessonreviewinfo.QuestionArray[m_currentlessonreviewinfo.QuestionCount]);
        ReviewSession.ReviewSessionInstance.InitializeReview(fromhelpreview);
    }

    //=====================================================================================================
    public void StartQuiz(bool retry)
    {
        if(Globals.DebugFastReview)
        {
            ReviewSession.ReviewSessionInstance.NumberOfQuestions = Globals.DebugFastReviewQuestionCount;
        }
        else
        {
            ReviewSession.ReviewSessionInstance.NumberOfQuestions = NumberOfQuizQuestions;
        }
        GameControl.GameControlInstance.ClearKeyBoardBuffer();
        // A retry keeps the current Open and Used marks and the basic countdown; a fresh quiz
        // rebuilds both.
        if (!retry)
        {
            InitQuizBitfield();
            ResetBasicFrequency();
        }
        // The first question is drawn before the review session is initialized.
        GetNewQuizQuestion();
        ReviewSession.ReviewSessionInstance.InitializeReview(false);
    }

    //=====================================================================================================
    private void ResetBasicFrequency()
    {
        // Clamps the lesson to 0 through 9 before indexing BasicFrequencyData, so the debug value
        // 100 maps to the last entry, (4,12).
        int currlesson = Globals.SAVEDPROGRESS.CurrentLesson;
        if (currlesson < 0)
        {
            currlesson = 0;
        }
        else if (currlesson >= TotalLessons)
        {
            currlesson = TotalLessons - 1;
        }
        m_basiccountdown = CommonUtils.GetUnityRandomNumberRange(BasicFrequencyData[currlesson].FreqLow, BasicFrequencyData[currlesson].FreqHigh);
    }

    //=====================================================================================================
    private int InitQuizBitfield()
    {
        // SetDifficulty is the number of lessons included; 10 or more opens all 56 questions.
        int myCurrLesson = ReviewSession.ReviewSessionInstance.SetDifficulty;
        print("CurrLessonToUse: " + myCurrLesson + "   " + Time.time);
        int count = 0;
        // The first pass sets every question to Open or Unavailable based only on the difficulty
        // and counts the Open ones.
        for (int look = 0; look < (int)QuestionIds.NUM_QUESTIONS; look++)
        {
            if (myCurrLesson >= TotalLessons)
            {
                QuizField[look] = QuizFields.Open;
                count++;
            }
            else
            {
                QuizField[look] = QuizFields.Unavailable;
            }
        }
        if (myCurrLesson < TotalLessons)
        {
            int includedlessons = myCurrLesson;
            print("includedlessons: " + includedlessons + "   " + Time.time);
            // Opens the questions of lessons 0 through SetDifficulty - 1. With SetDifficulty 2
            // that is 4 + 6 = 10 questions; with 0 nothing opens and the count stays 0.
            for (int temp1 = 0; temp1 < includedlessons; temp1++)
            {
                for (int temp2 = 0; temp2 < GetTotalQuestions(temp1); temp2++)
                {
                    QuestionIds questionindex = AllLessons[temp1][temp2];
                    QuizField[(int)questionindex] = QuizFields.Open;
                    count++;
                }
            }
        }
        // Returned so GetNewQuizQuestion can use the new Open count directly.
        return count;
    }

    //=====================================================================================================
    public void GetNewQuizQuestion()
    {
        // When the countdown reaches 0, this draw becomes a forced basic one and the countdown is
        // refilled; otherwise the countdown just decreases.
        bool forcebasic = false;
        if (m_basiccountdown == 0)
        {
            forcebasic = true;
            ResetBasicFrequency();
        }
        else
        {
            m_basiccountdown--;
        }

        int count = 0;
        // Counts the questions still Open. When every one is Used, the field is rebuilt and a new
        // round begins.
        for (int look = 0; look < (int)QuestionIds.NUM_QUESTIONS; look++)
        {
            if ((int)QuizField[look] == (int)QuizFields.Open)
            {
                count++;
            }
        }
        if (count == 0)
        {
            count = InitQuizBitfield();
        }
        // Picks the index-th Open question in id order. If even the rebuild yields no Open
        // question, the loop finds no match and execution falls through to the error log and the
        // 3x3 fallback below.
        int index = CommonUtils.GetUnityRandomNumber(count);
        int currentcheckindex = 0;
        for (int look = 0; look < (int)QuestionIds.NUM_QUESTIONS; look++)
        {
            if ((int)QuizField[look] == (int)QuizFields.Open)
            {
                if (currentcheckindex == index)
                {
                    SetJingleQuestionQuiz((QuestionIds)look);
                    if (forcebasic)
                    {
                        // A forced basic draw replaces the left factor with a small value from
                        // GetUnityRandomNumber(3) and leaves the question Open, so the pair can be
                        // drawn again.
                        m_leftnumber = CommonUtils.GetUnityRandomNumber(3);
                    }
                    else
                    {
                        QuizField[look] = QuizFields.Used;
                    }

                    // From difficulty 3 on, the factors are swapped when the draw from
                    // GetUnityRandomNumber(100) exceeds 100 - QuizSwitchPercent; with a setting of
                    // 25 the draw must be above 75.
                    if (ReviewSession.ReviewSessionInstance.SetDifficulty >= 3 && CommonUtils.GetUnityRandomNumber(100) > 100 - QuizSwitchPercent)
                    {
                        int temp = m_leftnumber;
                        m_leftnumber = m_rightnumber;
                        m_rightnumber = temp;
                    }
                    return;
                }
                else
                {
                    currentcheckindex++;
                }
            }
        }
        Debug.LogError("Bad quiz question");
        // The fallback keeps the quiz going with 3x3 and marks nothing as Used.
        SetJingleQuestionQuiz(QuestionIds.Question_3_3);
    }

    //=====================================================================================================
    public void NextReviewQuestion()
    {
        // The quiz draws a fresh question, while lessons and reviews move to the next shuffled
        // slot. Callers must keep QuestionCount within QuestionArray.
        if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
        {
            GetNewQuizQuestion();
        }
        else
        {
            m_currentlessonreviewinfo.QuestionCount++;
            SetJingleQuestion(m_currentlessonreviewinfo.QuestionArray[m_currentlessonreviewinfo.QuestionCount]);
        }
    }
    //=====================================================================================================
    public bool IsReviewErrorFree()
    {
        // Checks every question of the present lesson against the recorded review results.
        int whatlesson = Globals.SAVEDPROGRESS.PresentLesson;
        for (int loop = 0; loop < GetTotalQuestions(whatlesson); loop++)
        {
            NumberPair mypair = JingleDataInstance.GetNumberPair(whatlesson, loop);

            // Lessons at or below Globals.SimpleReviewThreshold fail only on Incorrect, so a used
            // clue passes. Later lessons fail on any state other than Correct.
            if (whatlesson <= Globals.SimpleReviewThreshold)
            {
                if (GetNumberPairAnswerState(mypair) == AnswerStates.Incorrect)
                {
                    return false;
                }
            }
            else
            {
                if (GetNumberPairAnswerState(mypair) != AnswerStates.Correct)
                {
                    return false;
                }
            }
        }
        return true;
    }

    //=====================================================================================================
    public void ReviewError(bool usedclue)
    {
        // Writes to the current slot, so a later call replaces an earlier one; a clue taken after
        // a wrong answer turns Incorrect into UsedClue.
        if (usedclue)
        {
            m_currentlessonreviewinfo.QuestionResultArray[m_currentlessonreviewinfo.QuestionCount] = AnswerStates.UsedClue;
        }
        else
        {
            m_currentlessonreviewinfo.QuestionResultArray[m_currentlessonreviewinfo.QuestionCount] = AnswerStates.Incorrect;
        }
    }

    //=====================================================================================================
    public AnswerStates GetNumberPairAnswerState(NumberPair np)
    {
        // Scans the first NumberOfQuestions review slots for this pair. An Incorrect match returns
        // immediately; otherwise the last matching slot's state wins, and Correct is returned if
        // the pair never appears. A pair asked at slots 2 and 7, with UsedClue then Correct, reads
        // as Correct.
        AnswerStates rvalue = AnswerStates.Correct;
        for (int loop = 0; loop < ReviewSession.ReviewSessionInstance.NumberOfQuestions; loop++)
        {
            // Compares factor values looked up through NumberPairData rather than ids.
            int testleft = NumberPairData[(int)m_currentlessonreviewinfo.QuestionArray[loop]].LeftNumber;
            int testright = NumberPairData[(int)m_currentlessonreviewinfo.QuestionArray[loop]].RightNumber;
            if (testleft == np.LeftNumber && testright == np.RightNumber)
            {
                rvalue = m_currentlessonreviewinfo.QuestionResultArray[loop];
                if (rvalue == AnswerStates.Incorrect)
                {
                    return rvalue;
                }
            }
        }
        return rvalue;
    }

    //=====================================================================================================
    public QuestionIds GetReviewHelpQuestion(out bool outofrange)
    {
        // Returns the question at position ReviewHelpQuestions, counted from 0, among the page
        // lesson's questions whose review state is not Correct. With non-correct questions at
        // positions 1 and 3 and ReviewHelpQuestions set to 1, the question at position 3 is
        // returned.
        outofrange = false;
        int stapledcount = 0;
        // Page numbers start at 1, lesson indexes at 0.
        int lesson = LessonSelect.LessonSelectInstance.CurrLessonPage - 1;
        for (int loop = 0; loop < GetTotalQuestions(lesson); loop++)
        {
            NumberPair mypair = JingleDataInstance.GetNumberPair(lesson, loop);
            if (GetNumberPairAnswerState(mypair) != AnswerStates.Correct)
            {
                if (stapledcount == GameControl.GameControlInstance.ReviewHelpQuestions)
                {
                    return AllLessons[lesson][loop];
                }
                else
                {
                    stapledcount++;
                }
            }
        }   
        // There are fewer non-correct questions than requested, so the flag is set and the
        // lesson's first question is returned.
        outofrange = true;
        return AllLessons[lesson][0];
    }

    //======================================================================================================
    public void PictureClue(int Lesson)
    {
        // Both clue handlers set their ReviewSession flag and highlight the clue key. The clue
        // counts as UsedClue only in lessons above the simple threshold.
        ReviewSession.ReviewSessionInstance.AskedForPictureHint = true;
        FullKeyboard.FullKeyboardInstance.ClueHighLight(true);
        print("Lesson: " + Lesson);
        if (Lesson > Globals.SimpleReviewThreshold)
        {
            ReviewError(true);
        }
    }

    //======================================================================================================
    public void AudioClue(int Lesson)
    {
        // Audio counterpart of PictureClue; it passes false to ClueHighLight.
        ReviewSession.ReviewSessionInstance.ClickForAudioHint = true;
        FullKeyboard.FullKeyboardInstance.ClueHighLight(false);
        print("Lesson: " + Lesson);
        if (Lesson > Globals.SimpleReviewThreshold)
        {
            ReviewError(true);
        }
    }

    //======================================================================================================
    public void BackspaceToNoKeys()
    {
        // Restores the faded picture once the typed input is erased, but only while the picture is
        // showing and faded.
        if (ReviewSession.ReviewSessionInstance.PictureShowing && ReviewSession.ReviewSessionInstance.PictureFaded)
        {
            LargeNumbers.LargeNumbersInstance.CardPicBackFromTrans();
        }
    }

    //=====================================================================================================
    public void FadePictureReview()
    {
        // The opposite of BackspaceToNoKeys: fades the picture when it is showing and not yet
        // faded.
        if (ReviewSession.ReviewSessionInstance.PictureShowing && !ReviewSession.ReviewSessionInstance.PictureFaded)
        {
            LargeNumbers.LargeNumbersInstance.CardPicToTrans();
        }
    }

    #region Quiz
    //=====================================================================================================
    public void StartJingleQuiz()
    {
        // Update presents the question on its next frame. Only the bongo base sound starts here;
        // no timing table is involved.
        QuizState = QuizStates.PresentQuestion;
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)ChannelManager.GameSounds.review_bongo_base);
    }
    #endregion

    //=====================================================================================================
    public void StartJingleReview(ReviewParts part)
    {
        int ReviewIndex = 0; // 3x3 only for now
        ReviewInfo m_currentReviewInfo = ReviewData[ReviewIndex];
        ChannelManager.GameSounds myJingle = m_currentReviewInfo.jingle_base;
        // Defaults to the bongo base pair, as StartJingleQuestion does with the base pair.
        m_FTData = m_currentReviewInfo.FTimers_base;
        switch (part)
        {
            case ReviewParts.BongoBase:
                break;
            case ReviewParts.NoAnswerLoop:
                // The loop sound comes from the current question's no-answer jingle, and the
                // timing from the review table.
                QuestionInfo q = QuestionData[(int)m_currentQuestion];
                myJingle = q.jingle_noanswer;                
                m_FTData = m_currentReviewInfo.FTimers_noanswerloop;
                break;
            default:
                return;
        }
        // Restarts the sound, clock and table index in the same way as StartJingleQuestion.
        ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, (int)myJingle);
        m_starttime = Time.time;
        m_questionactive = true;
        m_functionnumber = 0;
    }

    //=====================================================================================================
    public QuestionIds GetQuestion()
    {
        // -1 marks regular flow, where the question comes from the saved present lesson and
        // position; any other value requests a help question.
        if (GameControl.GameControlInstance.ReviewHelpQuestions == -1)
        {
            return AllLessons[Globals.SAVEDPROGRESS.PresentLesson][Globals.SAVEDPROGRESS.PresentLessonQuestion];
        }
        else
        {
            bool outofrange;
            return GetReviewHelpQuestion(out outofrange);
        }
    }

    //=====================================================================================================
    public QuestionIds GetQuestion(int lessonindex, int questionindex)
    {
        return AllLessons[lessonindex][questionindex];
    }

    //=====================================================================================================
    public bool CanSetLessonandQuestion(int lessonindex, int questionindex)
    {
        // An earlier lesson is always allowed and a later one never is; in the current lesson only
        // questions before CurrentLessonQuestion are allowed. With CurrentLesson 2 and
        // CurrentLessonQuestion 3, (2,2) is allowed and (2,3) is not.
        if (lessonindex > Globals.SAVEDPROGRESS.CurrentLesson)
        {
            return false;
        }
        else if (lessonindex < Globals.SAVEDPROGRESS.CurrentLesson)
        {
            return true;
        }
        else
        {
            if (questionindex >= Globals.SAVEDPROGRESS.CurrentLessonQuestion)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    //=====================================================================================================
    public void SetLessonandQuestion(int lessonindex, int questionindex)
    {
        Globals.SAVEDPROGRESS.PresentLesson = lessonindex;
        Globals.SAVEDPROGRESS.PresentLessonQuestion = questionindex;
    }

    //=====================================================================================================
    public void AdvanceQuestion()
    {
        // Progress is saved on every step. The position may reach the lesson's sentinel slot,
        // which OnReview treats as the point where the review starts.
        Globals.SAVEDPROGRESS.PresentLessonQuestion++;
        Globals.SaveProgress();
    }

    //=====================================================================================================
    public bool AdvanceLesson()
    {
        // Moves to the next lesson at its first question, wrapping from the last lesson to 0. The
        // result says whether the new lesson is owned, meaning its index is not above OwnLesson;
        // from PresentLesson 9 it becomes 0 and returns true.
        Globals.SAVEDPROGRESS.PresentLesson++;
        Globals.SAVEDPROGRESS.PresentLessonQuestion = 0;
        if (Globals.SAVEDPROGRESS.PresentLesson >= (int)LessonTypes.NUM_LESSONS)
        {
            Globals.SAVEDPROGRESS.PresentLesson = 0;
        }
        Globals.SaveProgress();
        LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
        if (Globals.SAVEDPROGRESS.PresentLesson > Globals.SAVEDSTATE.OwnLesson)
        {
            return false;
        }
        return true;
    }

    //=====================================================================================================
    public void NextLessonSelect()
    {
        LessonSelect.LessonSelectInstance.AdvanceLesson = true;
    }

    //=====================================================================================================
    public void PreviousLessonSelect()
    {
        LessonSelect.LessonSelectInstance.PreviousLesson = true;
    }

    //=====================================================================================================
    public void ClearLessons()
    {
        // Resets progress, then saves both the progress and the owned-lesson state.
        Globals.SAVEDPROGRESS.ResetSavedProgress();
        Globals.SaveProgress();
        Globals.SaveOwnLesson();
    }

    //=====================================================================================================
    public void ChangeEnableAll()
    {
        // The debug flag unlocks everything with 100, a value that IsQuizNeeded and
        // GetCumulativeQuestionCount treat specially.
        if (Globals.DebugEnableAll)
        {
            Globals.SAVEDPROGRESS.CurrentLesson = 100;
            Globals.SAVEDPROGRESS.CurrentLessonQuestion = 0;
            Globals.SAVEDSTATE.OwnLesson = 100;
        }
        else
        {
            // Turning the debug option off reloads the saved state and progress, replacing the 100
            // values.
            Globals.GetSavedState();
            Globals.GetSavedProgress();
        }
    }

    //=====================================================================================================
    public bool OnLastQuestion()
    {
        // Looks one slot ahead: true when the next slot is the sentinel, meaning the present
        // question is the lesson's last. PresentLessonQuestion must not already be on the
        // sentinel, or the lookup runs past the end of the array.
        QuestionIds testID = AllLessons[Globals.SAVEDPROGRESS.PresentLesson][Globals.SAVEDPROGRESS.PresentLessonQuestion+1];
        return (testID == QuestionIds.NUM_QUESTIONS);
    }

    //=====================================================================================================
    public bool OnReview()
    {
        // True once the position has reached the sentinel, e.g. 4 in the first lesson, meaning
        // every question has been asked.
        QuestionIds testID = AllLessons[Globals.SAVEDPROGRESS.PresentLesson][Globals.SAVEDPROGRESS.PresentLessonQuestion];
        return (testID == QuestionIds.NUM_QUESTIONS);
    }

    //=====================================================================================================
    public bool OnMandatoryQuiz()
    {
        // A mandatory quiz is due when CurrentLessonQuestion stands one past the sentinel; in the
        // first lesson, 5 reads slot 4, which is the sentinel. The value 0 is excluded, which
        // keeps the index from becoming -1.
        if (!IsQuizNeeded())
        {
            return false;
        }
        if (Globals.SAVEDPROGRESS.CurrentLessonQuestion == 0)
        {
            return false;
        }
        QuestionIds testID = AllLessons[Globals.SAVEDPROGRESS.CurrentLesson][Globals.SAVEDPROGRESS.CurrentLessonQuestion - 1];
        return (testID == QuestionIds.NUM_QUESTIONS);
    }

    //=====================================================================================================
    public bool IsQuizNeeded()
    {
        bool quizneeded = true;

        // 100 is the debug unlock value set by ChangeEnableAll. Revisiting an earlier lesson also
        // needs no quiz.
        if (Globals.SAVEDPROGRESS.CurrentLesson == 100)
        {
            quizneeded = false;
        }
        else
        {
            if (Globals.SAVEDPROGRESS.PresentLesson < Globals.SAVEDPROGRESS.CurrentLesson)
            {
                quizneeded = false;
            }
        }

        return quizneeded;
    }

    //=====================================================================================================
    public static int GetTotalQuestions(int lessonindex)
    {
        int rvalue = 0;
        // Counts the entries before the sentinel; Lesson_1 gives 4. Every lesson array must end
        // with NUM_QUESTIONS, or the scan reads past its end.
        while (AllLessons[lessonindex][rvalue] != QuestionIds.NUM_QUESTIONS)
        {
            rvalue++;
        }
        return rvalue;
    }

    //=====================================================================================================
    public static int GetCumulativeQuestionCount(int lesson, int question)
    {
        // The debug value 100 counts every lesson.
        if (lesson == 100)
        {
            lesson = (int)LessonTypes.NUM_LESSONS;
        }

        int rvalue = 0;
        for(int loop=0;loop<lesson;loop++)
        {
            // Each earlier lesson adds its question count plus two. For lesson 2 and question 3
            // the result is (4+2)+(6+2)+3 = 17, and all ten lessons together add 56 + 20 = 76.
            rvalue += GetTotalQuestions(loop) + 1;
            rvalue += 1;
        }
        rvalue += question;
        return rvalue;
    }

    //=====================================================================================================
    public NumberPair GetNumberPair(int lessonindex, int questionindex)
    {
        // The question index must point at a real question, not the sentinel, because
        // NumberPairData has no entry at NUM_QUESTIONS.
        QuestionIds thisquestion = AllLessons[lessonindex][questionindex];
        return NumberPairData[(int)thisquestion];
    }

    //============================================================================================================
    public int ReviewLoopCount
    {
        get{return m_ReviewLoopCount;}
        set{m_ReviewLoopCount = value;}
    }

    //============================================================================================================
    public bool ClockUp
    {
        get{return m_ClockUp;}
    }

    //=====================================================================================================
    public static int TotalLessons
    {
        get
        {
            return (int)JingleData.LessonTypes.NUM_LESSONS;
        }
    }

    //============================================================================================================
    public QuizStates QuizState
    {
        get{return m_quizstate;}
        set{m_quizstate = value;}
    }
    //============================================================================================================
    public void SetControlTimer(float duration)
    {
        // Restarts the single shared timer. The quiz states and the purchase wait both call this,
        // so whichever caller ran last owns the timer.
        m_controltimer.duration = duration;
        m_controltimer.startTime = Time.time;
    }
    //============================================================================================================
    private bool CheckControlTimer()
    {
        // A duration of 0 is due at once. Nothing resets the timer after it expires, so it keeps
        // reporting true until the next SetControlTimer.
        float elapsedTime = Time.time - m_controltimer.startTime;
        if (elapsedTime >= m_controltimer.duration)
        {
            return true;
        }
        return false;
    }

    //=====================================================================================================
    public QuestionParts CurrentQPart
    {
        get { return m_currentQPart; }
    }
    //=====================================================================================================
    public QuestionIds CurrentQuestion
    {
        get { return m_currentQuestion; }
    }

    //=====================================================================================================
    public int LeftNumber
    {
        get { return m_leftnumber; }
    }
    //=====================================================================================================
    public int RightNumber
    {
        get { return m_rightnumber; }
    }

    //=====================================================================================================
    public LessonReviewInfo CurrentLessonReviewInfo
    {
        get{ return m_currentlessonreviewinfo; }
    }

    //======================================================================================================
    public void SwapCardPic(Mesh CustomCard, Texture2D TexturePage)
    {
        // Null arguments leave the current texture or mesh in place, so either one can be swapped
        // alone.
        if(TexturePage != null)
        {
            CardPic.renderer.material.SetTexture("_MainTex", TexturePage);
        }

        if(CustomCard != null)
        {
            CardPic.GetComponent<MeshFilter>().mesh = CustomCard;
        }
    }

    //=====================================================================================================
    public void SwapCardPicSummary(GameObject summarypic, int lesson, int questionindex)
    {
        // Only the first child is updated, and only when both the mesh and the texture exist.
        foreach (Transform child in summarypic.transform)
        {
            QuestionIds myquestion = AllLessons[lesson][questionindex];

            Mesh meshtorender = PictureMatContainer.PictureMatContainerInstance.AllPictureMesh[(int)myquestion];
            Texture2D textorender = PictureMatContainer.PictureMatContainerInstance.AllPictureTex[(int)myquestion];

            if (meshtorender != null && textorender != null)
            {
                child.gameObject.renderer.material.SetTexture("_MainTex", textorender);
                child.gameObject.GetComponent<MeshFilter>().mesh = meshtorender;
            }
            break;
        }
    }

    //=====================================================================================================
    public IEnumerator AddIKnowItArrow()
    {
        // Cleared first, so RemoveIKnowItButton sees the flag for this question only.
        m_iknowitarrowadded = false;
        // The arrow appears only in regular flow without a loopback, and never for 4x3.
        if (GameControl.GameControlInstance.ReviewHelpQuestions == -1 && !GameControl.GameControlInstance.DidLoopback && m_currentQuestion != QuestionIds.Question_4_3)
        {
            m_iknowitarrowadded = true;
            print("ADD I KNOW IT ARROW " + Time.time);
            yield return new WaitForSeconds(.5f);
            IKnowItArrow.animation.Play("IKnowItShow");
        }
    }

    //=====================================================================================================
    public IEnumerator RemoveIKnowItButton()
    {
        if (m_iknowitarrowadded)
        {
            // An arrow that was clicked is left as it is. Otherwise its collider goes off
            // immediately and the hide animation follows 0.8 s later.
            if (!GameControl.GameControlInstance.IKnowItArrowClicked)
            {
                IKnowItArrow.collider.enabled = false;
                yield return new WaitForSeconds(.8f);
                IKnowItArrow.animation.Play("IKnowItHide");
            }
        }
    }

    //=====================================================================================================
    public IEnumerator AddQuitButtonForRevisits()
    {
        // The quit icon appears only on revisits from the question box or a replay, in regular
        // flow, and only if the arrow has not been clicked.
        if (GameControl.GameControlInstance.FromQuestionBox || GameControl.GameControlInstance.ReplayingLesson)
        {
            if (GameControl.GameControlInstance.ReviewHelpQuestions == -1 && !GameControl.GameControlInstance.IKnowItArrowClicked)
            {
                // The icon fades in after 1 s and accepts clicks 1 s after that; between those two
                // steps, RunTimerFunction skips the gated actions.
                QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition(Screen.width, Screen.height, 0);
                yield return new WaitForSeconds(1);
                ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFadeIn");
                ReviewSession.ReviewSessionInstance.myQuizQuitIcon.renderer.enabled = true;
                yield return new WaitForSeconds(1);
                ReviewSession.ReviewSessionInstance.AllowQuitClick = true;
            }
        }
    }

    //=====================================================================================================
    public IEnumerator AddCancelButtonForPurchase()
    {
        // Reuses the same quit icon as the purchase cancel control, placed at 12% of screen
        // height.
        QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition(Screen.width , Screen.height*.12f, 1);
        yield return new WaitForSeconds(1);
        ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFadeIn");
        ReviewSession.ReviewSessionInstance.myQuizQuitIcon.renderer.enabled = true;
        yield return new WaitForSeconds(1);
        // Once the icon accepts clicks, the buttons that PopulatePurchasingScreen disabled at its
        // start are enabled again.
        ReviewSession.ReviewSessionInstance.AllowQuitClick = true;
        GameControl.GameControlInstance.AllowButtons = true;
    }
}
