/*
 * Paces the object between x 1.89 and x 3.355 at 0.5 units per second, turning it around at each
 * end.
 */
using UnityEngine;

public class FishOrder1 : MonoBehaviour {
	Vector3 targetPostition;
	// Use this for initialization
	void Start () {
		targetPostition=new Vector3(1.89f,-1.936363f,0);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position=Vector3.MoveTowards(transform.position, targetPostition, 0.5f*Time.deltaTime);
		// Runs on every arrival; at x 3.355 it retargets that point, and the next block sends the
		// object back.
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(3.355244f,-1.936363f,0);
			
			transform.Rotate(0,180,0);
		}
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(1.89f,-1.936363f,0);
			
			transform.Rotate(0,0,0);
		}
	}
}
