/*
 * Handles the pick of one of four dog cards. Each buyDog method stores its index, 1 to 4, under
 * "dogtype", places the shared particle system at that card's x, disables the other three card
 * buttons and scales the chosen card. Once the scale finishes, changeScene starts the particles.
 * The coroutine then waits three seconds, shows the AdsMob interstitial and loads build index 3,
 * while CashierScene's finalScene uses "dogtype" at level 2 to show "dog" plus that number.
 */
using UnityEngine;
using System.Collections;

public class Dogorders : MonoBehaviour {
	bool once;
	/// <summary>
	/// Each buy overwrites only x, so the particles share one fixed y for all four cards.
	/// </summary>
	Vector3 pos= new Vector3(0,-1.975175f,0);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void buyDog1(){
		PlayerPrefs.SetInt("dogtype",1);
		
		
		pos.x=2.605243f;
		GameObject.Find("Particle System").transform.position = pos;
		// Disabling the other cards keeps a later press from replacing "dogtype" during the
		// animation and wait.
		GameObject.Find("dorder (1)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("dorder (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("dorder (3)").GetComponent<tk2dButton>().enabled = false;
		// The card grows to 1.4 by 1.2, and iTween then invokes changeScene on this object.
		iTween.ScaleTo(GameObject.Find("dorder"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine,"oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	void buyDog2(){
		PlayerPrefs.SetInt("dogtype",2);
		
		pos.x=-2.24f;
		GameObject.Find("Particle System").transform.position = pos;
		
		GameObject.Find("dorder").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("dorder (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("dorder (3)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("dorder (1)"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine,"oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	
	void buyDog3(){
		PlayerPrefs.SetInt("dogtype",3);
		
		pos.x=7.110001f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("dorder").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("dorder (1)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("dorder (3)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("dorder (2)"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine, "oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	void buyDog4(){
		PlayerPrefs.SetInt("dogtype",4);
		
		
		pos.x=11.64f;
		GameObject.Find("Particle System").transform.position = pos;
		GameObject.Find("dorder").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("dorder (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("dorder (1)").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("dorder (3)"), iTween.Hash("x",1.4,"y",1.2,"easeType",iTween.EaseType.easeInSine, "oncomplete","changeScene","oncompleteTarget", this.gameObject));
	}
	
	void changeScene(){
		GameObject.Find("Particle System").GetComponent<ParticleSystem>().Play();
		StartCoroutine(WaitAndLoadCashier(3.0f));
		
		
	}
	
	IEnumerator WaitAndLoadCashier(float waitTime) {
		once=false;
		
		// The three-second pause lets the particles play before the ad and the scene load.
		yield return new WaitForSeconds(waitTime);
		
		AdsMob.ShowAdmobInterstitial();
		Application.LoadLevel(3);
	}
}
