/*
 * Drives an enemy that chases Hero when Hero is within AI_ATTACT_DISTANCE and otherwise wanders.
 * While wandering, the timer1 coroutine picks a new heading after two seconds, and Enable_Timer1
 * keeps a second timer from starting until the first finishes. hide sets the chase distance to 0,
 * which stops chasing, and fide restores it to 20.
 */
using UnityEngine;
using System.Collections;

public class AutoMove : MonoBehaviour {
	public const int STATE_STAND = 0; 
	public const int STATE_WALK = 1;

	public float speed ;
    public float autospeed;
    private int autodirection;
    private int NowState;
    public GameObject Hero;
	private bool Enable_Timer1 = true;
	private int AI_ATTACT_DISTANCE = 20;


	// Use this for initialization
	void Start ()
	{
    }

    // Update is called once per frame
    void Update () 
    {

		if (Vector3.Distance(transform.position, Hero.transform.position) < AI_ATTACT_DISTANCE) {
			transform.LookAt (Hero.transform);
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}else {
			// The first wandering frame only moves NowState from STATE_STAND to STATE_WALK, so
			// movement starts on the next frame.
			switch (NowState)
			{
			case STATE_STAND:
				NowState = STATE_WALK;
				break;
			case STATE_WALK:
				if (Enable_Timer1)
				{
					StartCoroutine("timer1");
					Enable_Timer1 = false;
				}
				// Each heading fixes a world yaw of 0, 180, 90 or 270 degrees, but the Translate
				// runs before the rotation, so each step uses the facing from the previous frame.
				if (autodirection == 0)
				{
					transform.Translate(Vector3.forward * Time.deltaTime * autospeed);
					gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
				}
				else if (autodirection == 1)
				{
					transform.Translate(Vector3.forward * Time.deltaTime * autospeed);
					gameObject.transform.rotation = Quaternion.Euler(0, 180, 0);
				}
				else if (autodirection == 2)
				{
					transform.Translate(Vector3.forward * Time.deltaTime * autospeed);
					gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
				}
				else if (autodirection == 3)
				{
					transform.Translate(Vector3.forward * Time.deltaTime * autospeed);
					gameObject.transform.rotation = Quaternion.Euler(0, 270, 0);
				}
				break;
			}
		}
    }

    private IEnumerator timer1()
    {
        yield return new WaitForSeconds(2);
        // Random.Range with ints excludes the upper bound, giving 0 to 100, and modulo 4 maps that
        // to a heading from 0 to 3; for example, 57 gives 1.
        autodirection = Random.Range(0, 101);
        autodirection = autodirection % 4;

        // Near the edges the random pick is overridden, and only the first matching test applies,
        // with x checked before y.
        if (transform.position.x >= 5)
        {
            autodirection = 0;
        }
        else if (transform.position.x <= -5)
        {
            autodirection = 1;
        }
        else if (transform.position.y >= 5)
        {
            autodirection = 3;
        }
        else if (transform.position.y <= -5)
        {
            autodirection = 2;
        }

        Enable_Timer1 = true;
    }

	public void hide()
	{
		AI_ATTACT_DISTANCE = 0;
	}

	public void fide()
	{
		AI_ATTACT_DISTANCE = 20;
	}
}
