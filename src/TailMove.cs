/*
 * Cycles the object's rotation: zero it, wait two seconds, turn it 40 degrees about Y, then the
 * next fixed step zeroes it again.
 */
using UnityEngine;
using System.Collections;

public class TailMove : MonoBehaviour {
   
    bool once = true;


    // Use this for initialization
    void Start () {
	
	}
	
	void FixedUpdate () {
        if (once) {
            Debug.Log(111);
            transform.rotation = Quaternion.Euler(0, 0, 0);

            StartCoroutine(WaitAndTurn(2));
            Debug.Log(222);

        }
    
    }

    IEnumerator WaitAndTurn(float waitTime)
    {
        // Runs before the first yield, so no second coroutine starts during the wait.
        once = false;
        yield return new WaitForSeconds(waitTime);
        transform.rotation = Quaternion.Euler(0, 40, 0);
        once = true;
    }
}
