/*
 * ValueManager is a central store of game settings: disease and treatment keys, probabilities,
 * scanner and bed tuning, level thresholds, character details, console command words, special
 * email indices, tutorial data and diagnostic guide points. Almost everything is a private static
 * field exposed through a matching read-only static property, so callers read shared values
 * without holding an instance. A few properties compute their result instead: the two
 * coordinate-variance properties draw a new random number on every read, and the pause-menu sizes
 * are built from the header, button and padding values. Arrays are handed out by reference, so
 * writing into a returned array changes it for every later reader. MenuOpen is a settable static
 * flag, shared by every caller that reads or writes it.
 */
using UnityEngine;

namespace CoreValues
{
    /// <summary>
    /// Plain class, not a MonoBehaviour, so it is never attached to a GameObject; its static
    /// members can be read at any time, and dayLength is its only instance field.
    /// </summary>
    public class ValueManager
    {
    
        /* VARIABLE COLLECTIONS */

        public float dayLength = 10f;

        /// <summary>
        /// These lower-case strings are the keys handed out by the GET_ properties below. Callers
        /// receive the text itself, so changing a value here changes what every reader gets. A
        /// reader that holds its own copy of the old text would then no longer match.
        /// </summary>
        static string BREAST_CANCER = "breast cancer";
        static string OSTEOPOROSIS = "osteoporosis";
        static string HIV = "hiv";
        static string LIFESTYLE_ADVICE = "lifestyle advice";
        static string FOLLOW_UP_SCAN = "follow-up scan";
        static string DRUGS = "drugs";
        static string STOMACH_CANCER = "stomach cancer";
        static string BOWEL_CANCER = "bowel cancer";
        static string BLADDER_CANCER = "bladder cancer";
        static string GU_CANCERS = "lung & gastrointestinal cancers";
        static string PATIENT_CHAT = "patient chat";
        static string GENERAL_TIPS = "console help";
        static string SURGERY_AND_RADIOTHERAPY = "surgery & radiotherapy";
        /// <summary>
        /// Both cart keys also appear in treatmentArray, so they are handed out alongside the
        /// treatments.
        /// </summary>
        static string SPECIAL_CART = "special cart";
        static string NORMAL_CART = "normal cart";
		static string NEEDS_INSULIN_INJECTION = "insulin injection";
		static string DIABETES = "diabetes";
		static string PREOPCHEMO = "pre-op chemotherapy";
        static string CHEMOTHERAPY_AND_SURGERY = "chemotherapy & surgery";
        static string IMMUNOTHERAPY = "immunotherapy";

        /// <summary>
        /// Probabilities written as fractions of 1, so 0.65 means 65%. Breast cancer has separate
        /// female (0.65) and male (0.15) values; gender is chosen by the caller.
        /// </summary>
        static float chanceOfOsteo = 0.65f;
        static float chanceOfDiabetes = 0.65f;
        static float chanceOfBreastFemale = 0.65f;
        static float chanceOfBreastMale = 0.15f;
        static float chanceNeedsPreOpChemo = 0.4f;
        static float chanceOfGuCancers = 0.4f;
        /// <summary>
        /// The two- and three-cancer chances are both 0.4. If a caller applies them one after the
        /// other, the chance of reaching three is 0.4 × 0.4 = 0.16.
        /// </summary>
        static float chanceOfTwoCancers = 0.4f;
        static float chanceOfThreeCancers = 0.4f;

        /// <summary>
        /// 0.01 is one chance in a hundred; it can only matter from levelHIVAppears (21) onward if
        /// callers check that threshold.
        /// </summary>
        static float chanceOfHIV = 0.01f;

        /// <summary>
        /// Static field initializers run in textual order, so this array must stay below the
        /// strings it lists. Moved above them, it would capture null for every entry. It holds nine
        /// keys, seven treatments followed by the two cart keys.
        /// </summary>
        static string[] treatmentArray = new string[] { FOLLOW_UP_SCAN, DRUGS, SURGERY_AND_RADIOTHERAPY, NEEDS_INSULIN_INJECTION, PREOPCHEMO, CHEMOTHERAPY_AND_SURGERY, IMMUNOTHERAPY, SPECIAL_CART, NORMAL_CART };




        /// <summary>
        /// Bed speed and its change are doubles while the other scanner values are floats. Callers
        /// mixing them with float math need an explicit cast.
        /// </summary>
        static double bedMovementSpeed = 2.0;
        static double bedMovementChange = 0.5;

        /// <summary>
        /// Starting scanner speed of 10 and a step of 5, so one step gives 15 and two give 20.
        /// </summary>
        static float scannerSpeed = 10;
        static float scannerSpeedChange = 5f;

