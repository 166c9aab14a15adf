/*
 * Pages PlayerStats' active emails into the emailBoxes slots, emailsPerPage to a page, with
 * zero-padded page counters and animations on new emails. At start it autosaves unless
 * PlayerStats.levelSelect is true. For each page it fills the slots, opens the first one and sets
 * the next button's colour. Next is hidden on the last page, and back as well when there is only
 * one page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NewAssignEmailsToSlots : MonoBehaviour
{
    public GameObject[] emailBoxes;
    public GameObject next, nextArrow, back, backArrow;
    /// <summary>
    /// Fixed at five entries, so neither emailsPerPage nor the number of emailBoxes may exceed
    /// five.
    /// </summary>
    private Email[] displayEmails = new Email[5];
    private List<Email> activeEmails;
    public int emailsPerPage = 5;
    public int pages, currentPage;
    private GameObject playerStats;
    public Text saving;
    public Text currentPageNumber, totalPageNumber;

    // Use this for initialization
    void Start()
    {
		playerStats = GameObject.Find("Player Stats");
		
		// Here autosave runs before the email list is built.
		if (playerStats.GetComponent<PlayerStats>().levelSelect == false)
		{
			AutoSave();
		}

        Screen.showCursor = true;
		activeEmails = playerStats.GetComponent<PlayerStats>().activeEmails;
		CreateActiveEmailList();
    }
	
	public void CreateActiveEmailList()
	{
		pages = PaginationRequired(playerStats.GetComponent<PlayerStats>().activeEmails);
		// Pads to two digits: 3 becomes "03", and 12 stays "12".
		totalPageNumber.text = pages < 10 ? "0" + pages.ToString() : pages.ToString();
		currentPage = 1;
		WorkOutDisplayEmails();
		HideNextBackButtons();
	}

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame so the counter follows nextPage and prevPage.
        currentPageNumber.text = currentPage < 10 ? "0" + currentPage.ToString() : currentPage.ToString();
    }

    public void nextPage()
    {
        if (currentPage < pages)
        {
            currentPage++;
            WorkOutDisplayEmails();
            HideNextBackButtons();
        }
    }

    public void prevPage()
    {
        if (currentPage > 1)
        {
            currentPage--;
            WorkOutDisplayEmails();
            HideNextBackButtons();
        }
    }

    int PaginationRequired(List<Email> emailList)
    {
        return (emailList.Count + emailsPerPage - 1) / emailsPerPage;
    }

    void WorkOutDisplayEmails()
    {
        // Example: page 2 with 7 emails at 5 per page starts at index 5, fills slots 0 and 1, and
        // gives the rest the shared blank Email.
        int startPosition = (currentPage - 1) * emailsPerPage;
        Email emptyEmail = new Email();
        //email1
        displayEmails[0] = startPosition > activeEmails.Count - 1 ? emptyEmail : activeEmails[startPosition];
        
		for (int i = 1; i < emailsPerPage; i++)
        {
            if (startPosition + i > activeEmails.Count - 1)
            {
                displayEmails[i] = emptyEmail;
            }
            else
            {
                displayEmails[i] = activeEmails[startPosition + i];
            }
        }

        SendEmailsToSlots();
    }

    void SendEmailsToSlots()
    {
		for (int i = 0; i < emailBoxes.Length; i++)
		{
			emailBoxes[i].GetComponent<NewShowEmailsOnScreen>().AssignEmailInfoToObjects(displayEmails[i]);
            // Blank slots have a single-space body, so only real emails that are still new
            // animate.
            if (displayEmails[i].newEmail == true && displayEmails[i].body != " ")
				emailBoxes[i].GetComponentInChildren<NewEmailAnimControl>().StartAnimation();
		}

        DisplayFirstEmail();
        NextButtonFlashStartStop();
    }

    void HideNextBackButtons()
    {
        if (currentPage == pages)
        {
            next.SetActive(false);
            nextArrow.SetActive(false);

            if (pages == 1)
            {
                back.SetActive(false);
                backArrow.SetActive(false);
            }
        }
        else
        {
            next.SetActive(true);
            nextArrow.SetActive(true);
            back.SetActive(true);
            backArrow.SetActive(true);
        }
    }

    void DisplayFirstEmail()
    {
        emailBoxes[0].GetComponent<NewShowEmailsOnScreen>().OnMouseDown();
    }

    void NextButtonFlashStartStop()
    {
        // activeEmails[emailsPerPage] is the first email on page 2.
        if (activeEmails.Count > emailsPerPage)
        {
			if (activeEmails[emailsPerPage].newEmail && currentPage == 1)
			{
				next.GetComponent<NewColourLerp>().StopLerp();
				next.GetComponent<NewColourLerp>().ChangeColourTo(next.GetComponent<NewColourLerp>().to, "to");
			}
			else
			{
				next.GetComponent<NewColourLerp>().StopLerp();
			}
        }
    }
	
	public void AutoSave()
	{
		saving.text = "game saving...";

		try
		{
			CoreValues.SaveManager.SaveGame(playerStats.GetComponent<PlayerStats>());
		}
		catch (UnityException error)
		{
			saving.text = "save failed";
			Debug.Log(error);
			return;
		}

		StartCoroutine(DisplaySavedMessage());
	}
	
	IEnumerator DisplaySavedMessage()
	{
		saving.text = "game saved";
		yield return new WaitForSeconds(4);
		saving.text = " ";
	}
}
