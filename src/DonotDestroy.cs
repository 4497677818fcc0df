/*
 * Marks its object to survive scene loads, and in Start destroys it whenever more than one object
 * tagged "playmusic" exists.
 */
using UnityEngine;

public class DonotDestroy : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	

		GameObject[] objs = GameObject.FindGameObjectsWithTag("playmusic");
		if (objs.Length > 1) {
			Debug.Log("kill bill");
			Destroy (this.gameObject);
		}
	}
	
	void Awake(){
		Debug.Log ("before is");



		Debug.Log ("after if");
		DontDestroyOnLoad(this.gameObject);
	
	}
}