        /// <summary>
        /// Noise starts at 0.25 and each change subtracts 0.03: six steps give 0.25 − 0.18 = 0.07,
        /// and a seventh would reach 0.04. That is below scannerNoiseLimitMin (0.05), which with
        /// scannerNoiseLimit (0.5) gives the range the value may take.
        /// </summary>
        static float scannerNoise = 1.0f / 4.0f;
        static float scannerNoiseChange = -(3.0f / 100.0f);
        static float scannerNoiseLimit = 0.5f;
        static float scannerNoiseLimitMin = 0.05f;

        /// <summary>
        /// Scan rate starts at 1 and each change adds −0.1, so ten changes bring it to 0.
        /// </summary>
        static float scanRate = 1;
        static float scanRateChange = -0.1f;

        /// <summary>
        /// The penalty starts at 1.5 and grows by 0.3 per change: 1.8, then 2.1.
        /// </summary>
        static float scanPenalty = 1.5f;
        static float scanPenaltyChange = 0.3f;






        /* CHARACTERS */

        static int MIN_AGE = 35;
        /// <summary>
        /// With MIN_AGE this gives an age range of 35 to 85. Whether 85 itself can occur depends on
        /// which Random.Range overload the caller uses.
        /// </summary>
        static int MAX_AGE = 85;


        /// <summary>
        /// Lower-case character keys. Only some of them have a matching full-name field below:
        /// there is no full name for the hacker or news keys.
        /// </summary>
        static string TEO = "teo";
        static string KING = "king";
        static string JANE = "jane";
        static string ARMONDO = "armondo";
        static string DENNIS = "dennis";
        static string HACKER = "hacker";
        static string ADMIN = "admin";
        static string NEWS = "news";

        static string TEOEMAIL = "m.teo@hospital.example";
        static string KINGEMAIL = "j.king@hospital.example";
        static string JANEEMAIL = "j.adiva@hospital.example";
        static string ARMONONDOEMAIL = "a.piacul@hospital.example";
        static string DENNISEMAIL = "d.newman@hospital.example";
        static string HACKEREMAIL = "drakr@darknet.example";
        static string ADMINEMAIL= "admin@hospital.example";
        static string NEWSEMAIL = "update@news.example";

        /// <summary>
        /// Full names are stored surname first, separated by a comma, so a caller that shows the
        /// given name first must split on the comma.
        /// </summary>
        static string TEOFULLNAME = "Teo, Michael";
        static string KINGFULLNAME = "King, Jamie";
        static string JANEFULLNAME = "Advia, Jane";
        static string ARMONODOFULLNAME = "Piacul, Armonodo";
        static string DENNISFULLNAME = "Newman, Dennis";
        static string ADMINFULLNAME = "Admin Team";
        static string UNKNOWNFULLNAME = "unknown";

        static string male = "male";
        static string female = "female";




        /* PATIENT END OF DIALOG (TIPS) */

        static string patientNameInEmails = "NAME";
        /// <summary>
        /// Together with the "NAME" keyword above, this sets a 25% chance for the patient email;
        /// the keyword is only the text a caller would search for and replace.
        /// </summary>
        static float chanceOfPatientFailEmail = 0.25f;




        /* SET LEVELS FOR EVENTS TO OCCUR */

        static int levelPatientHistoryIsAvailable = 1;
        /// <summary>
        /// Level thresholds all fall within 1 to 25 (lastLevel). Some coincide: the patient chat
        /// and the hacker choice are both at 11. The console-input change and the leave emails are
        /// both at 17, which is also the only entry in levelsWithTeoHackConsole.
        /// </summary>
        static int levelGraphIsAvailable = 2;
        static int levelBreastCancerAppears = 18;
        static int levelTimerAppears = 3;
        static int levelPatientChatAppears = 11;
        static int levelOsteoAppears = 5;
        static int levelFSCAppears = 14;
        static int levelPatientFailEmailsSent = 6;
        static int levelHIVAppears = 21;
        static int levelGlucoseAppears = 2;

        /// <summary>
        /// Prisoners appear at 23, two levels before lastLevel (25).
        /// </summary>
        static int levelWhenPrisonersAppear = 23;
        static int lastLevel = 25;

        /// <summary>
        /// Level 24 for the noise increase matches both levelsWithTeoHackScanNoise and
        /// levelsWithAccuracyAt0. Changing one without the others splits events that currently
        /// share a level.
        /// </summary>
        static int levelRoboGUIReversed = 9;
        static int levelConsoleInputChanged = 17;
        static int levelScanNoiseIncreased = 24;

        /// <summary>
        /// The choices come in the order hacker (11), king (15), teo (16).
        /// </summary>
        static int levelHackerChoiceOffered = 11;
        static int levelKingChoiceOffered = 15;
        static int levelTeoChoiceOffered = 16;
        static int levelWhenLeaveEmailsStart = 17;



        /* SET VARIANCE FOR PATIENT PLACEMENT */

