/*
 * Runs the intro login sequence. Awake replaces the Player Stats object with a fresh prefab
 * instance and types the login prompt. The public LoadingScreen and LoadingScreen2 advance the
 * text, and LoadingScreen2 starts the Delay coroutine, which chains through stages 1, 2 and 3
 * using the delay2, delay3 and delay4 waits. Stage 3 sets the texts fading, and Update loads the
 * mail scene once the SORS fade value drops below zero, keeping the music object across the load.
 */
using UnityEngine;
using System.Collections;

public class IntroSceneText : MonoBehaviour
{

    public float letterPause = 0.2f;

    public string message;

    private GameObject welcomeText;

    private bool finished;

    public float delay;
    public float delay2;
    public float delay3;

    public float delay4;
    public GameObject startMusic;

    private TextFadeOut fadeOut;

    public GameObject prefab = null;

    void Awake()
    {
        ResetPlayerStats();
        welcomeText = GameObject.Find("welcome text");
        welcomeText.GetComponent<TreatmentRoomText>().message = "Loading SORS system. Enter name to login:";
        welcomeText.GetComponent<TreatmentRoomText>().Intro();
        fadeOut = GameObject.Find("SORS").GetComponent<TextFadeOut>();
    }

    void Update()
    {
        if (fadeOut.fadeValue < 0.0f)
        {
            // Keeps the music object from being destroyed by the scene load.
            DontDestroyOnLoad(startMusic);
            Application.LoadLevel("MailScene");

        }
    }


    public void LoadingScreen()
    {
        welcomeText.GetComponent<TreatmentRoomText>().message = "First time login detected. Please answer security question to proceed:";
        welcomeText.GetComponent<TreatmentRoomText>().Intro();

        StartCoroutine(SecurityQuestion());

    }

    public void LoadingScreen2()
    {
        GameObject.Find("security question").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find ("error").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find ("player input").SetActive (false);
        welcomeText.GetComponent<TreatmentRoomText>().message = "Login Accepted. Loading SORS... Loading Email... Loading Profile... Loading Diagnosis Guide...Done";
        // The longer message gets a cutOff of 15, and LoadingScreen3 sets it back to 50.
        welcomeText.GetComponent<InsertLineBreak>().cutOff = 15;
        welcomeText.GetComponent<TreatmentRoomText>().Intro();
        StartCoroutine (Delay (1));


    }

    void LoadingScreen3()
    {
        welcomeText.GetComponent<TreatmentRoomText>().message = "system is ready. Doctor, welcome to:";
        welcomeText.GetComponent<InsertLineBreak>().cutOff = 50;
        welcomeText.GetComponent<TreatmentRoomText>().Intro();
        StartCoroutine (Delay (2));

    }

    IEnumerator Delay (int i)
    {
        // Each stage waits its own delay and then starts the next, so the waits after
        // LoadingScreen2 add up to delay2 + delay3 + delay4 seconds.
        if (i == 1)
        {
            yield return new WaitForSeconds(delay2);
            LoadingScreen3();


        }

        if (i == 2)
        {
            yield return new WaitForSeconds(delay3);
            startMusic.GetComponent<StartMusic>().StartIntroMusic();
            GameObject.Find("SORS").GetComponent<TreatmentRoomText>().message = "S.O.R.S";
            GameObject.Find("SORS").GetComponent<TreatmentRoomText>().Intro();
            GameObject.Find("SORS tag").GetComponent<TreatmentRoomText>().message = "spatially offset raman spectroscopy";
            GameObject.Find("SORS tag").GetComponent<TreatmentRoomText>().Intro();

            StartCoroutine (Delay (3));
        }

        if ( i == 3)
        {
            yield return new WaitForSeconds (delay4);
            GameObject.Find("SORS").GetComponent<TextFadeOut>().fadeOut = true;
            GameObject.Find("SORS tag").GetComponent<TextFadeOut>().fadeOut = true;
            GameObject.Find("welcome text").GetComponent<TextFadeOut>().fadeOut = true;
        }
       

    }

    IEnumerator SecurityQuestion()
    {
        // Waits delay seconds after the first-login message before showing the question.
        yield return new WaitForSeconds(delay);
        GameObject.Find("security question").GetComponent<TreatmentRoomText>().message = "A murderer, bleeding to death. Save or leave?";
        GameObject.Find("security question").GetComponent<TreatmentRoomText>().Intro();
    }

    void removeText()
    {
        welcomeText.GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("press enter").SetActive(false);
    }


    private void ResetPlayerStats()
    {
        GameObject playerStatsObjOld = GameObject.Find("Player Stats");
        // DestroyImmediate removes the old object at once, so the new instance is the only object
        // GameObject.Find returns under that name.
        DestroyImmediate(playerStatsObjOld);

        // Instantiate adds a "(Clone)" suffix to the name, so the name is reset for the scripts
        // that look it up.
        GameObject playerStatsObjNew = Instantiate(prefab) as GameObject;
        playerStatsObjNew.name = "Player Stats";

    }

}
