/*
 * Builds a randomized patient record for a numbered level and clears the patient visuals from the
 * bed. The int constructor first draws an age. It then runs at most one branch for the patient
 * type, where a fixed sequence of probability rolls against ValueManager values sets the boolean
 * flags and appends ValueManager strings to patientConditions. Later rolls can read what earlier
 * rolls added. After the branch the constructor settles gender and picks three chat lines.
 * RandomNumber writes each draw into the random field, which the parameterless constructor reads,
 * and Awake and DestroyPatientAppearance reach scene objects by name through GameObject.Find.
 */
using CoreValues;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one generated patient. The int constructor fills the flags, the condition list, age,
/// gender and chat lines for a given patient type. Awake looks up scene objects.
/// </summary>
public class Patient : MonoBehaviour
{
    /// <summary>
    /// Set true when the osteoporosis roll succeeds in types 4 and up, and in type 99. It is set
    /// false explicitly on a failed roll and in type 1, and otherwise stays at the bool default of
    /// false.
    /// </summary>
    public bool osteo;
    /// <summary>
    /// Matches whether GET_DIABETES was added: rolled from type 2 up and forced true for type 99.
    /// </summary>
    public bool diabetes;
    /// <summary>
    /// True only when the breast-cancer roll passes in types 10 to 13, or for type 99; both paths
    /// of the parameterless constructor set it false.
    /// </summary>
    public bool breast;
    public bool hiv;
    /// <summary>
    /// Cached once in Awake from the object named "Player Stats".
    /// </summary>
    PlayerStats playerStats;
    /// <summary>
    /// Cached in Awake by exact name; it is null when no active object named PatientAppearance
    /// exists.
    /// </summary>
    GameObject patientAppearance;
    private Object[] differentPatients = new Object[10];
    /// <summary>
    /// Holds the latest RandomNumber result, 0, 1 or 2; every call overwrites it.
    /// </summary>
    int random;
    /// <summary>
    /// Drawn at the start of the int constructor and redrawn only for osteoporosis patients of type
    /// 4. From type 5 on, the osteoporosis follow-up rules compare it against 50 and 75.
    /// </summary>
    public int age;
    /// <summary>
    /// After the int constructor this is GET_MALEGENDER or GET_FEMALEGENDER; the single-space
    /// placeholder only exists while the constructor runs.
    /// </summary>
    public string gender;
    /// <summary>
    /// False in type 0, a 50% roll in types 1 to 13 and true in type 99. Any other type leaves the
    /// default false and adds no GET_LIFESTYLE_ADVICE entry.
    /// </summary>
    public bool needsLifeAdvice;
    public bool preMatureMenopause;
    public bool fractureHistory;
    public bool spinalFractures;

    GameObject patientAnimation;
    
    /// <summary>
    /// ValueManager condition strings in the order their rolls happened. GET_PREOPCHEMO can come
    /// from two rolls, and the second one is guarded by Contains, so it still appears once. Every
    /// other entry has a single source in each branch.
    /// </summary>
    public List<string> patientConditions = new List<string>();

    /// <summary>
    /// Gets exactly three entries at the end of the int constructor, and they may repeat.
    /// </summary>
    public List<string> patientChatWords = new List<string>();


    /// <summary>
    /// Sets osteo from the random field instead of running any type branch: only a value of 1 sets
    /// it, and breast is false on both paths. Age stays 0, gender stays null and both lists stay
    /// empty.
    /// </summary>
    public Patient()
    {
        switch(random)
        {
            case 1:
                osteo = true;
                breast = false;
                break;
            default:
                osteo = false;
                breast = false;
                break;
        }
    }


