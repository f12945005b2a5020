// What scenes 0 to 4 hold. Scenes are not written: each builder makes the objects that the scene
// holds in the engine, with blank placeholder textures named after their fields.
using System.Reflection;
using UnityEngine;

public static class Scenes {

	// Kills each stage asks for: 3, 6, 9 and 15.
	static readonly int[] quota = { 3, 6, 9, 15 };

	public static void Register(){
		Screen.SetResolution(800, 480, false);
		Engine.Register(0, Menu);
		for (int level = 1; level <= 4; level++)
			Engine.Register(level, Stage);
	}

	// Scene 0: the menu, with an object or a blank texture for each of its fields.
	static void Menu(){
		Mainmeu menu = new GameObject("Mainmeu").AddComponent<Mainmeu>();
		foreach (FieldInfo field in typeof(Mainmeu).GetFields()) {
			if (field.FieldType == typeof(GameObject)) //the level page cameras start switched off
				field.SetValue(menu, Placeholder(field.Name, !field.Name.StartsWith("camera")));
			else if (typeof(Texture).IsAssignableFrom(field.FieldType))
				field.SetValue(menu, new Texture2D(1, 1) { name = field.Name });
		}
		menu.skin = Skin();
	}

	// Scenes 1 to 4: a stage, with the player's Fighter and enemies for its quota.
	static void Stage(){
		GameObject manager = new GameObject("GameManager");
		GameManager game = manager.AddComponent<GameManager>();
		game.skin = Skin();
		game.level_comp = new Texture2D(1, 1) { name = "level_comp" };
		game.firetext = new GameObject("firetext");
		game.intestritial = manager.AddComponent<AdmobVNTIS_Interstitial>();
		new GameObject("Fighter").AddComponent<PlayerManager>();
		new GameObject("GameUI").AddComponent<GameUI>();
		for (int n = 1; n <= quota[Application.loadedLevel - 1]; n++) {
			GameObject enemy = new GameObject("Enemy " + n);
			enemy.AddComponent<EnemyDead>();
			enemy.AddComponent<moving>();
		}
	}

	static GameObject Placeholder(string name, bool active){
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	// Custom styles up to the highest index that the scripts use, 33.
	static GUISkin Skin(){
		GUISkin skin = new GUISkin { name = "skin", customStyles = new GUIStyle[34] };
		for (int n = 0; n < skin.customStyles.Length; n++)
			skin.customStyles[n] = new GUIStyle();
		return skin;
	}

	// One live enemy dies, shot by the Fighter or by nothing; false when none is left.
	public static bool Kill(bool byFighter){
		EnemyDead enemy = (EnemyDead)Object.FindObjectOfType(typeof(EnemyDead));
		if (!enemy)
			return false;
		enemy.OnDead(byFighter ? GameObject.Find("Fighter") : null);
		return true;
	}
}