        static int xCoordVariance = 20;
        /// <summary>
        /// Both variances are 20; the properties near the end turn them into a symmetric random
        /// offset.
        /// </summary>
        static int breastXCoordVariance = 20;



        /* PAUSE MENU VARIABLES */


        static float textMeshDynamicPadding = 0.6f;

        /// <summary>
        /// These four sizes and padding are the inputs to PauseMenuHeight, MenuWidth and
        /// ButtonWidth. Changing one resizes every derived value at once.
        /// </summary>
        static float buttonHeight = 40;
        static float headerHeight = 100;
        static float headerWidth = 600;
        static float textHeight = 25;

        static float padding = 10;






        /* OBJECTS AND THEIR VECTORS */

        static int osteoVectors = 7;
        /// <summary>
        /// Plain counts handed out unchanged through the Get…Vectors properties.
        /// </summary>
        static int breastVectors = 7;

        static int guVectors = 6;
        static int patientPicVectors = 2;

        static int generalTipsVectors = 2;

        /// <summary>
        /// Sixteen Vector3 entries whose x component never decreases from one entry to the next,
        /// running 0 to 8. The y and z components do not follow a sorted order. Entries are stored
        /// as floats, so any integer comparison needs a conversion on the reader's side.
        /// </summary>
        static Vector3[] tutorialHighlighterFlashes = new Vector3[]
        {
            new Vector3(0f,0f,0f),
            new Vector3(1f,0f,1f),
            new Vector3(1f,0f,2f),
            new Vector3(1f,1f,0f),
            new Vector3(1f,1f,1f),
            new Vector3(1f,1f,2f),
            new Vector3(2f,0f,3f),
            new Vector3(2f,0f,4f),
            new Vector3(2f,2f,0f),
            new Vector3(2f,2f,1f),
            new Vector3(2f,2f,2f),
            new Vector3(4f,2f,3f),
            new Vector3(5f,2f,4f),
            new Vector3(8f,3f,0f),
            new Vector3(8f,3f,1f),
            new Vector3(8f,3f,2f),
        };

		//updated tutorial triggers
		static Vector3[] NEWtutorialHighlighterFlashes = new Vector3[]
		{
			new Vector3(0f,0f,0f),
			new Vector3(1f,0f,1f),
			new Vector3(1f,1f,0f),
			new Vector3(1f,1f,1f),
			new Vector3(1f,1f,2f),
			new Vector3(2f,0f,1f),
			new Vector3(2f,2f,0f),
			new Vector3(2f,2f,1f),
			new Vector3(2f,2f,2f),
			new Vector3(4f,2f,2f),
			new Vector3(5f,3f,0f),
			new Vector3(5f,3f,1f),
			new Vector3(5f,3f,2f),
			new Vector3(6f,3f,2f),
			new Vector3(8f,3f,2f),
			new Vector3(11f,0f,2f),
			new Vector3(14f,4f,0f),
			new Vector3(14f,4f,1f),
			new Vector3(14f,4f,2f),
			new Vector3(15f,4f,2f),
			new Vector3(16f,4f,2f),
			new Vector3(18f,5f,0f),
			new Vector3(18f,5f,1f),
			new Vector3(18f,5f,2f),
			new Vector3(20f,5f,2f),
			new Vector3(21f,6f,0f),
			new Vector3(21f,6f,1f),
			new Vector3(21f,6f,2f),
		};



        /* Chat sequence */

        public static string[] chatTypes = new string[] { "inquire", "listen", "explain", "empathise" };






        /* INPUT FIELD COMMANDS */

        static string EMAILCHEATWORDCODE = "CHEATWORD";
        /// <summary>
        /// Each command identifier here has a short typed word below, for example EXTRATIME with
        /// "time" and REMOVEPATIENT with "remove". The two sets are exposed through separate
        /// properties, so a caller must choose the right one.
        /// </summary>
        static string EXTRATIME = "extraTime";
        static string CLEARGRAPH = "clearGraph";
        static string REMOVEPOINT = "removePoint";
        static string REDUCENOISE = "reduceNoise";
        static string REMOVEPATIENT = "removePatient";


        static string extraTimeString = "time";
        static string clearGraphString = "clear";
        static string removePointString = "point";
        static string reduceNoiseString = "noise";
        static string removePatientString = "remove";


        /// <summary>
        /// One unit of added time, handed out unchanged through GET_ADDEDTIME.
        /// </summary>
        static int addedTime = 1;

