/*
 * Unit tests that build a few objects, send messages to one script at a time with SendMessage, and
 * check the positions, flags, textures and sounds it leaves. Much of the engine state is static,
 * so the constructor runs before each test and unloads the scene and resets Time, Input, the quit
 * flag and the rider's flags. BodyTriggerJS.level and the ignored-collision pairs are not reset.
 * The tests that read the level set it themselves, and each test makes fresh colliders, so pairs
 * left from earlier tests never match. Every new GameObject joins the engine's list, which is how
 * scripts find objects by name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in holds static state (the scene, Time, Input, the scripts' static flags).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	public GameTests()
	{
		// Also sets loadedLevel back to 0, which the Play touch test relies on when a touch should
		// load nothing.
		Application.LoadLevel(0);
		Application.quitCalled = false;
		Time.time = 0;
		Time.deltaTime = 0;
		Input.touches = new Touch[0];
		Motorcycle_ControllerJS.crash = false;
		Motorcycle_ControllerJS.jumpdiamant = false;
	}

	static void TouchAt(float x, float y)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y) } };
	}

	/// <summary>
	/// The area covers x and y from 10 up to but not including 20, so a touch at (15, 15) hits and
	/// one at (20, 15) misses.
	/// </summary>
	static GUITexture Button(GameObject obj)
	{
		GUITexture button = obj.AddComponent<GUITexture>();
		button.pixelInset = new Rect(10, 10, 10, 10);
		return button;
	}

	/// <summary>
	/// Without the Collider, the object's collider property is null.
	/// </summary>
	static GameObject Solid(string name)
	{
		GameObject obj = new GameObject(name);
		obj.AddComponent<Collider>();
		return obj;
	}

	/// <summary>
	/// The camera should take the target's x and y (4 and 5) and keep its own z of -10.
	/// </summary>
	[Fact]
	public void CameraFollowsTargetXAndYAndKeepsItsZ()
	{
		GameObject target = new GameObject("Moto");
		target.transform.position = new Vector3(4, 5, 6);
		GameObject cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<CameraFollow2DJS>().target = target.transform;
		cam.SendMessage("Start");
		cam.SendMessage("Update");
		Assert.Equal(new Vector3(4, 5, -10), cam.transform.position);
	}

	[Theory]
	[InlineData(15, true)]
	[InlineData(20, false)]
	public void ExitQuitsOnATouchInItsArea(float x, bool quits)
	{
		GameObject exit = new GameObject("Exit");
		ExitButton button = exit.AddComponent<ExitButton>();
		button.btnexit = Button(exit);
		TouchAt(x, 15);
		exit.SendMessage("Update");
		Assert.Equal(quits, Application.quitCalled);
	}

	/// <summary>
	/// The expected number of lit steps does not simply follow the level: 3 lights 3, 13 lights 5
	/// and 7 lights none. A lit step has white Fil and ext parts and a red int part. The other
	/// parts keep the null texture a new Material starts with, and Assert.Same compares by
	/// reference.
	/// </summary>
	[Theory]
	[InlineData(3, 3)]
	[InlineData(13, 5)]
	[InlineData(7, 0)]
	public void PlayStartRecoloursThePathUpToTheLevel(int finished, int lit)
	{
		BodyTriggerJS.level = finished;
		GameObject menu = new GameObject("Play");
		Play play = menu.AddComponent<Play>();
		play.btnwhite = new Texture();
		play.btnred = new Texture();
		Dictionary<string, Material> parts = new Dictionary<string, Material>();
		for (int i = 1; i <= 6; i++)
			foreach (string name in new[] { "Fil" + i, "Base" + (i + 1) + "ext", "Base" + (i + 1) + "int" })
				parts[name] = new GameObject(name).AddComponent<Renderer>().material;
		menu.SendMessage("Start");
		for (int i = 1; i <= 6; i++)
		{
			Assert.Same(i <= lit ? play.btnwhite : null, parts["Fil" + i].mainTexture);
			Assert.Same(i <= lit ? play.btnwhite : null, parts["Base" + (i + 1) + "ext"].mainTexture);
			Assert.Same(i <= lit ? play.btnred : null, parts["Base" + (i + 1) + "int"].mainTexture);
		}
	}

	/// <summary>
	/// A touch inside the area loads level 1 after 0 or 7 finished levels and level 2 after 9. A
	/// load unloads the scene, so Find then returns null. A touch at x 20 misses, so loadedLevel
	/// stays at the 0 the constructor set and Play can still be found.
	/// </summary>
	[Theory]
	[InlineData(0, 15, 1)]
	[InlineData(7, 15, 1)]
	[InlineData(9, 15, 2)]
	[InlineData(9, 20, 0)]
	public void PlayTouchLoadsTheNextLevel(int finished, float x, int loaded)
	{
		BodyTriggerJS.level = finished;
		GameObject menu = new GameObject("Play");
		Play play = menu.AddComponent<Play>();
		play.btnplay = Button(menu);
		TouchAt(x, 15);
		menu.SendMessage("Update");
		Assert.Equal(loaded, Application.loadedLevel);
		Assert.Equal(loaded == 0, GameObject.Find("Play") != null);
	}

	/// <summary>
	/// The start poses match the example scene's car. After Start, each wheel must ignore the
	/// body's collider. With all five parts at x 145, one Update puts them back at their starts
	/// with y rotation 90. At 145.1 they stay where they are, with the default rotation of 0.
	/// </summary>
	[Theory]
	[InlineData(145.1f, false)]
	[InlineData(145f, true)]
	public void RancheraResetsBodyAndWheelsOnceTheFrontLeftWheelIsAt145(float x, bool reset)
	{
		GameObject car = Solid("Ranchera");
		Ranchera ranchera = car.AddComponent<Ranchera>();
		ranchera.CarBody = car.AddComponent<Rigidbody>();
		ranchera.LBWheel = Solid("LB").transform;
		ranchera.LFWheel = Solid("LF").transform;
		ranchera.RBWheel = Solid("RB").transform;
		ranchera.RFWheel = Solid("RF").transform;
		Transform[] parts = { car.transform, ranchera.LBWheel, ranchera.LFWheel, ranchera.RBWheel, ranchera.RFWheel };
		Vector3[] starts = { new Vector3(640, 34.4f, -0.6f), new Vector3(641.5f, 34.9f, -1.5f), new Vector3(638.1f, 34.9f, -1.7f), new Vector3(641.4f, 34.9f, 0.4f), new Vector3(638, 34.9f, 0.5f) };
		car.SendMessage("Start");
		for (int i = 1; i < 5; i++)
			Assert.True(Physics.GetIgnoreCollision(parts[i].collider, car.collider));
		foreach (Transform part in parts)
			part.position = new Vector3(x, 0, 0);
		car.SendMessage("Update");
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(reset ? starts[i] : new Vector3(x, 0, 0), parts[i].position);
			Assert.Equal(reset ? 90 : 0, parts[i].rotation.eulerAngles.y);
		}
		Assert.True(car.active);
	}

	/// <summary>
	/// With deltaTime 0.5, x drops by 12.5 (25 units per second) at every position. z rises by half
	/// the sideways rate for that x: 0 at 356.5 and 145, 5 at 356, 45 at 160 and 55 at 150.
	/// </summary>
	[Theory]
	[InlineData(356.5f, 0)]
	[InlineData(356f, 5)]
	[InlineData(160f, 45)]
	[InlineData(150f, 55)]
	[InlineData(145f, 0)]
	public void RotateCarMovesTowardSmallerXWithItsBandsSidewaysRate(float x, float rate)
	{
		GameObject car = new GameObject("Ranchera");
		car.transform.position = new Vector3(x, 0, 0);
		car.AddComponent<RotateCar>();
		car.SendMessage("Start");
		Time.deltaTime = 0.5f;
		car.SendMessage("Update");
		Assert.Equal(new Vector3(x - 12.5f, 0, rate / 2), car.transform.position);
	}

	/// <summary>
	/// With deltaTime 0.25, the expected angles mean Rotate turns 800 degrees per second about y,
	/// RotateTras 800 about x and RotateMoney 300 about z.
	/// </summary>
	[Fact]
	public void PropsTurnAboutTheirAxesAtTheirSpeeds()
	{
		GameObject rotate = new GameObject("Rueda");
		rotate.AddComponent<Rotate>();
		GameObject money = new GameObject("Moneda");
		money.AddComponent<RotateMoney>();
		GameObject tras = new GameObject("Tras");
		tras.AddComponent<RotateTras>();
		Time.deltaTime = 0.25f;
		foreach (GameObject prop in new[] { rotate, money, tras })
			prop.SendMessage("Update");
		Assert.Equal(new Vector3(0, 200, 0), rotate.transform.rotation.eulerAngles);
		Assert.Equal(new Vector3(0, 0, 75), money.transform.rotation.eulerAngles);
		Assert.Equal(new Vector3(200, 0, 0), tras.transform.rotation.eulerAngles);
	}

	/// <summary>
	/// The offset follows Time.time, not deltaTime: at 2 s, y is 2 × 0.25 = 0.5.
	/// </summary>
	[Fact]
	public void ScrollTextureOffsetFollowsTime()
	{
		GameObject floor = new GameObject("Suelo");
		floor.AddComponent<Renderer>();
		floor.AddComponent<ScrollTexture>().scrollSpeed2 = 0.25f;
		Time.time = 2;
		floor.SendMessage("Update");
		Assert.Equal(new Vector2(1, 0.5f), floor.renderer.material.mainTextureOffset);
	}

	/// <summary>
	/// Roca matches no named case, so nothing changes and it stays active.
	/// </summary>
	[Theory]
	[InlineData("Flama")]
	[InlineData("Diamante")]
	[InlineData("Diamantesalto")]
	[InlineData("Roca")]
	public void ColisionActsOnWhatTheRiderHits(string hit)
	{
		GameObject rider = new GameObject("Moto");
		Colision colision = rider.AddComponent<Colision>();
		// At Time.time 0, the 1 s clip makes every sound started by the hit count as playing.
		colision.bonesCrackSound = colision.hitSound = colision.oohCrowdSound = new AudioClip { length = 1 };
		rider.AddComponent<Motorcycle_ControllerJS>();
		// Created while active so Start can find it, since Find skips inactive objects.
		new GameObject("maderarampa");
		GameObject[] maderas = { new GameObject("madera1"), new GameObject("madera2"), new GameObject("madera3") };
		GameObject other = new GameObject(hit);
		rider.SendMessage("Start");
		Assert.False(Motorcycle_ControllerJS.maderarampa.active);
		// Flama starts all three sounds and sets crash. Diamante shows the ramp, hides the three
		// maderas and is deactivated. Diamantesalto sets jumpdiamant and is deactivated.
		rider.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		Assert.Equal(hit == "Flama" ? 3 : 0, rider.GetComponents<AudioSource>().Count(source => source.isPlaying));
		Assert.Equal(hit == "Flama", Motorcycle_ControllerJS.crash);
		Assert.Equal(hit == "Diamantesalto", Motorcycle_ControllerJS.jumpdiamant);
		Assert.Equal(hit == "Diamante", Motorcycle_ControllerJS.maderarampa.active);
		Assert.All(maderas, madera => Assert.Equal(hit != "Diamante", madera.active));
		Assert.Equal(hit == "Flama" || hit == "Roca", other.active);
	}

	/// <summary>
	/// Each propeller must ignore the helicopter, while the two propellers still collide with each
	/// other. Physics stores each pair in both orders, so the argument order here does not matter.
	/// </summary>
	[Fact]
	public void HeliceIgnoresBothPropellerHelicopterPairs()
	{
		GameObject helicoptero = Solid("Helicoptero");
		Helice helice = helicoptero.AddComponent<Helice>();
		helice.helicoptero = helicoptero.transform;
		helice.helicegrande = Solid("HeliceGrande").transform;
		helice.helicepequeno = Solid("HelicePequeno").transform;
		helicoptero.SendMessage("Start");
		Assert.True(Physics.GetIgnoreCollision(helice.helicegrande.collider, helicoptero.collider));
		Assert.True(Physics.GetIgnoreCollision(helice.helicepequeno.collider, helicoptero.collider));
		Assert.False(Physics.GetIgnoreCollision(helice.helicegrande.collider, helice.helicepequeno.collider));
	}

	/// <summary>
	/// Start sets volume to 0.5 and plays the 2 s clip until Time.time 2. isPlaying uses a strict
	/// less-than, so at exactly 2 it is false, and the next Update starts the clip again.
	/// </summary>
	[Fact]
	public void MusicPlaysAtHalfVolumeAndAgainOnceItsClipEnds()
	{
		GameObject radio = new GameObject("Music");
		radio.AddComponent<music>().hitSound = new AudioClip { length = 2 };
		radio.SendMessage("Start");
		AudioSource source = radio.GetComponent<AudioSource>();
		Assert.Equal(0.5f, source.volume);
		Assert.True(source.isPlaying);
		Time.time = 2;
		Assert.False(source.isPlaying);
		radio.SendMessage("Update");
		Assert.True(source.isPlaying);
	}
}
