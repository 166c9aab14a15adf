/*
 * Keeps a single loading overlay. The first instance to wake becomes the static instance, adds a
 * hidden texture and reads a list of tip lines from a text asset. Later copies destroy themselves
 * and hide that overlay. show() hides the diagnosis guide and cursor, shows the texture and a
 * random tip, then loads the treatment room scene after loadDelay seconds. The static hide() turns
 * the texture off again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TextFiles;

public class LoadingScreen : MonoBehaviour
{
    public Texture2D texture;
    public GameObject canvas;

    static LoadingScreen instance;
    public GameObject diagnosisGuide;
    public TextAsset loadingTextAsset;
    private List<string> loadingTexts = new List<string>();
    public float loadDelay;


	// Use this for initialization
	void Awake()
    {
        if (instance)
        {
            // Destroy takes effect at the end of the frame, so the static instance stays in place
            // and hide() turns off its texture.
            Destroy(gameObject);

            //if already in scene, make sure it isn't enabled in re-loaded level
            hide();
        }
        else
        {
            instance = this;

            gameObject.AddComponent<GUITexture>().enabled = false;
            guiTexture.texture = texture;
            
            // GUITexture positions are in viewport space, so (0.5, 0.5) centres the image.
            transform.position = new Vector3(0.5f, 0.5f, 1.0f);

            if (loadingTextAsset)
            {
                loadingTexts = RemoveSpeechMarks(TextManager.ExtractTextFromFile(loadingTextAsset));
            }
        }       
	}

    private List<string> RemoveSpeechMarks(List<string> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].IndexOf('"') != -1)
            {
                // Treats the quote marks as wrapping the line and drops its first and last
                // character, so a quoted Wash hands becomes Wash hands.
                string trimmedCommentLine = list[i].Remove(0, 1);
                trimmedCommentLine = trimmedCommentLine.Remove(trimmedCommentLine.Length - 1);
                list[i] = trimmedCommentLine;
            }
        }

        return list;
    }
	
	// Update is called once per frame
	void Update()
    {
	}

    public void show()
    {
        if (!InstanceExists()) return;

        diagnosisGuide.GetComponentInChildren<NewShowDiseaseInfo>().deActivateAllGraphAnnotations();

        if (loadingTextAsset)
        {
            canvas.SetActive(true);
            GetComponentInChildren<Text>().text =ChooseTextToShow();
        }

        instance.guiTexture.enabled = true;
        diagnosisGuide.SetActive(false);
        Screen.showCursor = false;

        StartCoroutine(loadLevel());
    }

    public static void hide()
    {
        if (!InstanceExists()) return;

        instance.guiTexture.enabled = false;
    }

    static bool InstanceExists()
    {
        if (!instance) return false;

        return true;
    }

    IEnumerator loadLevel()
    {
        yield return new WaitForSeconds(loadDelay);

        Application.LoadLevel("treatmentRoomNew copy");    
    }

    private string ChooseTextToShow()
    {
        int maxRange = loadingTexts.Count;
        // The integer Range excludes its maximum, so with three texts the index is 0, 1 or 2.
        int index = Random.Range(0, maxRange);

        return loadingTexts[index];
    }
}