        //these indexes are for the email array will be in charge of sending out special event emails
        static int indexForNoEmailToSend = 100;
        /// <summary>
        /// Each special index is distinct: eleven lie between 988 and 999, and the no-email index
        /// is 100. They are read back by value, so a new index must not reuse any of these numbers
        /// or a normal index.
        /// </summary>
        static int indexForObjectivesAccuracyChange = 999;
        static int indexForSidingWithHacker = 998;
        static int indexForSidingWithKing = 997;
        static int indexForSidingWithTeo = 996;
        static int indexForAddingOnePatientToObjectives = 989;
        static int indexForAddingTwoPatientsToObjectives = 995;
        static int indexForBedUpgrade = 994;
        static int indexForScanMovementUpgrade = 993;
        static int indexForSkippingHackLevel = 992;
        static int indexForScanNoiseUpgrade = 991;
        static int indexForScanRateUpgrade = 990;
        static int indexForReducingDifficulty = 988;
        /// <summary>
        /// Level 13 appears in three of these lists and 18 in two. One level can therefore trigger
        /// special objectives, extra hacker emails and a special console display together.
        /// </summary>
        static int[] levelsWithSpecialObjectives = new int[] { 6, 13, 15, 18 };
        static int[] levelsWithSpecialHackerEmailsToAdd = new int[] { 13, 18 };
        static int[] levelsWithSpecialConsoleDisplay = new int[] { 7, 13, 19 };
        static int[] levelsWithTeoHackConsole = new int[] { 17 };
        static int[] levelsWithTeoHackScanNoise = new int[] { 24 };
        static int[] levelsWithAccuracyAt100 = new int[] { 22 };
        static int[] levelsWithAccuracyAt0 = new int[] { 24 };


        /// <summary>
        /// 0.4 lies inside the 0.05–0.5 noise range and is higher than the starting noise of 0.25.
        /// </summary>
        static float scannerNoiseHack = 0.4f;

        /// <summary>
        /// Six levels from 12 to 19, all later than the hacker choice at level 11.
        /// </summary>
        static int[] againstHackerEmailTrack = new int[] { 12, 13, 15, 16, 17, 19 };



        /* Point Guide Comparisons */

        /* OSTEO -- 950 - 1200 - 1100
         * 
         * (950,12)     (1080,18)   (1265,5)     (1656,2)
         * (970,14)     (1100,17)   (1285,6)     (1650,3)
         * (980,12)     (1120,19)   (1275,5)     (1636,4)
         * (975,13)     (1110,18)   (1265,7)     (1666,3)
         * (990,12)     (1100,19)   (1280,6)     (1660,2)
         * 
         *  
         * 
         * BREAST -- 1000 - 1300 - 1450
         * 
         * (1010,2.3)   (1310,3)     (1435,3.5)  (1646,3)
         * (1030,2)     (1320,3.5)   (1455,4.5)  (1650,2.5)
         * (1000,3)     (1310,4)     (1445,5.5)  (1660,2.1)     
         * (1020,4)     (1290,4.5)   (1440,4.5)  (1676,2)
         * (1015,2.5)   (1305,5)     (1465,2.5)  (1636,2)
         * 
         * 
         * 
         * DIABETES -- 960 - 1200 - 1550
         * 
         * (960,8)      (1200,16)    (1549,8)
         * (975,9)      (1210,17)    (1560,9)
         * (970,8)      (1190,18)    (1540,7)
         * (950,11)     (1205,16)    (1555,8)
         * (965,10)     (1195,17)    (1545,9)
         * 
         */


        
        static Vector2[] diabetesPoints = new Vector2[]
        {
            new Vector2(960, 8), new Vector2(975, 9), new Vector2(970, 8), new Vector2(950, 11), new Vector2(965, 10),
            new Vector2(1200, 16), new Vector2(1210, 17), new Vector2(1190, 18), new Vector2(1205, 16), new Vector2(1195, 17),
            new Vector2(1549, 8), new Vector2(1560, 9), new Vector2(1540, 7), new Vector2(1555, 8), new Vector2(1545, 9)
        };

        /// <summary>
        /// diabetesPoints holds fifteen points in three clusters of five, around x 960, 1200 and
        /// 1550, matching the guide table above. The colour is full green plus full blue with no
        /// red.
        /// </summary>
        static Color diabetesPointsColor = new Color(0, 1, 1);




        /// <summary>
        /// Twenty points in four clusters of five, listed in the same order as the OSTEO columns in
        /// the guide table above.
        /// </summary>
        static Vector2[] osteoPoints = new Vector2[]
        {
            /* Diagnostic Guide Osteo Createable Points */
            new Vector2(950, 12), new Vector2(970, 14), new Vector2(980, 12), new Vector2(975, 13), new Vector2(990, 12),
            new Vector2(1080, 18), new Vector2(1100, 17), new Vector2(1120, 19), new Vector2(1110, 18), new Vector2(1100, 19),
            new Vector2(1265, 5), new Vector2(1285, 6), new Vector2(1275, 5), new Vector2(1265, 7), new Vector2(1280, 6),
            new Vector2(1656, 2), new Vector2(1650, 3), new Vector2(1636, 4), new Vector2(1666, 3), new Vector2(1660, 2)
        };

