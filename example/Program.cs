// The start: does the engine's part for the scripts on the engine stand-in. It builds the menu and
// a level, calls Start once, then Update each frame, and delivers touches and collisions.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Objects that Send delivers messages to, in the order they were added. This list is separate
	/// from the engine's own list that GameObject.Find searches, so Load clears both.
	/// </summary>
	static List<GameObject> scene = new List<GameObject>();
	/// <summary>
	/// Two distinct instances, because Main tells the path colours apart by reference.
	/// </summary>
	static Texture white = new Texture();
	static Texture red = new Texture();

	/// <summary>
	/// The GameObject constructor already makes the object findable. Adding it here as well makes
	/// it receive Start and Update.
	/// </summary>
	static GameObject Add(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, z);
		scene.Add(obj);
		return obj;
	}

	/// <summary>
	/// The Collider gives the object a non-null collider for the ignore-collision check and for use
	/// as a hit target.
	/// </summary>
	static GameObject Solid(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject obj = Add(name, x, y, z);
		obj.AddComponent<Collider>();
		return obj;
	}

	/// <summary>
	/// Iterates over a copy of the list, in creation order.
	/// </summary>
	static void Send(string message)
	{
		foreach (GameObject obj in scene.ToList())
			obj.SendMessage(message);
	}

	/// <summary>
	/// Time advances before Update, so the first frame already sees one deltaTime. At 0.02 s, 1100
	/// frames reach 22 s. Calling it with no touches clears the previous frame's touches.
	/// </summary>
	static void Frame(params Touch[] touches)
	{
		Time.time += Time.deltaTime;
		Input.touches = touches;
		Send("Update");
	}

	static Touch TouchAt(float x, float y)
	{
		return new Touch { position = new Vector2(x, y) };
	}

	/// <summary>
	/// Clears the engine's list and sets loadedLevel, then clears the broadcast list, so no object
	/// from the old scene gets further messages.
	/// </summary>
	static void Load(int level)
	{
		Application.LoadLevel(level);
		scene.Clear();
	}

	/// <summary>
	/// Builds Fil1 to Fil6, Base2ext to Base7ext and Base2int to Base7int: eighteen rendered path
	/// parts. Play covers x 100 to 300 and y 100 to 180. Exit covers the same x and y 300 to 380,
	/// so no touch can land on both.
	/// </summary>
	static void Menu()
	{
		for (int i = 1; i <= 6; i++)
			foreach (string name in new[] { "Fil" + i, "Base" + (i + 1) + "ext", "Base" + (i + 1) + "int" })
				Add(name).AddComponent<Renderer>();
		GameObject playButton = Add("Play");
		Play play = playButton.AddComponent<Play>();
		play.btnplay = playButton.AddComponent<GUITexture>();
		play.btnplay.pixelInset = new Rect(100, 100, 200, 80);
		play.btnwhite = white;
		play.btnred = red;
		GameObject exitButton = Add("Exit");
		ExitButton exit = exitButton.AddComponent<ExitButton>();
		exit.btnexit = exitButton.AddComponent<GUITexture>();
		exit.btnexit.pixelInset = new Rect(100, 300, 200, 80);
		Send("Start");
	}

	static string Pose(Transform part)
	{
		return part.name + " " + part.position + " " + part.rotation.eulerAngles;
	}

	static void Main(string[] args)
	{
		// The optional argument is the number of finished levels and must parse as an integer.
		BodyTriggerJS.level = args.Length > 0 ? int.Parse(args[0]) : 0;
		Time.deltaTime = 0.02f;

		Menu();
		Console.WriteLine("levels finished: " + BodyTriggerJS.level);
		// Only the path parts have a Renderer; the buttons have GUITexture instead.
		foreach (GameObject part in scene.Where(obj => obj.renderer != null))
		{
			Texture texture = part.renderer.material.mainTexture;
			Console.WriteLine("  " + part.name + ": " + (texture == white ? "white" : texture == red ? "red" : "unchanged"));
		}
		// (200, 140) lies inside Play's area.
		Frame(TouchAt(200, 140));
		Console.WriteLine("touch on Play: level " + Application.loadedLevel + " loaded");
		// Clears the broadcast list so the menu's scripts get no messages once the level is built.
		scene.Clear();

		GameObject cam = Add("Main Camera", 0, 0, -10);
		// These start poses are the ones the Ranchera test expects a reset to restore, including
		// the y rotation of 90.
		GameObject body = Solid("Ranchera", 640, 34.4F, -0.6F);
		Ranchera ranchera = body.AddComponent<Ranchera>();
		ranchera.CarBody = body.AddComponent<Rigidbody>();
		ranchera.LBWheel = Solid("LBWheel", 641.5F, 34.9F, -1.5F).transform;
		ranchera.LFWheel = Solid("LFWheel", 638.1F, 34.9F, -1.7F).transform;
		ranchera.RBWheel = Solid("RBWheel", 641.4F, 34.9F, 0.4F).transform;
		ranchera.RFWheel = Solid("RFWheel", 638, 34.9F, 0.5F).transform;
		Transform[] car = { body.transform, ranchera.LBWheel, ranchera.LFWheel, ranchera.RBWheel, ranchera.RFWheel };
		foreach (Transform part in car)
		{
			part.rotation = Quaternion.Euler(0, 90, 0);
			// The RotateCar test expects 25 units per second toward smaller x. From about x 640,
			// the parts reach the 145 reset point after roughly 20 s, so the reset falls inside
			// the 22 s run.
			part.gameObject.AddComponent<RotateCar>();
		}
		cam.AddComponent<CameraFollow2DJS>().target = body.transform;
		GameObject helicoptero = Solid("helicoptero", 300, 80, 0);
		Helice helice = helicoptero.AddComponent<Helice>();
		helice.helicoptero = helicoptero.transform;
		helice.helicegrande = Solid("helicegrande", 300, 83, 0).transform;
		helice.helicegrande.gameObject.AddComponent<Rotate>();
		helice.helicepequeno = Solid("helicepequeno", 294, 81, 0).transform;
		helice.helicepequeno.gameObject.AddComponent<RotateTras>();
		Transform[] props = { helice.helicegrande, helice.helicepequeno, Add("Moneda", 200, 36, 0).transform };
		props[2].gameObject.AddComponent<RotateMoney>();
		// The Renderer supplies the material whose texture offset ScrollTexture changes.
		GameObject water = Add("Agua");
		water.AddComponent<Renderer>();
		water.AddComponent<ScrollTexture>();
		music radio = Add("Musica").AddComponent<music>();
		radio.hitSound = new AudioClip { length = 8 };
		GameObject rider = Add("Moto");
		Colision colision = rider.AddComponent<Colision>();
		// One 1.5 s clip serves all three sounds. Each hit is reported in the same frame it
		// happens, so the sounds it starts still count as playing.
		colision.bonesCrackSound = colision.hitSound = colision.oohCrowdSound = new AudioClip { length = 1.5F };
		rider.AddComponent<Motorcycle_ControllerJS>();
		// These are created before Start is sent, so the rider's Start finds maderarampa while it
		// is still active.
		foreach (string name in new[] { "maderarampa", "madera1", "madera2", "madera3", "Flama", "Diamante", "Diamantesalto" })
			Solid(name);
		Send("Start");
		Console.WriteLine("ramp shown after Start: " + Motorcycle_ControllerJS.maderarampa.active);
		Console.WriteLine("helicopter ignores its propellers: " + Physics.GetIgnoreCollision(helice.helicoptero.collider, helice.helicegrande.collider) + ", " + Physics.GetIgnoreCollision(helice.helicoptero.collider, helice.helicepequeno.collider));

		// Frames 250, 500 and 750 pick indices 0, 1 and 2: Diamante at 5 s, Diamantesalto at 10 s
		// and Flama at 15 s. The frame <= 750 limit stops frame 1000 from reading index 3.
		string[] hits = { "Diamante", "Diamantesalto", "Flama" };
		for (int frame = 1; frame <= 1100; frame++)
		{
			// Captured before the frame so the pose from just before a reset can be printed.
			string before = string.Join("; ", car.Select(Pose));
			float beforeX = body.transform.position.x;
			Frame();
			// The body's x grows only when a reset puts it back at 640.
			if (body.transform.position.x > beforeX)
			{
				Console.WriteLine("car before its reset at t=" + Time.time.ToString("F2") + ": " + before);
				Console.WriteLine("car after: " + string.Join("; ", car.Select(Pose)));
			}
			if (frame % 250 == 0 && frame <= 750)
			{
				string hit = hits[frame / 250 - 1];
				// Find skips inactive objects, and each target is looked up before its own hit.
				// After the Diamante hit, madera1 is expected to be hidden, so Find returns null
				// for it.
				rider.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find(hit) });
				Console.WriteLine("hit " + hit + ": crash " + Motorcycle_ControllerJS.crash + ", jumpdiamant " + Motorcycle_ControllerJS.jumpdiamant
					+ ", ramp shown " + Motorcycle_ControllerJS.maderarampa.active + ", maderas shown " + (GameObject.Find("madera1") != null)
					+ ", sounds playing " + rider.GetComponents<AudioSource>().Count(source => source.isPlaying));
			}
		}

		Console.WriteLine("after " + Time.time.ToString("F2") + " s: car " + Pose(body.transform) + ", camera " + cam.transform.position);
		foreach (Transform prop in props)
			Console.WriteLine("  " + Pose(prop));
		Console.WriteLine("  texture offset " + water.renderer.material.mainTextureOffset.x + ", " + water.renderer.material.mainTextureOffset.y);
		AudioSource song = radio.GetComponent<AudioSource>();
		Console.WriteLine("  music playing " + song.isPlaying + " at volume " + song.volume + ", rider sounds playing " + rider.GetComponents<AudioSource>().Count(source => source.isPlaying));

		// BodyTriggerJS.level is unchanged, so the rebuilt menu colours its path as before. (200,
		// 340) lies in Exit's area and not in Play's.
		Load(0);
		Menu();
		Frame(TouchAt(200, 340));
		Console.WriteLine("back in the menu, touch on Exit: quit " + Application.quitCalled);
	}
}