    //for each level 
    public Patient(int patientType)
    {
        
        // Each later type adds to the rules of the type before it.
        string[] patientCancerTypes = new string[] {ValueManager.GET_BLADDER_CANCER, ValueManager.GET_STOMACH_CANCER, ValueManager.GET_BOWEL_CANCER};

        // Starts from an empty list. Everything below only appends, so the entry order is the
        // order in which the rolls of the chosen branch pass.
        patientConditions.Clear();
        // A single space means "gender not chosen yet". Types 8 and up set gender themselves; for
        // any other type it is filled in at the end of this constructor. Keep this value equal to
        // the check near the end.
        gender = " ";
        // The integer overload of Random.Range excludes its upper bound, so age runs from
        // GET_MIN_AGE to GET_MAX_AGE minus 1. With a minimum of 40 and a maximum of 80, for
        // example, age falls in 40..79. The later 50 and 75 thresholds can only be reached when
        // GET_MAX_AGE is above them.
        age = Random.Range(ValueManager.GET_MIN_AGE, ValueManager.GET_MAX_AGE);

        //Advice 0 diabetes not a condition, no osteo
        if (patientType == 0)
        {
            // Type 0 adds no conditions, so its patient has an empty list and every flag false;
            // only age, gender and chat words vary.
            needsLifeAdvice = false;
        }

        //Advice 1 diabetes not a condition, no osteo
        if (patientType == 1)
        {

            // osteo is already false by default, so a type 1 patient differs from a type 0 patient
            // only by the advice roll.
            osteo = false;

            // The integer Random.Range excludes its upper bound, so adviceRoll is 1 or 2 with equal odds.
            // Lifestyle advice is a 50% coin flip in every type from 1 up.
            int adviceRoll = Random.Range(1, 3);

            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }
        }

