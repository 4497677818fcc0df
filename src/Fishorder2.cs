/*
 * Paces the object between x -3.12 and x -1.39 at 0.5 units per second, turning it at each end.
 */
using UnityEngine;

public class Fishorder2 : MonoBehaviour {
	Vector3 targetPostition;
	// Use this for initialization
	void Start () {
		targetPostition=new Vector3(-3.12f,-1.936363f,0);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position=Vector3.MoveTowards(transform.position, targetPostition, 0.5f*Time.deltaTime);
		// Matches at both ends; at x -1.39 the second check retargets x -3.12 after this flip.
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(-1.39f,-1.936363f,0);
			
			transform.Rotate(0,180,0);
		}
		if(targetPostition==transform.position){
			
			targetPostition=new Vector3(-3.12f,-1.936363f,0);
			
			transform.Rotate(0,0,0);
		}
	}
}
