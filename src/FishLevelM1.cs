/*
 * Moves the object back and forth between two set points at 0.5 units per second, flipping 180
 * degrees at each end.
 */
using UnityEngine;

public class FishLevelM1 : MonoBehaviour {
	Vector3 targetPostition;
	// Use this for initialization
	void Start () {
	targetPostition=new Vector3(14.73383f,2.254132f,0);
	}
	
	// Update is called once per frame
	void Update () {
	transform.position=Vector3.MoveTowards(transform.position, targetPostition, 0.5f*Time.deltaTime);
		// MoveTowards lands exactly on the target, so this runs at either end; the block below
		// then handles the return.
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(-5.000075f,1.413956f,0);
			
			transform.Rotate(0,180,0);
		}
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(14.73383f,2.254132f,0);
			
			transform.Rotate(0,0,0);
		}
	}
}
