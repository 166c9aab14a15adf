/*
 * Puts emails from the emailTypes lists of GetTextAndCreateEmailLists at the front of its own
 * activeEmails list, and asks AssignEmailsToSlots to rebuild its pages after each one.
 */
using System.Collections.Generic;
using UnityEngine;

public class EmailController : MonoBehaviour
{
    Dictionary<int, List<Email>> emailTypes;
    public List<Email> activeEmails = new List<Email>();

    bool emailsLoaded;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Prepends: [A, B] plus C becomes [A, B, C], the shift gives [A, A, B], then index 0 becomes C
    /// for [C, A, B]. The key must exist in emailTypes and indexToAdd must lie within that list.
    /// </summary>
    void AddEmailsToActiveList(int dictionaryKey, int indexToAdd)
    {
        emailTypes = GetComponent<GetTextAndCreateEmailLists>().emailTypes;
        List<Email> emailsForDisplay = new List<Email>();

        emailTypes.TryGetValue(dictionaryKey, out emailsForDisplay);

        if (activeEmails.Count != 0)
        {
            activeEmails.Add(emailsForDisplay[indexToAdd]);

            for (int i = activeEmails.Count - 2; i >= 0; i--)
            {
                //shift all emails along
                activeEmails[i + 1] = activeEmails[i];
            }

            //add from the top
            activeEmails[0] = emailsForDisplay[indexToAdd];
        }
        else
        {
            activeEmails.Add(emailsForDisplay[indexToAdd]);
        }

        GetComponent<AssignEmailsToSlots>().CreateActiveEmailList();
    }

    /// <summary>
    /// Walks LevelEmails (key 0) from last to first so that repeated prepending leaves them in list
    /// order at the front: [x, y, z] adds z, then y, then x.
    /// </summary>
    public void AddLevelEmails()
    {
        int levelEmailAmount = GetComponent<GetTextAndCreateEmailLists>().LevelEmails.Count;

        for (int i = levelEmailAmount - 1; i >= 0; i--)
        {
            AddEmailsToActiveList(0, i);
        }
    }
}
