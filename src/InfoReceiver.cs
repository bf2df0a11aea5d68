using UnityEngine;

public class InfoReceiver : MonoBehaviour {

	// The wheel style chosen in the garage, 1 to 8.
	public int WW;
}
