/*
 * Handles choosing one of four fish orders. Each buyFish method saves its fish type (1 to 4) under
 * the "fishtype" PlayerPrefs key, moves the particle system over the chosen order, disables the
 * other three order buttons and scales the chosen order up. When that tween finishes, iTween calls
 * changeScene on this object. changeScene plays the particles and starts a coroutine that waits
 * three seconds, shows an interstitial ad and loads scene 3.
 */
using UnityEngine;
using System.Collections;

public class Fishorders : MonoBehaviour {
	private bool once;

	/// <summary>
	/// Shared particle position: y and z stay fixed, and each buyFish method overwrites only x, for
	/// example 2.605243 for order 1.
	/// </summary>
	private Vector3 pos = new Vector3(0, -1.975175f, 0);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fish type 1 belongs to "order1", and types 2 to 4 belong to "order1 (1)" through "order1
	/// (3)". Each method therefore disables every order button except its own.
	/// </summary>
	void buyFish1(){
		PlayerPrefs.SetInt("fishtype", 1);
		pos.x = 2.605243f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("order1 (1)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (3)").GetComponent<tk2dButton>().enabled = false;
		// iTween finds "changeScene" by name on the target object, so renaming that method stops
		// the scene change.
		iTween.ScaleTo(GameObject.Find("order1"), iTween.Hash("x", 1.4, "y", 1.2, "easeType", iTween.EaseType.easeInSine, "oncomplete", "changeScene", "oncompleteTarget", this.gameObject));
	}
	void buyFish2(){
		PlayerPrefs.SetInt("fishtype", 2);
		pos.x = -2.24f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("order1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (3)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("order1 (1)"), iTween.Hash("x", 1.4, "y", 1.2, "easeType", iTween.EaseType.easeInSine, "oncomplete", "changeScene", "oncompleteTarget", this.gameObject));
	}
	void buyFish3(){
		PlayerPrefs.SetInt("fishtype", 3);
		pos.x = 7.110001f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("order1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (1)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (3)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("order1 (2)"), iTween.Hash("x", 1.4, "y", 1.2, "easeType", iTween.EaseType.easeInSine, "oncomplete", "changeScene", "oncompleteTarget", this.gameObject));
	}
	void buyFish4(){
		PlayerPrefs.SetInt("fishtype", 4);
		pos.x = 11.64f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("order1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("order1 (1)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("order1 (3)"), iTween.Hash("x", 1.4, "y", 1.2, "easeType", iTween.EaseType.easeInSine, "oncomplete", "changeScene", "oncompleteTarget", this.gameObject));
	}
	
	void changeScene(){
		GameObject.Find("Particle System").GetComponent<ParticleSystem>().Play();

		// The three-second wait gives the particle effect time to play before the level is
		// replaced.
		StartCoroutine(WaitAndLoadCashier(3.0F));
	}

	IEnumerator WaitAndLoadCashier(float waitTime) {
		once = false;
		yield return new WaitForSeconds(waitTime);
		AdsMob.ShowAdmobInterstitial();
		// Loads by build index, so reordering scenes in the build settings changes what opens
		// here.
		Application.LoadLevel(3);
	}
}
