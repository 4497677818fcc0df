/*
 * Swims the object between two fixed points at 0.5 units per second, turning 180 degrees about y
 * at each end.
 */
using UnityEngine;

public class FishLevelHorseM : MonoBehaviour {
	Vector3 targetPostition;
	// Use this for initialization
	void Start () {
		targetPostition=new Vector3(14.283f,1.782813f,0);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position=Vector3.MoveTowards(transform.position, targetPostition, 0.5f*Time.deltaTime);
		// Fires at both ends; at the second point it retargets that same point, so the next check
		// sends the object back.
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(-5.286967f,1.065588f,0);
			
			transform.Rotate(0,180,0);
		}
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(14.283f,1.782813f,0);
			
			transform.Rotate(0,0,0);
		}
	}
}
