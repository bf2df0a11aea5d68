using UnityEngine;

public class WheelsSelectionFront : MonoBehaviour {

	// The eight wheel models of this wheel, in style order.
	public GameObject[] Wheels;

	public void GoW1(){ Show(1); }
	public void GoW2(){ Show(2); }
	public void GoW3(){ Show(3); }
	public void GoW4(){ Show(4); }
	public void GoW5(){ Show(5); }
	public void GoW6(){ Show(6); }
	public void GoW7(){ Show(7); }
	public void GoW8(){ Show(8); }

	// Shows the model of the chosen style and hides the other seven.
	void Show(int style){
		for (int i = 0; i < Wheels.Length; i++)
		{
			Wheels[i].SetActive(i == style - 1);
		}
	}
}
