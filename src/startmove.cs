/*
 * Moves this object forward along its local z axis at speed units per second. On entering a
 * trigger whose object is named "1" to "10", it calls the matching numbered method on the start
 * component of the object named "start".
 */
using UnityEngine;
using UnityEngine.UI;

public class startmove : MonoBehaviour
{
    public float speed;


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled by frame time, so speed 5 at a 0.02 s frame moves 0.1 units.
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
    }

    /// <summary>
    /// The object named "start" is looked up again on every match, and a missing object or
    /// component throws here.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "1")
        {
            GameObject.Find("start").GetComponent<start>().one();
        }
        if (col.gameObject.name == "2")
        {
            GameObject.Find("start").GetComponent<start>().two();
        }
        if (col.gameObject.name == "3")
        {
            GameObject.Find("start").GetComponent<start>().three();
        }
        if (col.gameObject.name == "4")
        {
            GameObject.Find("start").GetComponent<start>().four();
        }
        if (col.gameObject.name == "5")
        {
            GameObject.Find("start").GetComponent<start>().five();
        }
        if (col.gameObject.name == "6")
        {
            GameObject.Find("start").GetComponent<start>().six();
        }
        if (col.gameObject.name == "7")
        {
            // Name "7" maps to the method spelled sever.
            GameObject.Find("start").GetComponent<start>().sever();
        }
        if (col.gameObject.name == "8")
        {
            GameObject.Find("start").GetComponent<start>().eight();
        }
        if (col.gameObject.name == "9")
        {
            GameObject.Find("start").GetComponent<start>().nine();
        }
        if (col.gameObject.name == "10")
        {
            GameObject.Find("start").GetComponent<start>().ten();
        }
    }
}
