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

            StartCoroutine(WaitAndPrint(2));
            // Logs before the two-second wait ends.
            Debug.Log(222);

        }
    
    }

    IEnumerator WaitAndPrint(float waitTime)
    {
        // Runs at once inside StartCoroutine, so the next FixedUpdate starts no second coroutine.
        once = false;
        yield return new WaitForSeconds(waitTime);
        transform.rotation = Quaternion.Euler(0, 40, 0);
        once = true;
    }
}