        /// <summary>
        /// Pure red, keeping the osteo points apart from the cyan diabetes set.
        /// </summary>
        static Color osteoPointsColor = new Color(1, 0, 0);



        /// <summary>
        /// Twenty-five points in five clusters. Four match the BREAST columns above; the second
        /// group, x 1245 to 1285 with y 2 to 3, is not listed in that table.
        /// </summary>
        static Vector2[] breastPoints = new Vector2[]
        {
            /* Diagnostic Guide Breast Createable Points */
            new Vector2(1010, 2.3f), new Vector2(1030, 2), new Vector2(1000, 3), new Vector2(1020, 4), new Vector2(1015, 2.5f),
            new Vector2(1265, 2.3f), new Vector2(1285, 2), new Vector2(1245, 3), new Vector2(1255, 2.9f), new Vector2(1255, 2.5f),
            new Vector2(1310, 3), new Vector2(1320, 3.5f), new Vector2(1310, 4), new Vector2(1290, 4.5f), new Vector2(1305, 5),
            new Vector2(1465, 2.5f), new Vector2(1435, 3.5f), new Vector2(1455, 4.5f), new Vector2(1445, 5.5f), new Vector2(1440, 4.5f),
            new Vector2(1676, 2), new Vector2(1636, 2), new Vector2(1646, 3), new Vector2(1650, 2.5f), new Vector2(1660, 2.1f),
        };
        
        /// <summary>
        /// Almost full red with full blue and no green.
        /// </summary>
        static Color breastPointsColor = new Color(0.984f, 0, 1);








        /* SETTERS AND GETTERS */

        public static string GET_BREASTCANCER
        {
            get { return BREAST_CANCER; }
        }

        public static string GET_OSTEOPOROSIS
        {
            get { return OSTEOPOROSIS; }
        }

        public static string GET_LIFESTYLE_ADVICE
        {
            get { return LIFESTYLE_ADVICE; }
        }

        public static string GET_FOLLOW_UP_SCAN
        {
            get { return FOLLOW_UP_SCAN; }
        }

        public static string GET_DRUGS
        {
            get { return DRUGS; }
        }

        public static string GET_STOMACH_CANCER
        {
            get { return STOMACH_CANCER; }
        }

        public static string GET_BOWEL_CANCER
        {
            get { return BOWEL_CANCER; }
        }

        public static string GET_BLADDER_CANCER
        {
            get { return BLADDER_CANCER; }
        }

        public static string GET_GU_CANCERS
        {
            get { return GU_CANCERS; }
        }

        public static string GET_PATIENT_CHAT
        {
            get { return PATIENT_CHAT; }
        }

        public static string GET_GENERAL_TIPS
        {
            get { return GENERAL_TIPS; }
        }

        public static string GET_SURGERY_AND_RADIOTHERAPY
        {
            get { return SURGERY_AND_RADIOTHERAPY; }
        }

        public static string GET_HIV
        {
            get { return HIV; }
        }

        public static string GET_SPECIAL_CART
        {
            get { return SPECIAL_CART; }
        }

        public static string GET_NORMAL_CART
        {
            get { return NORMAL_CART; }
        }

		public static string GET_NEEDS_INSULIN_INJECTION
		{
			get { return NEEDS_INSULIN_INJECTION; }
		}

		public static string GET_DIABETES
		{
			get { return DIABETES; }
		}

		public static string GET_PREOPCHEMO
		{
			get { return PREOPCHEMO; }
		}

        public static string GET_CHEMOTHERAPY_AND_SURGERY
        {
            get { return CHEMOTHERAPY_AND_SURGERY; }
        }

        public static string GET_IMMUNOTHERAPY
        {
            get { return IMMUNOTHERAPY; }
        }
 
        public static float get_chanceOfOsteo
        {
            get { return chanceOfOsteo; }
        }

        public static float get_chanceOfDiabetes
        {
            get { return chanceOfDiabetes; }
        }

        public static float get_chanceOfBreastFemale
        {
            get { return chanceOfBreastFemale; }
        }

        public static float get_chanceOfBreastMale
        {
            get { return chanceOfBreastMale; }
        }

        public static float get_chanceNeedsPreOpChemo
        {
            get { return chanceNeedsPreOpChemo; }
        }

        public static float get_chanceOfGuCancers
        {
            get { return chanceOfGuCancers; }
        }

        public static float get_chanceOfTwoCancers
        {
            get { return chanceOfTwoCancers; }
        }

        public static float get_chanceOfThreeCancers
        {
            get { return chanceOfThreeCancers; }
        }

        public static float get_chanceOfHIV
        {
            get { return chanceOfHIV; }
        }


        /// <summary>
        /// Returns the shared array itself, not a copy, so a caller that sorts or overwrites it
        /// changes treatmentArray for every later reader.
        /// </summary>
        public static string[] GET_TREATMENTARRAY
        {
            get { return treatmentArray; }
        }

