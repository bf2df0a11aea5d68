// Plays the engine's part on its stand-in (stubs/): builds one scene as the editor would wire it,
// then presses the buttons and runs frames as a player would, printing what each step did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// One frame at sixty frames a second; Engine.Step advances Time.time by this times Time.timeScale.
const float Frame = 1 / 60f;
// Steps whole frames while i stays below seconds / Frame, so Play(10) runs about 600 frames; with
// Time.timeScale at 0 the frames still run but Time.time stands still.
void Play(float seconds) { for (int i = 0; i < seconds / Frame; i++) Engine.Step(Frame); }
// A rotation of θ about one axis has that axis's component equal to sin(θ/2) and w equal to
// cos(θ/2), so twice the arc tangent gives θ in degrees: a quarter turn about up has y = w ≈
// 0.7071, atan2 gives 45, doubled 90. The result only means something when the rotation is about
// that single axis.
float Turn(float axis, float w) => 2 * Mathf.Atan2(axis, w) * Mathf.Rad2Deg;

GameObject car = EditorWiring.Car();
WheelController wheels = EditorWiring.Wheels();
TotalScore total = EditorWiring.Score();
// The spawner is handed the same score text object that the total score copies, so changing that
// text in step 3 feeds both.
PopoSpawner spawner = EditorWiring.Police(total.ScoreText);
VaultAnim vault = EditorWiring.Vault();
SceneSwitch sceneButton = new GameObject("Menu button").AddComponent<SceneSwitch>();
sceneButton.Switch = 1;

wheels.GoW3();
// Every GameObject joins Engine.Objects when constructed, so this finds the active wheel models,
// named "Model 1" to "Model 8", and counts them per name.
var shown = Engine.Objects.Where(o => o.name.StartsWith("Model") && o.activeInHierarchy).GroupBy(o => o.name);
Console.WriteLine("1. Wheel style 3: the wheels show " + string.Join(", ", shown.Select(g => $"{g.Key} on {g.Count()} wheels")));

// The camera sits at the zero vector, so the car at (0, 0, 10) lands at screen point (0, 0, 10);
// only x and y matter for the mouse.
Vector3 centre = Camera.main.WorldToScreenPoint(car.transform.position);
// The press starts 100 units right of the car's centre, at 0 degrees on a circle around it.
Input.mousePosition = centre + new Vector3(100, 0, 0);
// SendMessage reaches every component of the car that has the method, here the rotateController.
car.SendMessage("OnMouseDown");
// The mouse moves round the same circle in three steps to 30, 60 and 90 degrees, sweeping a
// quarter turn anticlockwise on screen.
for (int degrees = 30; degrees <= 90; degrees += 30) {
	Input.mousePosition = centre + new Vector3(100 * MathF.Cos(degrees * MathF.PI / 180), 100 * MathF.Sin(degrees * MathF.PI / 180), 0);
	car.SendMessage("OnMouseDrag");
}
// Rotating the forward vector (0, 0, 1) shows where the car points after the drag.
Console.WriteLine($"2. Dragged a quarter turn: the car faces {car.transform.rotation * new Vector3(0, 0, 1)}, turned {Turn(car.transform.rotation.y, car.transform.rotation.w):0.#} degrees about up");

total.ScoreText.GetComponent<Text>().text = "120";
Play(10);
// Copies made by Instantiate keep the name "Police", so the spawner's own template is left out and
// only spawned cars are counted.
var police = Engine.Objects.Where(o => o.name == "Police" && o != spawner.Police).ToList();
Console.WriteLine($"3. Score 120, 10 s: {police.Count} police arrived, at {string.Join(" ", police.Select(o => o.transform.position).Distinct())}"
	+ $" (player at {car.transform.position}); the total score shows {total.GetComponent<Text>().text}");

vault.VaultOpen();
Play(4);
// Only active coins count; the pool also holds the inactive copies it has not handed out.
var coins = vault.CoinDropper.GetComponent<CoinSpawner>().CoinPool.GetComponent<ObjectPoolScript>().pooledObjects.Where(c => c.activeInHierarchy).ToList();
// The door's turn is read about x and the wheel's about z, the axes each one turns on.
Quaternion door = vault.MainVaultPart.transform.rotation, wheel = vault.VaultWheel.transform.rotation;
Console.WriteLine($"4. Vault opened, 4 s: the door swung {Turn(door.x, door.w):0.#} degrees, the wheel turned {Turn(wheel.z, wheel.w):0.#} degrees;"
	+ $" {coins.Count} coins dropped at {string.Join(" ", coins.Select(c => c.transform.position).Distinct())}");
