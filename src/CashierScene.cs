/*
 * Runs a cashier step whose bill depends on GameManager.Instance.level: 250, 650 or 750. The
 * player keys the amount on calculator buttons that unlock one at a time, starting with the
 * level's first digit, then 5, then 0. EnterB checks the pressed-digit flags and starts a chain of
 * iTween callbacks: the credit card slides, then the receipt slides, then finalScene hides the
 * calculator and reveals the order, the backdrop and the pet picked earlier through PlayerPrefs.
 * nextScene raises the level and slides the order away, and moveScene then shows the AdsMob
 * interstitial and loads build index 1.
 */
using UnityEngine;

public class CashierScene : MonoBehaviour {
	bool one,two,five,six,seven,zero;
	/// <summary>
	/// Holds the digits keyed so far, shown in "calamount"; for level 2 it grows "6", "65", "650".
	/// </summary>
	string calsString=string.Empty;

	// Use this for initialization
	void Start () {
	
		// For a level outside 1 to 3, no bill text is set and no digit button is enabled here.
		if(GameManager.Instance.level==1){
			GameObject.Find("billamount").GetComponent<tk2dTextMesh>().text="Total Bill:\n"+250+"/-";
			GameObject.Find("2").GetComponent<tk2dButton>().enabled = true;
		}
			else if(GameManager.Instance.level==2){
				GameObject.Find("billamount").GetComponent<tk2dTextMesh>().text="Total Bill:\n"+650+"/-";
				GameObject.Find("6").GetComponent<tk2dButton>().enabled = true;
		}
		else if(GameManager.Instance.level==3){
			GameObject.Find("billamount").GetComponent<tk2dTextMesh>().text="Total Bill:\n"+750+"/-";
			GameObject.Find("7").GetComponent<tk2dButton>().enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void EnterB(){
		if(GameManager.Instance.level==1){
			// Only the flags are checked, not their order; the order comes from each digit button
			// enabling the next one.
			if(two && five && zero){
				// The card slides to y -1.5, and on completion iTween calls moveRecipit on this
				// object.
				iTween.MoveTo(GameObject.Find("creditcard"), iTween.Hash("y",-1.5f,"easeType",iTween.EaseType.easeInOutSine,"oncomplete","moveRecipit","oncompleteTarget", this.gameObject));
			}
			
		}
		else if(GameManager.Instance.level==2) {
			if(six && five && zero){
				iTween.MoveTo(GameObject.Find("creditcard"), iTween.Hash("y",-1.5f,"easeType",iTween.EaseType.easeInOutSine,"oncomplete","moveRecipit","oncompleteTarget", this.gameObject));
			}
		}
		else if(GameManager.Instance.level==3){
			if(seven && five && zero){
				iTween.MoveTo(GameObject.Find("creditcard"), iTween.Hash("y",-1.5f,"easeType",iTween.EaseType.easeInOutSine,"oncomplete","moveRecipit","oncompleteTarget", this.gameObject));
			}
		}
	}
	
	/// <summary>
	/// The receipt slides to y 2.5, and then finalScene runs.
	/// </summary>
	void moveRecipit(){
		iTween.MoveTo(GameObject.Find("recept"), iTween.Hash("y",2.5f,"easeType",iTween.EaseType.easeInOutSine,"oncomplete","finalScene","oncompleteTarget", this.gameObject));
		
	}
	
	
	void twoB(){
		// Adding an int to a string appends its digits as text, so the character "2" is added.
		calsString=calsString+2;
		GameObject.Find("calamount").GetComponent<tk2dTextMesh>().text=calsString;
		two=true;
		GameObject.Find("2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("5").GetComponent<tk2dButton>().enabled = true;
		
	}
	
	void fiveB(){
		calsString=calsString+5;
		GameObject.Find("calamount").GetComponent<tk2dTextMesh>().text=calsString;
		five=true;
		GameObject.Find("5").GetComponent<tk2dButton>().enabled=false;
		// Button 5 always hands over to 0, whatever the level, so every bill ends in "50".
		GameObject.Find("0").GetComponent<tk2dButton>().enabled = true;
		
	}
	void sixB(){
		calsString=calsString+6;
		GameObject.Find("calamount").GetComponent<tk2dTextMesh>().text=calsString;
		six=true;
		GameObject.Find("6").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("5").GetComponent<tk2dButton>().enabled = true;
	}
	void sevenB(){
		calsString=calsString+7;
		GameObject.Find("calamount").GetComponent<tk2dTextMesh>().text=calsString;
		seven=true;
		GameObject.Find("7").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("5").GetComponent<tk2dButton>().enabled = true;
	}
	
	void zeroB(){
		calsString=calsString+0;
		GameObject.Find("calamount").GetComponent<tk2dTextMesh>().text=calsString;
		zero=true;
		// Nothing further is enabled after 0.
		GameObject.Find("0").GetComponent<tk2dButton>().enabled=false;
		
	}
	
	void finalScene(){
		// Alpha 0 hides these sprites but leaves their objects in the scene.
		GameObject.Find("Calculator").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("creditcard").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("recept").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("calcbg").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("7").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("8").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("9").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("0").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// The keyed amount is a text mesh, so it is hidden by turning off its renderer instead of
		// setting a color.
		GameObject.Find("calamount").GetComponent<MeshRenderer>().enabled = false;
		
	
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		
		if(GameManager.Instance.level==1){
			GameObject.Find("order1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("mirror").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			// The sprite name is built from the stored pick: fishtype 2 shows "fish2", and with no
			// saved value it is "fish0".
			GameObject.Find("fish"+PlayerPrefs.GetInt("fishtype",0)).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
			else if(GameManager.Instance.level==2) {
			GameObject.Find("dorder").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("fence").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("dog"+PlayerPrefs.GetInt("dogtype",0)).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
		else if(GameManager.Instance.level==3) {
			GameObject.Find("corder").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("fence2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("cat"+PlayerPrefs.GetInt("cattype",0)).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			// A cat has a separate tail sprite chosen by the same cattype value.
			GameObject.Find("tail"+PlayerPrefs.GetInt("cattype",0)).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
		
		}
	
	void nextScene(){
		// Off until build index 1 loads, so a second press during the slide cannot raise the level again.
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		// The level goes from 1 to 2 and from 2 to 3; level 3 stays at 3.
		if(GameManager.Instance.level==1){
			GameManager.Instance.level=2;
			iTween.MoveTo(GameObject.Find("order1"), iTween.Hash("x",7,"easeType",iTween.EaseType.easeInOutSine,"oncomplete","moveScene","oncompleteTarget", this.gameObject));
		}
			else if(GameManager.Instance.level==2){
				GameManager.Instance.level=3;
				iTween.MoveTo(GameObject.Find("dorder"), iTween.Hash("x",7,"easeType",iTween.EaseType.easeInOutSine,"oncomplete","moveScene","oncompleteTarget", this.gameObject));
		}
		else if(GameManager.Instance.level==3){
			GameManager.Instance.level=3;
			iTween.MoveTo(GameObject.Find("corder"), iTween.Hash("x",7,"easeType",iTween.EaseType.easeInOutSine,"oncomplete","moveScene","oncompleteTarget", this.gameObject));
		}
	}
	
	
	/// <summary>
	/// iTween calls this once the order sprite reaches x 7.
	/// </summary>
	void moveScene(){
		
		
		AdsMob.ShowAdmobInterstitial();
		Application.LoadLevel(1);
		
	}
}