        /// <summary>
        /// Returns a double, unlike the neighbouring scanner getters.
        /// </summary>
        public static double GetBedSpeed
        {
            get { return bedMovementSpeed; }
        }

        public static double GetBedMovementChange
        {
            get { return bedMovementChange; }
        }

        public static float GetScannerSpeed
        {
            get { return scannerSpeed; }
        }

        public static float GetScannerSpeedChange
        {
            get { return scannerSpeedChange; }
        }

        public static float GetScannerNoise
        {
            get { return scannerNoise; }
        }

        public static float GetScannerNoiseChange
        {
            get { return scannerNoiseChange; }
        }

        public static float GetScannerNoiseLimit
        {
            get { return scannerNoiseLimit; }
        }

        public static float GetScannerNoiseLimitMin
        {
            get { return scannerNoiseLimitMin;}
        }

        public static float GetScanRate
        {
            get { return scanRate; }
        }

        public static float GetScanRateChange
        {
            get { return scanRateChange; }
        }

        public static float GetScanPenalty
        {
            get { return scanPenalty; }
        }

        public static float GetScanPenaltyChange
        {
            get { return scanPenaltyChange; }
        }




        public static int GET_MIN_AGE
        {
            get { return MIN_AGE; }
        }

        public static int GET_MAX_AGE
        {
            get { return MAX_AGE; }
        }

        public static string GET_TEO
        {
            get { return TEO; }
        }

        public static string GET_KING
        {
            get { return KING; }
        }

        public static string GET_JANE
        {
            get { return JANE; }
        }

        public static string GET_ARMONDO
        {
            get { return ARMONDO; }
        }

        public static string GET_DENNIS
        {
            get { return DENNIS; }
        }

        public static string GET_HACKER
        {
            get { return HACKER; }
        }

        public static string GET_ADMIN
        {
            get { return ADMIN; }
        }

        public static string GET_NEWS
        {
            get { return NEWS; }
        }
        
        public static string GET_TEOEMAIL
        {
            get { return TEOEMAIL; }
        }

        public static string GET_KINGEMAIL
        {
            get { return KINGEMAIL; }
        }

        public static string GET_JANEEMAIL
        {
            get { return JANEEMAIL; }
        }

        public static string GET_ARMONDOEMAIL
        {
            get { return ARMONONDOEMAIL; }
        }

        public static string GET_DENNISEMAIL
        {
            get { return DENNISEMAIL; }
        }

        public static string GET_HACKEREMAIL
        {
            get { return HACKEREMAIL; }
        }

        public static string GET_ADMINEMAIL
        {
            get { return ADMINEMAIL; }
        }

        public static string GET_NEWSEMAIL
        {
            get { return NEWSEMAIL; }
        }
        
        public static string GET_TEOFULLNAME
        {
            get { return TEOFULLNAME; }
        }

        public static string GET_KINGFULLNAME
        {
            get { return KINGFULLNAME; }
        }

        public static string GET_JANEFULLNAME
        {
            get { return JANEFULLNAME; }
        }

        public static string GET_ARMONODOFULLNAME
        {
            get { return ARMONODOFULLNAME; }
        }

        public static string GET_DENNISFULLNAME
        {
            get { return DENNISFULLNAME; }
        }

        public static string GET_ADMINFULLNAME
        {
            get { return ADMINFULLNAME; }
        }

        public static string GET_UNKNOWNFULLNAME
        {
            get { return UNKNOWNFULLNAME; }
        }

        public static string GET_MALEGENDER
        {
            get { return male; }
        }

        public static string GET_FEMALEGENDER
        {
            get { return female; }
        }




        public static string Get_patientNameKeyword
        {
            get { return patientNameInEmails; }
        }

        public static float Get_chanceOfPatientFailEmail
        {
            get { return chanceOfPatientFailEmail;}
        }






        public static int GetLevelPatientHistoryAvailable
        {
            get { return levelPatientHistoryIsAvailable; }
        }

        public static int GetLevelGraphIsAvailable
        {
            get { return levelGraphIsAvailable; }
        }

        public static int GetLevelBreastCancerAppears
        {
            get { return levelBreastCancerAppears; }
        }

        public static int GetLevelTimerAppears
        {
            get { return levelTimerAppears; }
        }

        public static int GetLevelPatientChatAppears
        {
            get { return levelPatientChatAppears; }
        }

        public static int GetLevelOsteoAppears
        {
            get { return levelOsteoAppears; }
        }

        public static int GetLevelFSCAppears
        {
            get { return levelFSCAppears; }
        }





        public static int GetLevelRoboGUIReversed
        {
            get { return levelRoboGUIReversed; }
        }


        public static int GetLevelPatientFailEmailsSet
        {
            get { return levelPatientFailEmailsSent; }
        }


