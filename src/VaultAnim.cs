using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VaultAnim : MonoBehaviour {

	public GameObject MainVaultPart;
	
	public GameObject VaultWheel;
	public GameObject Pos1;
	public GameObject Pos2;
	
	public bool TurnWheel;
	public bool OpenDoor;
	public bool isopen;
	
	public GameObject CoinDropper;
	
	public bool TurnWheelBack;
	public bool CloseDoor;
	
	public void Update () {
		// Rotation is per frame and not scaled by time, so speed follows frame rate. At 60 fps the
		// wheel turns 180 degrees a second.
		if (TurnWheel){
			VaultWheel.transform.Rotate(0f, 0f, 3);
		}	
		if (OpenDoor){
			// Door swings one degree per frame. 1.5 s at 60 fps is about 90 degrees.
			MainVaultPart.transform.Rotate(1, 0, 0);
		}
		// While set, this pins the wheel to Pos1 every frame and overrides any spin.
		if (TurnWheelBack){
			VaultWheel.transform.position = Pos1.transform.position;
			VaultWheel.transform.rotation = Pos1.transform.rotation;
		}
		// While set, this pins the door to Pos2 every frame, so it cannot swing open.
		if (CloseDoor){
			MainVaultPart.transform.position = Pos2.transform.position;
			MainVaultPart.transform.rotation = Pos2.transform.rotation;
		}
	}
	public void VaultOpen(){
		// The guard stops a second coroutine from overlapping the first.
		if (!isopen) {
			StartCoroutine("VO");
			// Set right after starting, so repeat calls are ignored until VaultClose runs.
			isopen = true;
		}
	}

	public void VaultClose(){
			// Snaps the door to Pos2 at once. The wheel is left where it is. A VO still running
			// stops with its wheel and door, so a later VaultOpen cannot overlap it.
			StopCoroutine("VO");
			TurnWheel = false;
			OpenDoor = false;
			MainVaultPart.transform.position = Pos2.transform.position;
			MainVaultPart.transform.rotation = Pos2.transform.rotation;
			isopen = false;
	}

	/// <summary>
	/// Sequence: spin 1 s, pause 1 s, swing open 1.5 s, then drop coins once.
	/// </summary>
	IEnumerator VO(){
			TurnWheel = true;
			yield return new WaitForSeconds(1);
			TurnWheel = false;
			yield return new WaitForSeconds(1);
			OpenDoor = true;		
			yield return new WaitForSeconds(1.5f);
			OpenDoor = false;
			// CoinDropper must hold a CoinSpawner component.
			CoinDropper.GetComponent<CoinSpawner>().dropcoins();
	}
}
