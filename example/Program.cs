// The start: the engine's part for one level on stubs/UnityEngine: assets, objects, frames, driving, contacts.
using UnityEngine;
using static System.Console;

// Objects made here, before LoadLevel, are not in the level, so Find does not see them and Frame
// runs none of their scripts; they serve as assets, and only their Instantiate copies join the
// level.
GameObject effect = new GameObject("Effect_Score");
effect.AddComponent<Effect_Score>();
GameObject coins = new GameObject("Coins");
for (int i = 0; i < 3; i++) {
	GameObject coin = new GameObject("Coin");
	// The position is set before the parent, so it becomes the coin's offset inside the set: z 0,
	// 20 and 40, moving with any copy of the set.
	coin.transform.position = new Vector3(0, 0, 20 * i);
	coin.transform.parent = coins.transform;
	coin.AddComponent<Coins_Trigger>().effect_score = effect;
	coin.AddComponent<RotateObjects>().angle = "Y";
}
GameObject roadBlock = new GameObject("RoadBlock");
roadBlock.AddComponent<Renderer>();
RoadBlock_Center center = roadBlock.AddComponent<RoadBlock_Center>();
for (int i = 1; i <= 5; i++) {
	GameObject block = new GameObject("Block_0" + i);
	block.transform.parent = roadBlock.transform;
	// Fills position_01 to position_05 by reflection. Instantiate points these fields of a copy at
	// the copy's own blocks, because they point at parts of the original.
	typeof(RoadBlock_Center).GetField("position_0" + i).SetValue(center, block);
}
GameObject zombie = new GameObject("Zombie");
zombie.AddComponent<AudioSource>();
Zombie_Sound sound = zombie.AddComponent<Zombie_Sound>();
for (int i = 1; i <= 3; i++) typeof(Zombie_Sound).GetField("audio_zombie_0" + i).SetValue(sound, new AudioClip { name = "zombie_0" + i });
zombie.AddComponent<Flip>();

GameObject car = null, camera = null, arrow = null, stand = null;
Collider checkpoint = null;
AudioSource siren = null;
// LoadLevel runs this with building on, so everything made here is in the level. A reload calls it
// again, which is why the locals outside are reassigned here rather than made once.
Application.levelBuilder = index => {
	car = new GameObject("Car");
	car.tag = "Player";
	car.AddComponent<Player>();
	camera = new GameObject("Camera");
	camera.AddComponent<Follow>().player = car;
	GameObject door = new GameObject("Door");
	door.transform.position = new Vector3(2, 0, 60);
	new GameObject("Passenger").AddComponent<Passenger>().transform.position = new Vector3(12, 0, 60);
	arrow = new GameObject("Arrow");
	arrow.transform.parent = car.transform;
	arrow.AddComponent<Arrow>();
	// Arrow.target is static, so each build must point it at that build's door.
	Arrow.target = door.transform;
	Coins_Creator coins_creator = new GameObject("Coins_Creator").AddComponent<Coins_Creator>();
	coins_creator.coins_set = coins;
	coins_creator.transform.position = new Vector3(0, 0, 20);
	RoadBlock_Creator creator = new GameObject("RoadBlock_Creator").AddComponent<RoadBlock_Creator>();
	creator.gameObject.AddComponent<Renderer>();
	// The creator is given two choices: a copy of either the road block or the zombie lands at z
	// 100.
	creator.@object = new GameObject[] { roadBlock, zombie };
	creator.object_qty = 2;
	creator.transform.position = new Vector3(0, 0, 100);
	stand = new GameObject("Taxi_Stand");
	new GameObject("Finder").AddComponent<Position_Find>().transform.parent = stand.transform;
	checkpoint = new GameObject("CheckPoint_Create_Position").AddComponent<Collider>();
	checkpoint.transform.position = new Vector3(-6, 0, 130);
	siren = new GameObject("Button_Siren").AddComponent<AudioSource>();
	siren.gameObject.AddComponent<Button_Siren>();
	GameObject controller = new GameObject("Controller");
	controller.AddComponent<Controller>();
	controller.AddComponent<Controller_Times>();
	controller.AddComponent<Score_Controller>();
};
// This only builds the level; Start runs for these scripts on the first Frame.
Application.LoadLevel(0);

// Finds the named object in the level when the vehicle reaches it.
GameObject Near(string name) {
	GameObject o = GameObject.Find(name);
	return o != null && System.Math.Abs(o.transform.position.z - car.transform.position.z) < 2.5 ? o : null;
}
// The car is already in the level, so this collider is usable at once; its tag comes from the
// car's "Player" tag, and it is passed as the other party in trigger messages.
Collider body = car.AddComponent<Collider>();
// 600 frames of 0.02 s make 12 s of play, and each frame adds 0.2 to the car's z.
for (int frame = 1; frame <= 600; frame++) {
	Application.Frame(0.02f);
	car.transform.position += new Vector3(0, 0, 0.2f);
	// The null check is needed because the finder may be gone; Find then returns null.
	GameObject.Find("Finder")?.SendMessage("OnTriggerStay", checkpoint);
	// By frame 3 the Start calls have run. A missing block shows as "-", and if Find sees a
	// zombie, the creator copied the zombie instead of the road block.
	if (frame == 3) {
		string blocks = "";
		for (int i = 1; i <= 5; i++) blocks += GameObject.Find("Block_0" + i) == null ? "-" : "#";
		GameObject copy = GameObject.Find("Zombie");
		WriteLine($"coins set at {GameObject.Find("Coins").transform.position}, Taxi_Stand moved to {stand.transform.position}, "
			+ (copy == null ? "road block " + blocks : $"zombie plays {((AudioSource) copy.GetComponent(typeof(AudioSource))).played.name}, scale x {copy.transform.localScale.x}"));
	}
	// Frame 50 is 1 s in: volume before and after one press of the siren button.
	if (frame == 50) {
		Write($"siren volume {siren.volume}, pressed: ");
		((Button_Siren) siren.GetComponent(typeof(Button_Siren))).Siren();
		WriteLine(siren.volume);
	}
	GameObject coin = Near("Coin");
	coin?.SendMessage("OnTriggerEnter", body);
	if (coin != null) WriteLine($"coin picked up at z {coin.transform.position.z}: score {Score_Controller.score}");
	Near("Passenger")?.SendMessage("OnTriggerStay", body);
	// Every frame near a road block or a zombie sends one collision to the car.
	if (Near("RoadBlock") != null || Near("Zombie") != null) car.SendMessage("OnCollisionStay", new Collision());
	// Every 100 frames, and frame / 50 turns the frame count into seconds, e.g. frame 300 prints 6
	// s.
	if (frame % 100 == 0) WriteLine($"{frame / 50} s: {car.name} z {car.transform.position.z:0}, camera z {camera.transform.position.z:0}, arrow {arrow.transform.eulerAngles}, score {Score_Controller.score}, crashed {Player.crashed}, times {Controller_Times.times}, passenger {GameObject.Find("Passenger")?.transform.position.ToString() ?? "gone"}");
}