        public static int GetLevelWhenHackerChoiceOffered
        {
            get { return levelHackerChoiceOffered; }
        }

        public static int GetLevelWhenKingChoiceOffered
        {
            get { return levelKingChoiceOffered; }
        }


        public static int GetLevelHIVAppears
        {
            get { return levelHIVAppears; }
        }


        public static int GetLevelGlucoseAppears
        {
            get { return levelGlucoseAppears; }
        }


        public static int GetLevelTeoChoiceOffered
        {
            get { return levelTeoChoiceOffered; }
        }


        public static int GetLevelConsoleInputChanged
        {
            get { return levelConsoleInputChanged; }
        }


        public static int GetLevelScanNoiseIncreased
        {
            get { return levelScanNoiseIncreased; }
        }

        public static int GetLevelWhenLeaveEmailsStart
        {
            get { return levelWhenLeaveEmailsStart; }
        }


        public static int GetLevelWhenPrisonersAppear
        {
            get { return levelWhenPrisonersAppear; }
        }


        public static int GetLastLevel
        {
            get { return lastLevel; }
        }




        /// <summary>
        /// Unity's integer Random.Range excludes its upper bound, so with a variance of 20 each
        /// read returns a value from −20 to 19. Every access draws a new number. A caller that
        /// needs the same offset twice must store the first result.
        /// </summary>
        public static int CreateXCoOrdVariance
        {
            get { return Random.Range(-xCoordVariance, xCoordVariance); }
        }

        /// <summary>
        /// Same draw as CreateXCoOrdVariance but bounded by breastXCoordVariance: also −20 to 19 at
        /// present, with a fresh value on every read.
        /// </summary>
        public static int GetBreastXCoOrdVariance
        {
            get { return Random.Range(-breastXCoordVariance, breastXCoordVariance); }
        }





        /* Pause menu variables */

        public static float TextMeshDynamicPadding
        {
            get { return textMeshDynamicPadding; }
        }
        

        public static float PauseMenuHeight
        {
            // Six header heights, four button heights and four paddings: 6 × 100 + 4 × 40 + 4 × 10
            // = 600 + 160 + 40 = 800.
            get { return (6 * headerHeight) + (4 * buttonHeight) + (4 * padding);}
        }

        public static float MenuWidth
        {
            // Header width plus one padding on each side: 600 + 2 × 10 = 620.
            get { return (headerWidth) + (2 * padding); }
        }

        public static float ButtonHeight
        {
            get { return buttonHeight; }
        }

        public static float ButtonWidth
        {
            // Takes three paddings off MenuWidth and halves the rest: (620 − 30) / 2 = 295. Two
            // button widths plus three paddings then add back up to exactly 620.
            get { return ((MenuWidth - (3 * padding)) / 2); }
        }

        public static float HeaderHeight
        {
            get { return headerHeight; }
        }

        public static float HeaderWidth
        {
            get { return headerWidth; }
        }

        public static float TextHeight
        {
            get { return textHeight; }
        }

        public static float Padding
        {
            get { return padding; }
        }

        /// <summary>
        /// Auto-property with no backing field of its own; it starts false and is shared by every
        /// caller. It is one of the few values here that callers can change.
        /// </summary>
        public static bool MenuOpen
        {
            get; set;
        }






        /* OBJECTS AND THEIR VECTORS */


        public static int GetOsteoVectors
        {
            get { return osteoVectors; }
        }

        public static int GetBreastVectors
        {
            get { return breastVectors; }
        }

        public static int GetGuVectors
        {
            get { return guVectors; }
        }

        public static int GetPatientPicVectors
        {
            get { return patientPicVectors; }
        }

        public static int GetGeneralTipsVectors
        {
            get { return generalTipsVectors; }
        }


        /// <summary>
        /// Returns the sixteen-entry array by reference.
        /// </summary>
        public static Vector3[] GetTutorialHighlighterFlashes
        {
            get { return tutorialHighlighterFlashes; }
        }

		/// <summary>
		/// Returns the second highlighter array of twenty-eight entries, x running 0 to 21. It is
		/// separate from GetTutorialHighlighterFlashes, so callers pick one of the two sets.
		/// </summary>
		public static Vector3[] NEWGetTutorialHighlighterFlashes
		{
			get { return NEWtutorialHighlighterFlashes; }
		}





        /* INPUT FIELD COMMANDS */

        public static string GET_EMAILCHEATWORDCODE
        {
            get { return EMAILCHEATWORDCODE; }
        }

        public static string GET_EXTRATIME
        {
            get { return EXTRATIME; }
        }

        public static string GET_CLEARGRAPH
        {
            get { return CLEARGRAPH; }
        }

        public static string GET_REMOVEPOINT
        {
            get { return REMOVEPOINT; }
        }

