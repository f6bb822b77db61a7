// The game's two levels as a scene would hold them (../shared/LEVELS.md), built in code for the stand-in engine.
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Maps each level index to its builder; Engine.Load(n) clears the scene and then calls
	/// levels[n](), so this must run before the first Load, and running it again only overwrites
	/// the same two keys.
	/// </summary>
	public static void Register()
	{
		Engine.levels[0] = Menu;
		Engine.levels[1] = Game;
	}

	static void Menu()
	{
		var camera = Make("Main Camera", 0, 0, -10);
		camera.AddComponent<Camera>();
		var choice = camera.AddComponent<menu>();
		choice.on = Texture("on");
		choice.off = Texture("off");
		Make("play", -6, 1).AddComponent<play>();
		Make("rate", 6, 0).AddComponent<rate>();
		Make("help", -6, -1).AddComponent<help>();
		Make("inst", -8, -3).AddComponent<inst>();
		var high = Make("best", 0, 3);
		high.AddComponent<TextMesh>();
		high.AddComponent<best>();
		Make("sound", 0, -3).AddComponent<sound>();
	}

	static void Game()
	{
		// Prefabs stay out of Engine.scene, so their own scripts never get Start or any message;
		// only Instantiate's copies, which begin unstarted, run them.
		var flash = Prefab("crash");
		flash.AddComponent<Renderer>();
		flash.AddComponent<jhalak>();
		flash.AddComponent<fade>();
		var plus = Prefab("plus");
		plus.AddComponent<multiplier>();
		var label = Prefab("point");
		label.AddComponent<point>();
		label.AddComponent<Point>();
		var life = Prefab("life");
		Box(life, 0.4f, 0.4f);
		life.AddComponent<bonus>().point = label.transform;
		var starPrefab = Prefab("star");
		var dangerPrefab = Prefab("danger");
		// The danger and star prefabs each hold the other's transform, so both are made before
		// wiring; Instantiate copies the star prefab's components as they stand at copy time, so
		// those added below still count.
		Danger(dangerPrefab, starPrefab);
		starPrefab.AddComponent<Rigidbody>();
		Box(starPrefab, 0.5f, 0.5f);
		var falling = starPrefab.AddComponent<star>();
		falling.e = dangerPrefab.transform;
		falling.point = plus.transform;
		var bar = Prefab("bar");
		var kataa = Prefab("kataa");
		// Both prefabs and the scene bar get a random_bar holding the same three prefabs; copies
		// keep those references, since Instantiate clones fields shallowly.
		Bar(bar, bar, kataa, life);
		Bar(kataa, bar, kataa, life);
		kataa.AddComponent<hit>();

		var camera = Make("Main Camera", 0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<crash>();
		camera.AddComponent<start_pause>();
		camera.AddComponent<power>();
		var background = Make("background", 0, 0, 5);
		background.AddComponent<Renderer>();
		var pick = background.AddComponent<random>();
		pick.im1 = Texture("jungle1");
		pick.im2 = Texture("jungle2");
		pick.im3 = Texture("jungle3");
		Make("clouds", 0, 3, 4).AddComponent<a>();
		var ball = Make("Ball", 0, 0);
		ball.AddComponent<Rigidbody>();
		Box(ball, 0.5f, 0.5f);
		var move = ball.AddComponent<ball_move>();
		move.crashb = flash.transform;
		move.image = Texture("pause");
		move.image2 = Texture("resume");
		ball.AddComponent<ball_move_level1>();
		Box(Make("kata", 0, 5.5f), 6, 0.5f);
		Danger(Make("danger", 1, 8), starPrefab);
		Bar(Make("bar", 0, -6), bar, kataa, life);
		var score = Make("score", -2, 4.5f);
		score.AddComponent<TextMesh>();
		score.AddComponent<score>();
		var lives = Make("lives", 2, 4.5f);
		lives.AddComponent<TextMesh>();
		lives.AddComponent<bonus_coin>();
		Make("multi", -10, 4);
		Make("_gui", 0, 0);
		Make("_game_over", 0, -1.5f);
		var share = Make("share", 30, -3);
		share.AddComponent<GUITexture>();
		share.AddComponent<share_size>();
		share.AddComponent<share_last>();
		share.AddComponent<facebook>();
		Make("restart", -1, -2.5f).AddComponent<restart>();
		Make("back", 1, -2.5f).AddComponent<back>();
	}

	static GameObject Make(string name, float x, float y, float z = 0)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// Kept out of the level until Instantiate copies it.
	static GameObject Prefab(string name)
	{
		var g = new GameObject(name);
		// Taken out at once, so GameObject.Find, the frame loop and collisions miss it while
		// fields holding its transform still reach it.
		Engine.scene.Remove(g);
		return g;
	}

	/// <summary>
	/// Only the name is set; Show prints it and GUI.Button records it as "button" plus the name,
	/// which is how the tests tell textures apart.
	/// </summary>
	static Texture2D Texture(string name) => new Texture2D { name = name };

	static void Box(GameObject g, float width, float height) { g.AddComponent<Collider>().size = new Vector2(width, height); }

	static void Danger(GameObject g, GameObject starPrefab)
	{
		g.AddComponent<Rigidbody>();
		Box(g, 0.5f, 0.5f);
		g.AddComponent<Renderer>();
		var d = g.AddComponent<danger>();
		d.star = starPrefab.transform;
		// The engine never calls danger.start(), so this value stands, and it falls.
		d.speed = -0.8f;
	}

	static void Bar(GameObject g, GameObject bar, GameObject kataa, GameObject life)
	{
		// Step tests boxes on the world axes, so this turn leaves the collider 2 wide and 0.3
		// high; Translate does turn, so a move of (1, 0, 0) becomes about (0, 1, 0).
		g.transform.eulerAngles = new Vector3(0, 0, 90);
		Box(g, 2, 0.3f);
		g.AddComponent<bar_move>();
		var spawn = g.AddComponent<random_bar>();
		spawn.bar = bar.transform;
		spawn.kataa = kataa.transform;
		spawn.life = life.transform;
	}
}
