/*
 * Each test builds a small level through Level, advances time with Run, and checks the scripts
 * through positions, statics and Find. Draw pins Random.Range to one value for a reload and one
 * frame, so tests of random choices can walk every value. Statics such as score, times, crashed
 * and can_play outlast levels and tests, so tests set them before reading them.
 */
using UnityEngine;
using Xunit;

// The stand-in's level is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// The builder ignores the level index. Objects made inside build are in the level; those made
	/// outside are assets.
	/// </summary>
	static void Level(System.Action build) {
		Application.levelBuilder = index => build();
		Application.LoadLevel(0);
	}

	static void Run(float seconds) {
		// Starting at 0.01 gives round(seconds / 0.02) frames despite float drift: Run(0.1f) steps
		// at 0.01, 0.03, 0.05, 0.07 and 0.09, which is 5 frames, and Run(0.02f) gives 1.
		for (float time = 0.01f; time < seconds; time += 0.02f) Application.Frame(0.02f);
	}

	// Starts the level again with Random.Range giving value.
	static void Draw(int value) {
		// The reload makes fresh objects whose Start runs on the next frame with this value.
		Random.draw = (min, max) => value;
		Application.LoadLevel(0);
		Run(0.02f);
		// Restored so later tests get random draws again.
		Random.draw = new System.Random().Next;
	}

	/// <summary>
	/// Made inside a build, the object joins the level; made outside, it is an asset that Find does
	/// not see.
	/// </summary>
	static T Make<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

	/// <summary>
	/// Made after the level loaded, so it is not in the level; it only stands as the other
	/// collider, carrying a tag.
	/// </summary>
	static Collider Touching(string tag) {
		Collider other = Make<Collider>("Other");
		other.gameObject.tag = tag;
		return other;
	}

	[Fact]
	public void VehicleBecomesThePlayer() {
		Player player = null;
		Level(() => player = Make<Player>("Car"));
		Run(0.1f);
		Assert.Same(player.gameObject, GameObject.Find("Player"));
		Assert.Null(player.player);
		Run(0.2f);
		Assert.Same(player.gameObject, player.player);
	}

	[Fact]
	public void LevelRestartsWhenMoreThan80BehindTheCheckpoint() {
		int builds = 0;
		Player player = null;
		Level(() => { builds++; player = Make<Player>("Car"); });
		Transform car = player.transform;
		car.position = new Vector3(0, 0, 300);
		Run(4.1f);
		car.position = new Vector3(0, 0, 220);
		Run(1);
		Assert.Equal(1, builds);
		car.position = new Vector3(0, 0, 219);
		Run(0.6f);
		Assert.Equal(2, builds);
	}

	[Fact]
	public void ContactCrashesThePlayerForASecond() {
		Player player = null;
		Level(() => player = Make<Player>("Car"));
		Controller_Times.times = 0;
		player.gameObject.SendMessage("OnCollisionStay", new Collision());
		Assert.Equal(1, Controller_Times.times);
		Assert.True(Player.crashed);
		Run(0.9f);
		Assert.True(Player.crashed);
		Run(0.2f);
		Assert.False(Player.crashed);
	}

	[Fact]
	public void CameraFollowsThePlayerItFinds() {
		Follow follow = null;
		Player player = null;
		Level(() => {
			player = Make<Player>("Car");
			follow = Make<Follow>("Camera");
			follow.player = new GameObject("Start");
		});
		player.transform.position = new Vector3(0, 0, 50);
		Run(0.2f);
		Assert.Same(player.gameObject, follow.player);
		Assert.Equal(40, follow.transform.position.z);
	}

	[Fact]
	public void ArrowTurnsToTheSharedTargetOnceItIsSet() {
		Arrow arrow = null;
		Level(() => arrow = Make<Arrow>("Arrow"));
		arrow.transform.eulerAngles = new Vector3(0, 30, 0);
		Arrow.target = null;
		Run(0.02f);
		Assert.Equal(30, arrow.transform.eulerAngles.y);
		Arrow.target = new GameObject("Door").transform;
		Arrow.target.position = new Vector3(10, 0, 10);
		Run(0.02f);
		Arrow.target = null;
		Assert.Equal(45, arrow.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void CreatorPlacesACopyOfTheCoinsSet() {
		GameObject set = new GameObject("Coins");
		GameObject coin = new GameObject("Coin");
		coin.transform.position = new Vector3(0, 0, 5);
		coin.transform.parent = set.transform;
		Level(() => {
			Coins_Creator creator = Make<Coins_Creator>("Creator");
			creator.coins_set = set;
			creator.transform.position = new Vector3(0, 0, 30);
		});
		Run(0.02f);
		Assert.Equal(30, GameObject.Find("Coins").transform.position.z);
		Assert.Equal(35, GameObject.Find("Coin").transform.position.z);
	}

	[Fact]
	public void OnlyThePlayerPicksUpACoin() {
		GameObject effect = new GameObject("Effect");
		Coins_Trigger coin = null;
		Level(() => {
			coin = Make<Coins_Trigger>("Coin");
			coin.effect_score = effect;
		});
		Score_Controller.score = 0;
		coin.gameObject.SendMessage("OnTriggerEnter", Touching("Untagged"));
		Run(0.02f);
		Assert.Equal(0, Score_Controller.score);
		Assert.NotNull(GameObject.Find("Coin"));
		coin.gameObject.SendMessage("OnTriggerEnter", Touching("Player"));
		Run(0.02f);
		Assert.Equal(100, Score_Controller.score);
		Assert.Null(GameObject.Find("Coin"));
		Assert.NotNull(GameObject.Find("Effect"));
	}

	[Fact]
	public void ScoreEffectAddsAnother100AndGoes() {
		Level(() => Make<Effect_Score>("Effect"));
		Score_Controller.score = 100;
		Run(0.5f);
		Assert.Equal(100, Score_Controller.score);
		Run(0.04f);
		Assert.Equal(200, Score_Controller.score);
		Assert.Null(GameObject.Find("Effect"));
	}

	[Fact]
	public void PassengerWalksToTheDoorAndGoesWithThePlayer() {
		Passenger passenger = null;
		Level(() => {
			new GameObject("Door").transform.position = new Vector3(10, 0, 0);
			passenger = Make<Passenger>("Passenger");
		});
		Run(1);
		Assert.Equal(5, passenger.transform.position.x, 3);
		Assert.Equal(90, passenger.transform.eulerAngles.y, 3);
		Run(2);
		Assert.Equal(new Vector3(10, 0, 0), passenger.transform.position);
		passenger.gameObject.SendMessage("OnTriggerStay", Touching("Player"));
		Run(0.02f);
		Assert.Null(GameObject.Find("Passenger"));
	}

	[Fact]
	public void SirenChoiceIsSavedAndRestoredAfterAReload() {
		Button_Siren button = null;
		Level(() => {
			button = Make<Button_Siren>("Siren");
			button.gameObject.AddComponent<AudioSource>().volume = 0.5f;
		});
		float Volume() { return ((AudioSource) button.GetComponent(typeof(AudioSource))).volume; }
		Run(0.02f);
		Assert.Equal(1, Volume());
		button.Siren();
		Assert.Equal(0, Volume());
		Application.LoadLevel(0);
		Run(0.02f);
		Assert.Equal(0, Volume());
		button.Siren();
		Assert.Equal(1, Volume());
	}

	[Fact]
	public void RoadBlockCreatorPlacesOneOfTheFirstObjectsOnlyWhileCanPlay() {
		GameObject[] objects = { new GameObject("A"), new GameObject("B"), new GameObject("C") };
		RoadBlock_Creator creator = null;
		Level(() => {
			creator = Make<RoadBlock_Creator>("Creator");
			creator.gameObject.AddComponent<Renderer>();
			creator.@object = objects;
			creator.object_qty = 2;
			creator.transform.position = new Vector3(1, 0, 90);
			creator.transform.eulerAngles = new Vector3(0, 30, 0);
		});
		Controller.can_play = true;
		Run(0.1f);
		Assert.False(((Renderer) creator.GetComponent(typeof(Renderer))).enabled);
		GameObject copy = GameObject.Find("A") ?? GameObject.Find("B");
		Assert.Equal(new Vector3(1, 0, 90), copy.transform.position);
		Assert.Equal(30, copy.transform.rotation.eulerAngles.y);
		Controller.can_play = false;
		Application.LoadLevel(0);
		Run(0.1f);
		Controller.can_play = true;
		Assert.Null(GameObject.Find("A") ?? GameObject.Find("B"));
	}

	[Fact]
	public void RoadBlockCopyKeepsOneOfTenPatternsOfItsOwnBlocks() {
		GameObject prefab = new GameObject("RoadBlock");
		prefab.AddComponent<Renderer>();
		RoadBlock_Center center = prefab.AddComponent<RoadBlock_Center>();
		for (int slot = 1; slot <= 5; slot++) {
			GameObject block = new GameObject("Block" + slot);
			block.transform.parent = prefab.transform;
			typeof(RoadBlock_Center).GetField("position_0" + slot).SetValue(center, block);
		}
		GameObject copy = null;
		Level(() => copy = (GameObject) Object.Instantiate(prefab));
		// Entry n is the expected pattern for draw n, "#" for a block kept in slots 1 to 5.
		string[] patterns = "#---- -#--- --#-- ---#- ----# #---# -#-#- --#-# #-#-# -#-##".Split();
		for (int value = 1; value <= 10; value++) {
			Draw(value);
			Assert.False(((Renderer) copy.GetComponent(typeof(Renderer))).enabled);
			string pattern = "";
			for (int slot = 1; slot <= 5; slot++) pattern += GameObject.Find("Block" + slot) == null ? "-" : "#";
			Assert.Equal(patterns[value - 1], pattern);
		}
	}

	[Fact]
	public void FinderMovesItsParentToTheCheckpointOnly() {
		GameObject parent = null, finder = null;
		Collider checkpoint = null;
		Level(() => {
			parent = new GameObject("Parent");
			parent.transform.position = new Vector3(1, 2, 3);
			finder = Make<Position_Find>("Finder").gameObject;
			finder.transform.parent = parent.transform;
			checkpoint = Make<Collider>("CheckPoint_Create_Position");
			checkpoint.transform.position = new Vector3(10, 5, 20);
		});
		finder.SendMessage("OnTriggerStay", Touching("Untagged"));
		Run(0.02f);
		Assert.Equal(new Vector3(1, 2, 3), parent.transform.position);
		finder.SendMessage("OnTriggerStay", checkpoint);
		Run(0.02f);
		Assert.Equal(new Vector3(10, 2, 20), parent.transform.position);
		Assert.Null(GameObject.Find("Finder"));
	}

	[Fact]
	public void FlipMirrorsOnXForFiveOfNineValues() {
		Flip flip = null;
		Level(() => {
			flip = Make<Flip>("Zombie");
			flip.transform.localScale = new Vector3(2, 1, 1);
		});
		for (int value = 1; value <= 9; value++) {
			Draw(value);
			Assert.Equal(value < 6 ? -1 : 2, flip.transform.localScale.x);
		}
	}

	[Fact]
	public void RotatesOnlyAboutItsAxis() {
		RotateObjects turning = null, still = null;
		Level(() => {
			turning = Make<RotateObjects>("Coin");
			turning.angle = "Y";
			still = Make<RotateObjects>("Sign");
			still.angle = "y";
		});
		Run(0.5f);
		Assert.Equal(80, turning.transform.eulerAngles.y, 3);
		Assert.Equal(new Vector3(0, 0, 0), still.transform.eulerAngles);
	}

	[Fact]
	public void ZombiePlaysTheClipDrawn() {
		Zombie_Sound zombie = null;
		Level(() => {
			zombie = Make<Zombie_Sound>("Zombie");
			zombie.gameObject.AddComponent<AudioSource>();
			zombie.audio_zombie_01 = new AudioClip();
			zombie.audio_zombie_02 = new AudioClip();
			zombie.audio_zombie_03 = new AudioClip();
		});
		for (int value = 1; value <= 3; value++) {
			Draw(value);
			AudioClip[] clips = { zombie.audio_zombie_01, zombie.audio_zombie_02, zombie.audio_zombie_03 };
			Assert.Same(clips[value - 1], ((AudioSource) zombie.GetComponent(typeof(AudioSource))).played);
		}
	}
}
