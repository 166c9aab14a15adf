/*
 * Toggles a chat panel open or shut: each OpenAndShutChat call flips openChat and pushes it to the
 * Animator's "openChat" bool, so Start must have run first.
 */
using UnityEngine;
using CoreValues;

public class ChatPanelControl : MonoBehaviour
{

    public bool openChat;

    private Animator anim;

    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void OpenAndShutChat()
    {

        if (openChat)
        {
            openChat = false;

        }
        else
        {
            openChat = true;
        }

        anim.SetBool("openChat", openChat);
    }

}
