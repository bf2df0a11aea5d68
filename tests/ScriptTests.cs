// Plays the scripts on the engine stand-in, wired as the example wires its scene; each test starts
// from a fresh scene. The stand-in's state is static, so tests run one at a time.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests {

	/// <summary>
	/// xUnit makes a new instance for each test, so every test first empties the scene (objects,
	/// timers, started behaviours) and undoes any pause left by an earlier test.
	/// </summary>
	public ScriptTests() {
		SceneManager.LoadScene(0);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Runs seconds × 60 frames, rounded up: Play(0.01f) gives 0.6, so one frame, in which each
	/// behaviour gets its first Start and Update call.
	/// </summary>
	static void Play(float seconds) {
		for (int i = 0; i < seconds * 60; i++)
			Engine.Step(1 / 60f);
	}

	static float Turn(float axis, float w) => 2 * Mathf.Atan2(axis, w) * Mathf.Rad2Deg;

	static ObjectPoolScript Pool(VaultAnim vault) => vault.CoinDropper.GetComponent<CoinSpawner>().CoinPool.GetComponent<ObjectPoolScript>();

	/// <summary>
	/// Counts active coins standing exactly where the dropper is.
	/// </summary>
	static int CoinsAtDropper(VaultAnim vault) =>
		Pool(vault).pooledObjects.Count(c => c.activeInHierarchy && c.transform.position.Equals(vault.CoinDropper.transform.position));

	[Fact]
	public void PoolHandsOutInactiveCopiesRefillsNullSlotsAndGrows() {
		ObjectPoolScript pool = Pool(EditorWiring.Vault());
		pool.pooledAmount = 2;
		// One frame, so each behaviour gets its first Start call; the test then expects two hidden
		// copies, none of them the template.
		Play(0.01f);
		Assert.Equal(2, pool.pooledObjects.Count);
		Assert.All(pool.pooledObjects, o => Assert.False(o.activeInHierarchy));
		Assert.DoesNotContain(pool.pooledObject, pool.pooledObjects);

		// With the first copy in use, the next request should hand out slot 1.
		pool.GetPooledObject().SetActive(true);
		Assert.Same(pool.pooledObjects[1], pool.GetPooledObject());
		// A null slot is expected to be refilled in place, keeping the count at two.
		pool.pooledObjects[1] = null;
		GameObject refilled = pool.GetPooledObject();
		Assert.Same(pool.pooledObjects[1], refilled);
		Assert.Equal(2, pool.pooledObjects.Count);

		refilled.SetActive(true);
		// With both slots in use the pool is expected to grow a third.
		GameObject grown = pool.GetPooledObject();
		Assert.Same(pool.pooledObjects[2], grown);
		grown.SetActive(true);
		pool.willGrow = false;
		Assert.Null(pool.GetPooledObject());
	}

	[Fact]
	public void DraggingTheMouseAroundTheCarTurnsItAboutUpByTheAngleSwept() {
		GameObject car = EditorWiring.Car();
		Vector3 centre = Camera.main.WorldToScreenPoint(car.transform.position);
		// The drag runs from 45 to 135 degrees around the car's centre, a 90 degree sweep,
		// expected as a pure turn about up with x and z at zero.
		Input.mousePosition = centre + new Vector3(100, 100, 0);
		car.SendMessage("OnMouseDown");
		Input.mousePosition = centre + new Vector3(-100, 100, 0);
		car.SendMessage("OnMouseDrag");
		Quaternion turned = car.transform.rotation;
		Assert.Equal(90, Turn(turned.y, turned.w), 3);
		Assert.Equal(0, turned.x);
		Assert.Equal(0, turned.z);

		// A new drag starts from where the car faces now, wherever the mouse goes down.
		Input.mousePosition = centre + new Vector3(100, 0, 0);
		car.SendMessage("OnMouseDown");
		// Pressing and dragging at the same point sweeps nothing, so the car should keep its 90
		// degrees.
		car.SendMessage("OnMouseDrag");
		Assert.Equal(90, Turn(car.transform.rotation.y, car.transform.rotation.w), 3);
	}

	[Fact]
	public void SwitchSceneUnpausesAndLoadsItsScene() {
		SceneSwitch button = new GameObject("Menu button").AddComponent<SceneSwitch>();
		button.Switch = 2;
		Time.timeScale = 0;
		button.SwitchScene();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void TotalScoreShowsAndFollowsTheScoreText() {
		TotalScore total = EditorWiring.Score();
		total.ScoreText.GetComponent<Text>().text = "42";
		// The copy is expected on every frame, not only on the first.
		Play(0.01f);
		Assert.Equal("42", total.GetComponent<Text>().text);
		total.ScoreText.GetComponent<Text>().text = "43";
		Play(0.01f);
		Assert.Equal("43", total.GetComponent<Text>().text);
	}

	[Fact]
	public void OpeningTheVaultTurnsTheWheelSwingsTheDoorAndDropsCoinsOnce() {
		VaultAnim vault = EditorWiring.Vault();
		vault.VaultOpen();
		Play(3.6f);
		Quaternion door = vault.MainVaultPart.transform.rotation, wheel = vault.VaultWheel.transform.rotation;
		// After 3.6 s the wheel should have turned about half a turn and the door a quarter turn
		// about x only, with CoinAmount coins, 10 unless changed, at the dropper.
		Assert.InRange(Turn(wheel.z, wheel.w), 175, 190);
		Assert.InRange(Turn(door.x, door.w), 87, 93);
		Assert.Equal(0, door.y);
		Assert.Equal(vault.CoinDropper.GetComponent<CoinSpawner>().CoinAmount, CoinsAtDropper(vault));

		// A second open on an open vault should change neither pose nor drop more coins.
		vault.VaultOpen();
		Play(3.6f);
		Assert.Equal(door, vault.MainVaultPart.transform.rotation);
		Assert.Equal(wheel, vault.VaultWheel.transform.rotation);
		Assert.Equal(vault.CoinDropper.GetComponent<CoinSpawner>().CoinAmount, Pool(vault).pooledObjects.Count(c => c.activeInHierarchy));
	}

	[Fact]
	public void ClosingSnapsTheDoorToPos2AndThePinsHoldDoorAndWheel() {
		VaultAnim vault = EditorWiring.Vault();
		vault.Pos1.transform.position = new Vector3(0, 2, 0);
		vault.Pos2.transform.position = new Vector3(0, 0, 3);
		vault.VaultOpen();
		Play(3.6f);
		vault.VaultClose();
		Assert.Equal(vault.Pos2.transform.position, vault.MainVaultPart.transform.position);
		Assert.Equal(vault.Pos2.transform.rotation, vault.MainVaultPart.transform.rotation);
		Assert.False(vault.isopen);

		// Forcing the close and wheel-back flags while opening should leave the door at Pos2's
		// rotation and the wheel pinned to Pos1's pose after 3 s.
		vault.VaultOpen();
		Assert.True(vault.TurnWheel);
		vault.CloseDoor = vault.TurnWheelBack = true;
		Play(3);
		Assert.Equal(vault.Pos2.transform.rotation, vault.MainVaultPart.transform.rotation);
		Assert.Equal(vault.Pos1.transform.position, vault.VaultWheel.transform.position);
		Assert.Equal(vault.Pos1.transform.rotation, vault.VaultWheel.transform.rotation);
	}

	[Fact]
	public void DropcoinsStopsWhenAPoolThatMayNotGrowRunsDry() {
		VaultAnim vault = EditorWiring.Vault();
		Pool(vault).pooledAmount = 3;
		Pool(vault).willGrow = false;
		// One frame fills three coins; dropcoins should stop at those three instead of the ten it
		// asks for.
		Play(0.01f);
		vault.CoinDropper.GetComponent<CoinSpawner>().dropcoins();
		Assert.Equal(3, CoinsAtDropper(vault));
	}

	static void AssertEveryWheelShowsOnly(int style) {
		// GetComponent matches subclasses, so this finds ten front and ten back wheels, each of
		// which must show exactly the given style.
		var wheels = Engine.Objects.Select(o => o.GetComponent<WheelsSelectionFront>()).Where(w => w != null).ToList();
		Assert.Equal(20, wheels.Count);
		Assert.All(wheels, w => Assert.Equal(new[] { style }, Enumerable.Range(1, 8).Where(n => w.Wheels[n - 1].activeInHierarchy)));
	}

	[Fact]
	public void ChoosingAStyleShowsItOnAllTwentyWheelsAndStoresIt() {
		WheelController controller = EditorWiring.Wheels();
		controller.GoW3();
		AssertEveryWheelShowsOnly(3);
		Assert.Equal(3, controller.Info.GetComponent<InfoReceiver>().WW);
	}

	[Fact]
	public void UpdateReappliesTheStoredStyleAndIgnoresOthers() {
		WheelController controller = EditorWiring.Wheels();
		controller.Info.GetComponent<InfoReceiver>().WW = 5;
		Play(0.01f);
		AssertEveryWheelShowsOnly(5);
		// A stored style outside 1 to 8 should be ignored, leaving style 5 shown.
		controller.Info.GetComponent<InfoReceiver>().WW = 9;
		Play(0.01f);
		AssertEveryWheelShowsOnly(5);
	}

	/// <summary>
	/// Each call reloads an empty scene, so earlier police do not count; every spawned car must
	/// stand at one of three offsets from the player.
	/// </summary>
	static int PoliceArrived(string score, float seconds) {
		SceneManager.LoadScene(0);
		GameObject car = EditorWiring.Car();
		TotalScore total = EditorWiring.Score();
		total.ScoreText.GetComponent<Text>().text = score;
		PopoSpawner spawner = EditorWiring.Police(total.ScoreText);
		Play(seconds);
		var police = Engine.Objects.Where(o => o.name == "Police" && o != spawner.Police).ToList();
		Vector3 player = car.transform.position;
		Assert.All(police, o => Assert.Contains(o.transform.position,
			new[] { player + new Vector3(40, 0, 0), player - new Vector3(40, 0, 0), player - new Vector3(40, 10, 0) }));
		return police.Count;
	}

	[Fact]
	public void PoliceArriveAtAnOffsetFromThePlayer() {
		Assert.Equal(2, PoliceArrived("120", 2.5f));
	}

	[Fact]
	public void TheSpawnRateFollowsTheScore() {
		Assert.Equal(3, PoliceArrived("20", 9.5f));
		Assert.Equal(3, PoliceArrived("not a number", 9.5f));
		// A higher score should bring police far faster: 36 to 38 in 9.5 s at 260, against 3 at a
		// score of 20 or unreadable text.
		Assert.InRange(PoliceArrived("260", 9.5f), 36, 38);
	}
}
