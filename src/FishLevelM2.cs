/*
 * Carries the object between two fixed points at 0.5 units per second and rotates it 180 degrees
 * about y on each arrival.
 */
using UnityEngine;

public class FishLevelM2 : MonoBehaviour {
	Vector3 targetPostition;
	// Use this for initialization
	void Start () {
		targetPostition=new Vector3(-4.077928f,2.602499f,0);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position=Vector3.MoveTowards(transform.position, targetPostition, 0.5f*Time.deltaTime);
		// True at both ends; at the second point it resets the same target, and the next check
		// turns the object back.
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(13.93464f,0.4918106f,0);
			
			transform.Rotate(0,180,0);
		}
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(-4.077928f,2.602499f,0);
			
			transform.Rotate(0,0,0);
		}
	}
}