vault.VaultClose();
// Pos2 was never moved or turned, so its rotation is the identity and the door should read 0
// degrees.
Console.WriteLine($"   Vault closed: the door is back at {Turn(vault.MainVaultPart.transform.rotation.x, vault.MainVaultPart.transform.rotation.w):0.#} degrees, open: {vault.isopen}");

// A paused game; step 5 shows what the scene button does to the time scale.
Time.timeScale = 0;
sceneButton.SwitchScene();
// SceneManager.LoadScene empties Engine.Objects along with its timers and started behaviours, so
// the count is of objects still listed afterwards.
Console.WriteLine($"5. Scene button: scene {SceneManager.GetActiveScene().buildIndex} loaded, time scale {Time.timeScale}, {Engine.Objects.Count} objects left of the old scene");

// Builds the scene's parts and wires their fields as the editor would.
public static class EditorWiring {

	// The main camera and the player's car, which turns under the mouse.
	public static GameObject Car() {
		// Tagged MainCamera so Camera.main finds it; FindGameObjectWithTag returns the first
		// active object with the tag.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject car = new GameObject("Car") { tag = "Player" };
		car.transform.position = new Vector3(0, 0, 10);
		car.AddComponent<MeshRenderer>();
		car.AddComponent<rotateController>().car = car;
		return car;
	}

	// Ten cars' front and back wheels, each with its eight models, and the garage's wheel buttons.
	public static WheelController Wheels() {
		WheelController controller = new GameObject("Wheel buttons").AddComponent<WheelController>();
		controller.Info = new GameObject("Info");
		controller.Info.AddComponent<InfoReceiver>();
		for (int car = 1; car <= 10; car++) {
			// Fields FW1 to FW10 and BW1 to BW10 are set by name through reflection; a missing
			// name makes GetField return null and SetValue throw.
			typeof(WheelController).GetField("FW" + car).SetValue(controller, Wheel<WheelsSelectionFront>("FW" + car));
			typeof(WheelController).GetField("BW" + car).SetValue(controller, Wheel<WheelsSelectionBack>("BW" + car));
		}
		return controller;
	}

	/// <summary>
	/// The constraint lets one helper build both kinds, since WheelsSelectionBack derives from
	/// WheelsSelectionFront.
	/// </summary>
	static GameObject Wheel<T>(string name) where T : WheelsSelectionFront {
		GameObject wheel = new GameObject(name);
		T selection = wheel.AddComponent<T>();
		selection.Wheels = new GameObject[8];
		for (int i = 0; i < 8; i++)
			selection.Wheels[i] = new GameObject("Model " + (i + 1));
		return wheel;
	}

	// The score text and the total score that copies it.
	public static TotalScore Score() {
		TotalScore total = new GameObject("Total score").AddComponent<TotalScore>();
		total.gameObject.AddComponent<Text>();
		total.ScoreText = new GameObject("Score");
		total.ScoreText.AddComponent<Text>().text = "0";
		return total;
	}

	public static PopoSpawner Police(GameObject scoreText) {
		PopoSpawner spawner = new GameObject("Police spawner").AddComponent<PopoSpawner>();
		spawner.Text = scoreText;
		spawner.Police = new GameObject("Police");
		return spawner;
	}

	// The vault's door and wheel with their closed poses, and a dropper with its coin pool.
	public static VaultAnim Vault() {
		VaultAnim vault = new GameObject("Vault").AddComponent<VaultAnim>();
		vault.MainVaultPart = new GameObject("Vault door");
		vault.VaultWheel = new GameObject("Vault wheel");
		vault.Pos1 = new GameObject("Pos1");
		vault.Pos2 = new GameObject("Pos2");
		ObjectPoolScript pool = new GameObject("Coin pool").AddComponent<ObjectPoolScript>();
		pool.pooledObject = new GameObject("Coin");
		// Instantiate copies the active flag, so every coin the pool makes starts hidden.
		pool.pooledObject.SetActive(false);
		vault.CoinDropper = new GameObject("Coin dropper");
		// Dropped coins are placed at this position.
		vault.CoinDropper.transform.position = new Vector3(20, 1, 5);
		vault.CoinDropper.AddComponent<CoinSpawner>().CoinPool = pool.gameObject;
		return vault;
	}
}
