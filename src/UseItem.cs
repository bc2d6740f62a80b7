/*
 * Lets the player consume a potion held in a UI slot by holding Space. ItemUse reads the sprite
 * name on b_obj1's Image, empties the slot and, if no boost is running, raises either the ghost's
 * MainControl speed or the camera's orthographic size to 10. The timer1 coroutine sets both back
 * to 5 after five seconds and reopens Enable_Timer1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UseItem : MonoBehaviour
{
    public GameObject b_obj1;
    MainControl mc;
    public Camera m_OrthographicCamera;
    /// <summary>
    /// True while no timer1 is pending, so a potion used within the five seconds is removed from
    /// the slot without any boost.
    /// </summary>
    bool Enable_Timer1 = true;

    // Use this for initialization  
    void Start()
    {
        mc = GameObject.Find("ghost").GetComponent<MainControl>();
    }

    // Update is called once per frame  
    void Update()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            ItemUse();

        }
    }

    //使用物品
    public void ItemUse()
    {
        try
        {
            if (b_obj1.GetComponent<UnityEngine.UI.Image>().sprite.name == "bgdarkpotionred05")
            {
                b_obj1.GetComponent<UnityEngine.UI.Image>().sprite = null;
                if (Enable_Timer1)
                {
                    mc.speed = 10;
                    StartCoroutine("timer1");
                    Enable_Timer1 = false;
                }
                
            }
            else if (b_obj1.GetComponent<UnityEngine.UI.Image>().sprite.name == "bgdarkpotionyellow05")
            {
                b_obj1.GetComponent<UnityEngine.UI.Image>().sprite = null;
                if (Enable_Timer1)
                {
                    m_OrthographicCamera.orthographicSize = 10;
                    StartCoroutine("timer1");
                    Enable_Timer1 = false;
                }
               
            }
            else
            { Debug.Log("No game object called found"); }
        }
        catch (System.NullReferenceException)
        {
            // Reached when the slot has no sprite, as after a use, because sprite.name is read on
            // null.
            Debug.Log("Solve:  NullReferenceException: Object reference not set to an instance of an object");
        }
    }
    IEnumerator timer1()
    {
        yield return new WaitForSeconds(5f);
        mc.speed = 5;
        m_OrthographicCamera.orthographicSize = 5;
        Enable_Timer1 = true;
    }
}
