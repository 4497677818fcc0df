/*
 * Pans the object named "tk2dCamera" 4.5 units left or right with an iTween ease, and keeps both
 * arrow buttons disabled until the tween's oncomplete callback turns them back on.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void moveLeft(){
		// The bound is checked before the move, so the camera can end up past it: from x 3 it
		// still moves to -1.5.
		if(GameObject.Find("tk2dCamera").transform.position.x > 1){
			GameObject.Find("buttonLeft").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("buttonRight").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",GameObject.Find("tk2dCamera").transform.position.x - 4.5,"easetype",iTween.EaseType.easeInOutSine,"oncomplete","enableLeft","oncompleteTarget", this.gameObject));
		}
	}
	
	
	
	void moveRight(){
		if(GameObject.Find("tk2dCamera").transform.position.x < 9){
			GameObject.Find("buttonRight").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("buttonLeft").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",GameObject.Find("tk2dCamera").transform.position.x + 4.5,"easetype",iTween.EaseType.easeInOutSine,"oncomplete","enableRight","oncompleteTarget", this.gameObject));
			
		}
	}
	
	/// <summary>
	/// enableLeft and enableRight do the same thing, and each is named as an iTween oncomplete
	/// target.
	/// </summary>
	void enableLeft(){
		GameObject.Find("buttonLeft").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("buttonRight").GetComponent<tk2dButton>().enabled = true;
	}
	
	void enableRight(){
		GameObject.Find("buttonRight").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("buttonLeft").GetComponent<tk2dButton>().enabled = true;
		
	}
	
}
