/*
 * Handles the pick of one of four cat cards. Each buyCat method saves its index, 1 to 4, under
 * "cattype", moves the shared particle system to that card's x, disables the other three cards'
 * buttons and scales the chosen card up. When the scaling finishes, changeScene plays the
 * particles. The coroutine then waits three seconds, shows the AdsMob interstitial and loads build
 * index 3, while CashierScene's finalScene reads "cattype" to pick the cat and tail sprites.
 */
using UnityEngine;
using System.Collections;

public class Catorder : MonoBehaviour {
	bool once;
	/// <summary>
	/// Only x changes per card; y stays fixed, so the particles always appear at the same height.
	/// </summary>
	Vector3 pos= new Vector3(0,-1.975175f,0);
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void buyCat1(){
		PlayerPrefs.SetInt("cattype",1);
		
		
		pos.x=2.605243f;
		GameObject.Find("Particle System").transform.position = pos;
		// Turning off the other cards stops a second pick from overwriting "cattype" while the
		// first one plays out.
		GameObject.Find("corder (1)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("corder (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("corder (3)").GetComponent<tk2dButton>().enabled = false;
		// The card scales to 1.4 by 1.2, and iTween then calls changeScene on this object.
		iTween.ScaleTo(GameObject.Find("corder"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine,"oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	void buyCat2(){
		PlayerPrefs.SetInt("cattype",2);
		
		pos.x=-2.24f;
		GameObject.Find("Particle System").transform.position = pos;
		
		GameObject.Find("corder").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("corder (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("corder (3)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("corder (1)"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine,"oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	
	void buyCat3(){
		PlayerPrefs.SetInt("cattype",3);
		
		pos.x=7.110001f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("corder").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("corder (1)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("corder (3)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("corder (2)"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine, "oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	void buyCat4(){
		PlayerPrefs.SetInt("cattype",4);
		
		pos.x=11.64f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("corder").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("corder (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("corder (1)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("corder (3)"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine, "oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	
	void changeScene(){
		GameObject.Find("Particle System").GetComponent<ParticleSystem>().Play();
		StartCoroutine(WaitAndLoadCashier(3.0f));
		
		
	}
	
	IEnumerator WaitAndLoadCashier(float waitTime) {
		once=false;
		
		// Loading waits here so that the particle burst plays for three seconds first.
		yield return new WaitForSeconds(waitTime);
		
		AdsMob.ShowAdmobInterstitial();
		Application.LoadLevel(3);
	}
}