        public static string GET_REDUCENOISE
        {
            get { return REDUCENOISE; }
        }

        public static string GET_REMOVEPATIENT
        {
            get { return REMOVEPATIENT; }
        }


        public static string Get_extraTimeString
        {
            get { return extraTimeString; }
        }

        public static string Get_clearGraphString
        {
            get { return clearGraphString; }
        }

        public static string Get_removePointString
        {
            get { return removePointString; }
        }

        public static string Get_reduceNoiseString
        {
            get { return reduceNoiseString; }
        }

        public static string Get_removePatientString
        {
            get { return removePatientString; }
        }



        public static int GET_ADDEDTIME
        {
            get { return addedTime; }
        }

        /// <summary>
        /// Returns 100, well below the 988–999 band used by the other special indices.
        /// </summary>
        public static int GET_INDEXFORNOEMAILTOSEND
        {
            get { return indexForNoEmailToSend; }
        }

        public static int GET_INDEXFOROBJECTIVESACCURACYCHANGE
        {
            get { return indexForObjectivesAccuracyChange; }
        }

        public static int GET_INDEXFORSIDINGWITHHACKER
        {
            get { return indexForSidingWithHacker; }
        }

        public static int GET_INDEXFORSIDINGWITHKING
        {
            get { return indexForSidingWithKing; }
        }

        public static int GET_INDEXFORSIDINGWITHTEO
        {
            get { return indexForSidingWithTeo; }
        }

        public static int GET_INDEXFORADDINGONEPATIENTTOBJECTIVES
        {
            get { return indexForAddingOnePatientToObjectives; }
        }

        public static int GET_INDEXFORADDINGTWOPATIENTSTOBJECTIVES
        {
            get { return indexForAddingTwoPatientsToObjectives; }
        }

        public static int GET_INDEXFORBEDUPGRADE
        {
            get { return indexForBedUpgrade; }
        }

        public static int GET_INDEXFORSCANMOVEMENTUPGRADE
        {
            get { return indexForScanMovementUpgrade; }
        }

        public static int GET_INDEXFORSKIPPINGHACKLEVEL
        {
            get { return indexForSkippingHackLevel; }
        }

        public static int GET_INDEXFORSCANNOISEUPGRADE
        {
            get { return indexForScanNoiseUpgrade; }
        }

        public static int GET_INDEXFORSCANRATEUPGRADE
        {
            get { return indexForScanRateUpgrade; }
        }

        public static int GET_INDEXFORREDUCINGDIFFICULTY
        {
            get { return indexForReducingDifficulty; }
        }




        /// <summary>
        /// These level lists are returned by reference. A caller that edits one changes which
        /// levels the next reader sees.
        /// </summary>
        public static int[] GET_LEVELSWITHSPECIALOBJECTIVES
        {
            get { return levelsWithSpecialObjectives; }
        }

        public static int[] GET_LEVELSWITHSPECIALHACKEREMAILSTOADD
        {
            get { return levelsWithSpecialHackerEmailsToAdd; }
        }

        public static int[] GET_LEVELSWITHSPECIALCONSOLEDISPLAY
        {
            get { return levelsWithSpecialConsoleDisplay; }
        }

        public static int[] GET_LEVELSWITHTEOHACKCONSOLE
        {
            get { return levelsWithTeoHackConsole; }
        }

        public static int[] GET_LEVELSWITHTEOHACKSCANNOISE
        {
            get { return levelsWithTeoHackScanNoise; }
        }

        public static int[] GET_LEVELSWITHACCURACYAT100
        {
            get { return levelsWithAccuracyAt100; }
        }

        public static int[] GET_LEVELSWITHACCURACYAT0
        {
            get { return levelsWithAccuracyAt0; }
        }



        /// <summary>
        /// Returns 0.4. Unlike the upgrade values, it is a single noise level rather than a step.
        /// </summary>
        public static float GetScannerNoiseHack
        {
            get { return scannerNoiseHack; }
        }


        public static int[] GET_AGAINSTHACKEREMAILTRACK
        {
            get { return againstHackerEmailTrack; }
        }






        /* GETTERS FOR DIAGNOSTIC GUIDE POINTS */

        public static Vector2[] Get_diagGuideDiabetesPoints
        {
            // Returns the shared point array itself; each guide set is paired with its own colour
            // getter.
            get { return diabetesPoints; }
        }

        public static Color Get_diabetesPointsColor
        {
            get { return diabetesPointsColor;}
        }


        public static Vector2[] Get_diagGuideOsteoPoints
        {
            get { return osteoPoints; }
        }

        public static Color Get_osteoPointsColor
        {
            get { return osteoPointsColor; }
        }


        public static Vector2[] Get_diagGuideBreastPoints
        {
            get { return breastPoints; }
        }

        public static Color Get_breastPointsColor
        {
            get { return breastPointsColor; }
        }



    }
}
