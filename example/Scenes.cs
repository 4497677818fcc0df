// The host's part of the start, written for want of Unity's scene files: it builds the objects of a
// scene by the names the scripts look up, with the components they get, and wires each tk2dButton
// to its script's method.
using UnityEngine;

public static class Scenes {
	static readonly float[] orderX = { 2.605243f, -2.24f, 7.110001f, 11.64f };

	/// <summary>Build index 1 is the order screen of the level, index 3 the cashier.</summary>
	public static void Build (int index) {
		if (index == 1) OrderScreen(GameManager.Instance.level);
		else if (index == 3) Cashier();
	}

	static void OrderScreen (int level) {
		GameObject camera = Add("tk2dCamera", 0, 0);
		camera.AddComponent<CameraMove>();
		Button("buttonLeft", -4, camera, "moveLeft");
		Button("buttonRight", 4, camera, "moveRight");
		Add("Particle System", 0, -1.975175f).AddComponent<ParticleSystem>();
		Add("AdsMob", 0, 0).AddComponent<AdsMob>();
		GameObject music = Add("playmusic", 0, 0);
		music.tag = "playmusic";
		music.AddComponent<DonotDestroy>();

		GameObject shop = Add("shop", 0, 0);
		string order = new[] { "order1", "dorder", "corder" }[level - 1];
		string buy = new[] { "buyFish", "buyDog", "buyCat" }[level - 1];
		if (level == 1) shop.AddComponent<Fishorders>();
		else if (level == 2) shop.AddComponent<Dogorders>();
		else shop.AddComponent<Catorder>();
		for (int i = 0; i < 4; i++) Button(i == 0 ? order : order + " (" + i + ")", orderX[i], shop, buy + (i + 1));

		if (level == 1) {
			// Each fish starts at its second point and swims to its first.
			Add("FishOrder1", 3.355244f, -1.936363f).AddComponent<FishOrder1>();
			Add("Fishorder2", -1.39f, -1.936363f).AddComponent<Fishorder2>();
			Add("FishOrder3", 7.96f, -1.936363f).AddComponent<FishOrder3>();
			Add("Fishorder4", 12.49f, -1.936363f).AddComponent<Fishorder4>();
			Add("FishLevelM1", -5.000075f, 1.413956f).AddComponent<FishLevelM1>();
			Add("FishLevelM2", 13.93464f, 0.4918106f).AddComponent<FishLevelM2>();
			Add("FishLevelHorseM", -5.286967f, 1.065588f).AddComponent<FishLevelHorseM>();
		}
		else if (level == 3) {
			for (int i = 0; i < 4; i++) Add("tail" + (i + 1), orderX[i], 0).AddComponent<TailMove>();
		}
	}

	static void Cashier () {
		GameObject cashier = Add("Cashier", 0, 0);
		cashier.AddComponent<CashierScene>();
		Add("billamount", 0, 3).AddComponent<tk2dTextMesh>();
		GameObject amount = Add("calamount", 0, 1);
		amount.AddComponent<tk2dTextMesh>();
		amount.AddComponent<MeshRenderer>();
		// The keys are off until the cashier turns one on; only 0, 2, 5, 6 and 7 have a method.
		string[] digits = { "zeroB", null, "twoB", null, null, "fiveB", "sixB", "sevenB", null, null };
		for (int i = 0; i < 10; i++) Button(i.ToString(), i, cashier, digits[i]).enabled = false;
		Button("enter", 10, cashier, "EnterB");
		Button("nextButton", 5, cashier, "nextScene").enabled = false;
		Sprite("nextButton", 0);
		Sprite("Calculator", 1);
		Sprite("calcbg", 1);
		Sprite("creditcard", 1).transform.position = new Vector3(0, -5, 0);
		Sprite("recept", 1).transform.position = new Vector3(0, 6, 0);
		foreach (string pet in new[] { "order1", "mirror", "dorder", "fence", "corder", "fence2" }) Sprite(pet, 0);
		foreach (string pet in new[] { "fish", "dog", "cat", "tail" }) {
			for (int i = 1; i <= 4; i++) Sprite(pet + i, 0);
		}
	}

	static GameObject Add (string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static tk2dButton Button (string name, float x, GameObject target, string message) {
		GameObject go = Add(name, x, -3);
		go.AddComponent<tk2dSprite>();
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return button;
	}

	/// <summary>Gives the object, made if missing, a sprite of that alpha: 0 is hidden.</summary>
	static GameObject Sprite (string name, float alpha) {
		GameObject go = GameObject.Find(name) ?? Add(name, 0, 0);
		tk2dSprite sprite = go.GetComponent<tk2dSprite>() ?? go.AddComponent<tk2dSprite>();
		sprite.color = new Color(1, 1, 1, alpha);
		return go;
	}
}