        //Advice 2 diabetes
        if (patientType == 2)
        {
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            // The float draw includes both 0 and 1 and the test is strict, so a chance of 0 never
            // makes a patient diabetic. With get_chanceOfDiabetes at 0.3, a draw of 0.25 passes
            // and any draw of 0.3 or more fails, which gives about 30%. In type 2, diabetes adds
            // only GET_DIABETES, without the insulin entry.
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
            }
            else
            {
                diabetes = false;
            }
        }

        //Advice 3 diabetes
        if (patientType == 3)
        {
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                // From type 3 onward, a diabetic patient always gets the insulin-injection
                // condition as well as diabetes.
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }
        }

        //Advice4 
        if (patientType == 4)
        {
            // Type 4 keeps the advice and diabetes rules of type 3 and adds an osteoporosis roll
            // after the diabetes roll.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            // The osteoporosis roll uses its own fresh draw, independent of the diabetes result,
            // so a patient can have both conditions.
            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                // For this type an osteoporosis patient's age is redrawn as GET_MIN_AGE..49,
                // because the upper bound of 50 is excluded. That keeps them below the follow-up
                // scan threshold used from type 5.
                age = Random.Range(ValueManager.GET_MIN_AGE, 50);

            }
            else
            {
                osteo = false;
            }
        }

        //Advice5 
        if (patientType == 5)
        {
            // Type 5 drops the type 4 age redraw, so osteoporosis patients keep the age from the
            // start and can reach the 50 threshold.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                // Uses the age drawn at the start: an osteoporosis patient aged 62 gets
                // GET_FOLLOW_UP_SCAN, and one aged 49 does not.
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
            }
            else
            {
                osteo = false;
            }
        }

        //Advice6 
        if (patientType == 6)
        {
            // Type 6 adds a GET_DRUGS rule for older osteoporosis patients.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                // The two age checks are separate ifs, not else-if. A patient aged 80 therefore
                // gets GET_FOLLOW_UP_SCAN and then GET_DRUGS, while a patient aged 60 gets only
                // the scan.
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }
            }
            else
            {
                osteo = false;
            }
        }

        //Advice7
        if (patientType == 7)
        {
            // Type 7 adds a GU cancer roll after the osteoporosis roll and still leaves gender to
            // the default draw at the end.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }

            }
            else
            {
                osteo = false;
            }

            // The GU-cancer roll happens after the osteoporosis roll and does not depend on it.
            // Pre-op chemo always comes with GU cancers for this type.
            float RandomChance = Random.Range(0.0f, 1.0f);
            // Written as draw below chance rather than chance above draw. Both forms mean the
            // same, so a chance of 0 never adds the entry.
            if (RandomChance < ValueManager.get_chanceOfGuCancers)
            {
                patientConditions.Add(ValueManager.GET_GU_CANCERS);
                // Added without a Contains check because nothing earlier in type 7 can add
                // GET_PREOPCHEMO.
                patientConditions.Add(ValueManager.GET_PREOPCHEMO);

            }
        }

        //Advice 8
        if (patientType == 8)
        {
            // Type 8 is the first type that sets gender inside its branch, so the placeholder
            // check at the end leaves that choice alone.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }

            }
            else
            {
                osteo = false;
            }

            float breastChance;
            // RandomNumber returns 0, 1 or 2, so only 1 in 3 patients is male and 2 in 3 are
            // female. The chosen gender also picks which breast-cancer probability goes into breastChance.
            int genderRoll = RandomNumber();
            if (genderRoll == 1)
            {
                gender = ValueManager.GET_MALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastMale;
            }
            else
            {
                gender = ValueManager.GET_FEMALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastFemale;
            }

            // Only the GU branch uses a probability for this type. The breastChance chosen above is
            // not read here.
            float RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < ValueManager.get_chanceOfGuCancers)
            {
                patientConditions.Add(ValueManager.GET_GU_CANCERS);
                // Keeps GET_PREOPCHEMO from appearing twice. In types 8 to 10 nothing earlier adds
                // it, but from type 11 on the breast branch can.
                if (!patientConditions.Contains(ValueManager.GET_PREOPCHEMO))
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }

                RandomChance = Random.Range(0.0f, 1.0f);
                // The second-cancer roll only runs for GU patients, so its overall rate is a
                // product: a GU chance of 0.4 and a two-cancer chance of 0.5 give 0.2 of all
                // patients.
                if (RandomChance < ValueManager.get_chanceOfTwoCancers)
                {
                    patientConditions.Add(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY);
                }
            }
        }

        //Advice 9
        if (patientType == 9)
        {
            // Type 9 matches type 8 and adds a third cancer roll nested inside the second.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }

            }
            else
            {
                osteo = false;
            }

            float breastChance;
            int genderRoll = RandomNumber();
            if (genderRoll == 1)
            {
                gender = ValueManager.GET_MALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastMale;
            }
            else
            {
                gender = ValueManager.GET_FEMALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastFemale;
            }

            float RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < ValueManager.get_chanceOfGuCancers)
            {
                patientConditions.Add(ValueManager.GET_GU_CANCERS);
                if (!patientConditions.Contains(ValueManager.GET_PREOPCHEMO))
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }

                RandomChance = Random.Range(0.0f, 1.0f);
                if (RandomChance < ValueManager.get_chanceOfTwoCancers)
                {
                    patientConditions.Add(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY);
                    RandomChance = Random.Range(0.0f, 1.0f);
                    // Nested inside the two-cancer branch, so GET_IMMUNOTHERAPY only ever follows
                    // GET_CHEMOTHERAPY_AND_SURGERY. With chances of 0.4, 0.5 and 0.5 its overall
                    // rate is 0.1.
                    if (RandomChance < ValueManager.get_chanceOfThreeCancers)
                    {
                        patientConditions.Add(ValueManager.GET_IMMUNOTHERAPY);
                    }
                }
            }
        }
        //Advice 10
        if (patientType == 10)
        {
            // Type 10 adds a breast-cancer roll between the gender choice and the GU roll.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }

            }
            else
            {
                osteo = false;
            }

            float breastChance;
            int genderRoll = RandomNumber();
            if (genderRoll == 1)
            {
                gender = ValueManager.GET_MALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastMale;
            }
            else
            {
                gender = ValueManager.GET_FEMALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastFemale;
            }

            float RandomChance = Random.Range(0.0f, 1.0f);
            // Breast cancer uses the gender-specific chance breastChance, so the breast roll must stay after
            // the gender choice.
            if (RandomChance < breastChance)
            {
                // Breast cancer always brings GET_SURGERY_AND_RADIOTHERAPY. In type 10 it never
                // brings pre-op chemo, so a patient with only breast cancer has no GET_PREOPCHEMO.
                breast = true;
                patientConditions.Add(ValueManager.GET_BREASTCANCER);
                patientConditions.Add(ValueManager.GET_SURGERY_AND_RADIOTHERAPY);
            }
            else
            {
                breast = false;
            }

            // A fresh draw for GU cancer, independent of the breast result, so a patient can have
            // both cancers.
            RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < ValueManager.get_chanceOfGuCancers)
            {
                patientConditions.Add(ValueManager.GET_GU_CANCERS);
                if (!patientConditions.Contains(ValueManager.GET_PREOPCHEMO))
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }

                RandomChance = Random.Range(0.0f, 1.0f);
                if (RandomChance < ValueManager.get_chanceOfTwoCancers)
                {
                    patientConditions.Add(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY);
                    RandomChance = Random.Range(0.0f, 1.0f);
                    if (RandomChance < ValueManager.get_chanceOfThreeCancers)
                    {
                        patientConditions.Add(ValueManager.GET_IMMUNOTHERAPY);
                    }
                }
            }
        }
        //Advice 11
        if (patientType == 11)
        {
            // Type 11 adds a nested pre-op chemo roll inside the breast branch.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }

            }
            else
            {
                osteo = false;
            }

            float breastChance;
            int genderRoll = RandomNumber();
            if (genderRoll == 1)
            {
                gender = ValueManager.GET_MALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastMale;
            }
            else
            {
                gender = ValueManager.GET_FEMALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastFemale;
            }

            float RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < breastChance)
            {
                breast = true;
                patientConditions.Add(ValueManager.GET_BREASTCANCER);
                patientConditions.Add(ValueManager.GET_SURGERY_AND_RADIOTHERAPY);
                RandomChance = Random.Range(0.0f, 1.0f);
                // The first GET_PREOPCHEMO source outside the GU branch. It needs no guard because
                // nothing earlier in type 11 can have added it.
                if (RandomChance < ValueManager.get_chanceNeedsPreOpChemo)
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }
            }
            else
            {
                breast = false;
            }

            RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < ValueManager.get_chanceOfGuCancers)
            {
                patientConditions.Add(ValueManager.GET_GU_CANCERS);
                // When the breast branch already added GET_PREOPCHEMO, a GU patient keeps that
                // single entry, so it sits after GET_SURGERY_AND_RADIOTHERAPY rather than after
                // GET_GU_CANCERS.
                if (!patientConditions.Contains(ValueManager.GET_PREOPCHEMO))
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }

                RandomChance = Random.Range(0.0f, 1.0f);
                if (RandomChance < ValueManager.get_chanceOfTwoCancers)
                {
                    patientConditions.Add(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY);
                    RandomChance = Random.Range(0.0f, 1.0f);
                    if (RandomChance < ValueManager.get_chanceOfThreeCancers)
                    {
                        patientConditions.Add(ValueManager.GET_IMMUNOTHERAPY);
                    }
                }
            }
        }
        //Advice 12
        if (patientType == 12)
        {
            // Type 12 runs the same rolls, in the same order and with the same rules, as type 11.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }

            }
            else
            {
                osteo = false;
            }

            float breastChance;
            int genderRoll = RandomNumber();
            if (genderRoll == 1)
            {
                gender = ValueManager.GET_MALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastMale;
            }
            else
            {
                gender = ValueManager.GET_FEMALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastFemale;
            }

            float RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < breastChance)
            {
                breast = true;
                patientConditions.Add(ValueManager.GET_BREASTCANCER);
                patientConditions.Add(ValueManager.GET_SURGERY_AND_RADIOTHERAPY);
                RandomChance = Random.Range(0.0f, 1.0f);
                if (RandomChance < ValueManager.get_chanceNeedsPreOpChemo)
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }
            }
            else
            {
                breast = false;
            }

            RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < ValueManager.get_chanceOfGuCancers)
            {
                patientConditions.Add(ValueManager.GET_GU_CANCERS);
                if (!patientConditions.Contains(ValueManager.GET_PREOPCHEMO))
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }

                RandomChance = Random.Range(0.0f, 1.0f);
                if (RandomChance < ValueManager.get_chanceOfTwoCancers)
                {
                    patientConditions.Add(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY);
                    RandomChance = Random.Range(0.0f, 1.0f);
                    if (RandomChance < ValueManager.get_chanceOfThreeCancers)
                    {
                        patientConditions.Add(ValueManager.GET_IMMUNOTHERAPY);
                    }
                }
            }
        }

        //Advice 13
        if (patientType == 13)
        {
            // Type 13 repeats type 12 and adds an HIV roll at the very end.
            int adviceRoll = Random.Range(1, 3);
            if (adviceRoll == 1)
            {
                needsLifeAdvice = false;
            }
            else
            {
                needsLifeAdvice = true;
                patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            }

            float RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfDiabetes > RandomFloat)
            {
                diabetes = true;
                patientConditions.Add(ValueManager.GET_DIABETES);
                patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            }
            else
            {
                diabetes = false;
            }

            RandomFloat = Random.Range(0.0f, 1.0f);
            if (ValueManager.get_chanceOfOsteo > RandomFloat)
            {
                osteo = true;
                patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
                if (age >= 50)
                {
                    patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
                }
                if (age >= 75)
                {
                    patientConditions.Add(ValueManager.GET_DRUGS);
                }

            }
            else
            {
                osteo = false;
            }

            float breastChance;
            int genderRoll = RandomNumber();
            if (genderRoll == 1)
            {
                gender = ValueManager.GET_MALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastMale;
            }
            else
            {
                gender = ValueManager.GET_FEMALEGENDER;
                breastChance = ValueManager.get_chanceOfBreastFemale;
            }

            float RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < breastChance)
            {
                breast = true;
                patientConditions.Add(ValueManager.GET_BREASTCANCER);
                patientConditions.Add(ValueManager.GET_SURGERY_AND_RADIOTHERAPY);
                RandomChance = Random.Range(0.0f, 1.0f);
                if (RandomChance < ValueManager.get_chanceNeedsPreOpChemo)
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }
            }
            else
            {
                breast = false;
            }

            RandomChance = Random.Range(0.0f, 1.0f);

            if (RandomChance < ValueManager.get_chanceOfGuCancers)
            {
                patientConditions.Add(ValueManager.GET_GU_CANCERS);
                if (!patientConditions.Contains(ValueManager.GET_PREOPCHEMO))
                {
                    patientConditions.Add(ValueManager.GET_PREOPCHEMO);
                }

                RandomChance = Random.Range(0.0f, 1.0f);
                if (RandomChance < ValueManager.get_chanceOfTwoCancers)
                {
                    patientConditions.Add(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY);
                    RandomChance = Random.Range(0.0f, 1.0f);
                    if (RandomChance < ValueManager.get_chanceOfThreeCancers)
                    {
                        patientConditions.Add(ValueManager.GET_IMMUNOTHERAPY);
                    }
                }
            }

            // The HIV roll must stay last, because the cart choice below reads entries that the
            // breast and GU rolls have already added.
            RandomChance = Random.Range(0.0f, 1.0f);
            if (RandomChance < ValueManager.get_chanceOfHIV)
            {
                patientConditions.Add(ValueManager.GET_HIV);
                // By this point every GU patient has GET_PREOPCHEMO, and so does a breast patient
                // whose pre-op roll passed, so these get GET_SPECIAL_CART. An HIV patient with no
                // cancer, or with breast cancer but no pre-op chemo, gets GET_NORMAL_CART.
                if (patientConditions.Contains(ValueManager.GET_PREOPCHEMO) || patientConditions.Contains(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY))
                {
                    patientConditions.Add(ValueManager.GET_SPECIAL_CART);
                }
                else
                {
                    patientConditions.Add(ValueManager.GET_NORMAL_CART);
                }
            }
        }

        //Win
        if (patientType == 99)
        {
            // Type 99 is the win case: every flag is set and every condition is listed, with no
            // randomness. The age and gender rolls still apply.
            needsLifeAdvice = true;
            patientConditions.Add(ValueManager.GET_LIFESTYLE_ADVICE);
            diabetes = true;
            patientConditions.Add(ValueManager.GET_DIABETES);
            patientConditions.Add(ValueManager.GET_NEEDS_INSULIN_INJECTION);
            osteo = true;
            patientConditions.Add(ValueManager.GET_OSTEOPOROSIS);
            patientConditions.Add(ValueManager.GET_FOLLOW_UP_SCAN);
            patientConditions.Add(ValueManager.GET_DRUGS);
            breast = true;
            patientConditions.Add(ValueManager.GET_BREASTCANCER);
            patientConditions.Add(ValueManager.GET_SURGERY_AND_RADIOTHERAPY);
            patientConditions.Add(ValueManager.GET_PREOPCHEMO);
            patientConditions.Add(ValueManager.GET_GU_CANCERS);
            patientConditions.Add(ValueManager.GET_CHEMOTHERAPY_AND_SURGERY);
            patientConditions.Add(ValueManager.GET_IMMUNOTHERAPY);
            patientConditions.Add(ValueManager.GET_HIV);
            // Only the special cart is listed, never GET_NORMAL_CART, which matches the type 13
            // rule because GET_PREOPCHEMO is present.
            patientConditions.Add(ValueManager.GET_SPECIAL_CART);
        }

        // The draw happens whether or not it is needed, and gets the same 1-in-3 male bias as
        // above. It only matters when no type branch set gender, which is the case for 0 to 7, 99
        // and any unhandled type.
        int defaultGenderRoll = RandomNumber();
        if (gender == " ")
        {
            // Same mapping as in the branches: a roll of 1 gives male, and 0 or 2 give female.
            if (defaultGenderRoll == 1)
            {
                gender = ValueManager.GET_MALEGENDER;
            }
            else
            {
                gender = ValueManager.GET_FEMALEGENDER;
            }
        }

        // Three independent draws with replacement, each an index from 0 to chatTypes.Length minus
        // 1 because the integer upper bound is excluded, so the same line can appear more than
        // once. An empty chatTypes gives index 0 and the lookup throws IndexOutOfRangeException.
        patientChatWords.Add(ValueManager.chatTypes[Random.Range(0, ValueManager.chatTypes.Length)]);
        patientChatWords.Add(ValueManager.chatTypes[Random.Range(0, ValueManager.chatTypes.Length)]);
        patientChatWords.Add(ValueManager.chatTypes[Random.Range(0, ValueManager.chatTypes.Length)]);
        
    }
    
    /// <summary>
    /// Unity calls this when the component initializes, not from the constructors. GameObject.Find
    /// matches only active objects by exact name, and if "Player Stats" is absent, GetComponent is
    /// called on null and throws.
    /// </summary>
    void Awake()
    {
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        patientAppearance = GameObject.Find("PatientAppearance");

    }

    /// <summary>
    /// Returns 0, 1 or 2 with equal odds because the upper bound 3 is excluded, and Mathf.Abs
    /// leaves those values unchanged. Each call also overwrites the random field.
    /// </summary>
    int RandomNumber()
    {
        random = Mathf.Abs(Random.Range(0, 3));
        return random;
    }

    /// <summary>
    /// Destroys every child of the object named "bed" except any named exactly "patientLev0".
    /// Object.Destroy takes effect after the current frame's update, so destroying children inside
    /// the foreach does not disturb the iteration.
    /// </summary>
    public void DestroyPatientAppearance()
    {
        // GameObject.Find returns null when no active object is named "bed", and reading transform
        // from that null throws.
        foreach (Transform child in GameObject.Find("bed").transform)
        {
            if (child.name != "patientLev0")
            {
                Destroy(child.gameObject);
            }
        }
    }
}
