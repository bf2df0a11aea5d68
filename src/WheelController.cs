/*
 * Applies one of eight wheel choices to ten front and ten back wheel objects, driven by the number
 * WW kept on the InfoReceiver of Info. Each frame Update reads WW and, for a value from 1 to 8,
 * calls the matching GoW method. That method forwards a call of the same name to the
 * WheelsSelectionFront component of each FW object and the WheelsSelectionBack component of each
 * BW object. It then writes its own number into WW, so calling it directly both applies the choice
 * at once and records it for Update to repeat on every later frame. WW is the only state involved,
 * and it is shared with any other code that reads or writes that InfoReceiver.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps no selection of its own: the chosen number lives in WW on Info, so any other code that
/// writes WW changes what this controller applies on the next frame.
/// </summary>
public class WheelController : MonoBehaviour {

	//info
	public GameObject Info;
	//fuckinwheels
	public GameObject FW1;
	public GameObject FW2;
	public GameObject FW3;
	public GameObject FW4;
	public GameObject FW5;
	public GameObject FW6;
	public GameObject FW7;
	public GameObject FW8;
	public GameObject FW9;
	public GameObject FW10;
	/// <summary>
	/// BW1 to BW10 pair with FW1 to FW10 by number, and every GoW method touches all twenty. Each
	/// must be assigned and carry its WheelsSelectionFront or WheelsSelectionBack component, or
	/// GetComponent returns null and the call throws partway, leaving the later wheels untouched
	/// for that frame.
	/// </summary>
	public GameObject BW1;
	public GameObject BW2;
	public GameObject BW3;
	public GameObject BW4;
	public GameObject BW5;
	public GameObject BW6;
	public GameObject BW7;
	public GameObject BW8;
	public GameObject BW9;
	public GameObject BW10;
	// Update is called once per frame
	public void Update () {
		// Runs every frame and reapplies the choice for as long as WW holds it. With WW = 3, only
		// the third check matches and GoW3 runs and writes 3 back, so the later checks fail and at
		// most one GoW method runs per frame. A WW of 0, 9 or any value outside 1 to 8 matches
		// nothing and leaves every wheel as it is. The InfoReceiver is looked up again for each
		// check, eight lookups per frame.
		if (  Info.GetComponent<InfoReceiver>().WW == 1 ){GoW1();};
		if (  Info.GetComponent<InfoReceiver>().WW == 2 ){GoW2();};
		if (  Info.GetComponent<InfoReceiver>().WW == 3 ){GoW3();};
		if (  Info.GetComponent<InfoReceiver>().WW == 4 ){GoW4();};
		if (  Info.GetComponent<InfoReceiver>().WW == 5 ){GoW5();};
		if (  Info.GetComponent<InfoReceiver>().WW == 6 ){GoW6();};
		if (  Info.GetComponent<InfoReceiver>().WW == 7 ){GoW7();};
		if (  Info.GetComponent<InfoReceiver>().WW == 8 ){GoW8();};
	}
	/// <summary>
	/// Calls front then back wheel of each pair, from pair 1 to pair 10. GoW2 to GoW8 below follow
	/// the same pattern with their own number.
	/// </summary>
	public void GoW1(){
		FW1.GetComponent<WheelsSelectionFront>().GoW1();
		BW1.GetComponent<WheelsSelectionBack>().GoW1();
		FW2.GetComponent<WheelsSelectionFront>().GoW1();
		BW2.GetComponent<WheelsSelectionBack>().GoW1();
		FW3.GetComponent<WheelsSelectionFront>().GoW1();
		BW3.GetComponent<WheelsSelectionBack>().GoW1();
		FW4.GetComponent<WheelsSelectionFront>().GoW1();
		BW4.GetComponent<WheelsSelectionBack>().GoW1();
		FW5.GetComponent<WheelsSelectionFront>().GoW1();
		BW5.GetComponent<WheelsSelectionBack>().GoW1();
		FW6.GetComponent<WheelsSelectionFront>().GoW1();
		BW6.GetComponent<WheelsSelectionBack>().GoW1();
		FW7.GetComponent<WheelsSelectionFront>().GoW1();
		BW7.GetComponent<WheelsSelectionBack>().GoW1();
		FW8.GetComponent<WheelsSelectionFront>().GoW1();
		BW8.GetComponent<WheelsSelectionBack>().GoW1();		
		FW9.GetComponent<WheelsSelectionFront>().GoW1();
		BW9.GetComponent<WheelsSelectionBack>().GoW1();
		FW10.GetComponent<WheelsSelectionFront>().GoW1();
		BW10.GetComponent<WheelsSelectionBack>().GoW1();		
		// Stored only after all twenty calls succeed. When GoW1 is called from outside Update,
		// this write is what makes Update keep applying wheel 1 on later frames; when Update
		// itself calls it, WW already holds 1 and the write changes nothing.
		Info.GetComponent<InfoReceiver>().WW = 1;
	}
	public void GoW2(){
		FW1.GetComponent<WheelsSelectionFront>().GoW2();
		BW1.GetComponent<WheelsSelectionBack>().GoW2();
		FW2.GetComponent<WheelsSelectionFront>().GoW2();
		BW2.GetComponent<WheelsSelectionBack>().GoW2();
		FW3.GetComponent<WheelsSelectionFront>().GoW2();
		BW3.GetComponent<WheelsSelectionBack>().GoW2();
		FW4.GetComponent<WheelsSelectionFront>().GoW2();
		BW4.GetComponent<WheelsSelectionBack>().GoW2();
		FW5.GetComponent<WheelsSelectionFront>().GoW2();
		BW5.GetComponent<WheelsSelectionBack>().GoW2();
		FW6.GetComponent<WheelsSelectionFront>().GoW2();
		BW6.GetComponent<WheelsSelectionBack>().GoW2();
		FW7.GetComponent<WheelsSelectionFront>().GoW2();
		BW7.GetComponent<WheelsSelectionBack>().GoW2();
		FW8.GetComponent<WheelsSelectionFront>().GoW2();
		BW8.GetComponent<WheelsSelectionBack>().GoW2();		
		FW9.GetComponent<WheelsSelectionFront>().GoW2();
		BW9.GetComponent<WheelsSelectionBack>().GoW2();
		FW10.GetComponent<WheelsSelectionFront>().GoW2();
		BW10.GetComponent<WheelsSelectionBack>().GoW2();
		// Same role as the write in GoW1: records 2 so Update keeps calling GoW2 each frame until
		// something else changes WW.
		Info.GetComponent<InfoReceiver>().WW = 2;
	}
	public void GoW3(){
		FW1.GetComponent<WheelsSelectionFront>().GoW3();
		BW1.GetComponent<WheelsSelectionBack>().GoW3();
		FW2.GetComponent<WheelsSelectionFront>().GoW3();
		BW2.GetComponent<WheelsSelectionBack>().GoW3();
		FW3.GetComponent<WheelsSelectionFront>().GoW3();
		BW3.GetComponent<WheelsSelectionBack>().GoW3();
		FW4.GetComponent<WheelsSelectionFront>().GoW3();
		BW4.GetComponent<WheelsSelectionBack>().GoW3();
		FW5.GetComponent<WheelsSelectionFront>().GoW3();
		BW5.GetComponent<WheelsSelectionBack>().GoW3();
		FW6.GetComponent<WheelsSelectionFront>().GoW3();
		BW6.GetComponent<WheelsSelectionBack>().GoW3();
		FW7.GetComponent<WheelsSelectionFront>().GoW3();
		BW7.GetComponent<WheelsSelectionBack>().GoW3();
		FW8.GetComponent<WheelsSelectionFront>().GoW3();
		BW8.GetComponent<WheelsSelectionBack>().GoW3();		
		FW9.GetComponent<WheelsSelectionFront>().GoW3();
		BW9.GetComponent<WheelsSelectionBack>().GoW3();
		FW10.GetComponent<WheelsSelectionFront>().GoW3();
		BW10.GetComponent<WheelsSelectionBack>().GoW3();
		Info.GetComponent<InfoReceiver>().WW = 3;
	}
	public void GoW4(){
		FW1.GetComponent<WheelsSelectionFront>().GoW4();
		BW1.GetComponent<WheelsSelectionBack>().GoW4();
		FW2.GetComponent<WheelsSelectionFront>().GoW4();
		BW2.GetComponent<WheelsSelectionBack>().GoW4();
		FW3.GetComponent<WheelsSelectionFront>().GoW4();
		BW3.GetComponent<WheelsSelectionBack>().GoW4();
		FW4.GetComponent<WheelsSelectionFront>().GoW4();
		BW4.GetComponent<WheelsSelectionBack>().GoW4();
		FW5.GetComponent<WheelsSelectionFront>().GoW4();
		BW5.GetComponent<WheelsSelectionBack>().GoW4();
		FW6.GetComponent<WheelsSelectionFront>().GoW4();
		BW6.GetComponent<WheelsSelectionBack>().GoW4();
		FW7.GetComponent<WheelsSelectionFront>().GoW4();
		BW7.GetComponent<WheelsSelectionBack>().GoW4();
		FW8.GetComponent<WheelsSelectionFront>().GoW4();
		BW8.GetComponent<WheelsSelectionBack>().GoW4();		
		FW9.GetComponent<WheelsSelectionFront>().GoW4();
		BW9.GetComponent<WheelsSelectionBack>().GoW4();
		FW10.GetComponent<WheelsSelectionFront>().GoW4();
		BW10.GetComponent<WheelsSelectionBack>().GoW4();
		Info.GetComponent<InfoReceiver>().WW = 4;
	}
	/// <summary>
	/// The per-wheel work happens inside the WheelsSelectionFront and WheelsSelectionBack
	/// components; this controller only fans the numbered call out to them and records the number.
	/// </summary>
	public void GoW5(){
		FW1.GetComponent<WheelsSelectionFront>().GoW5();
		BW1.GetComponent<WheelsSelectionBack>().GoW5();
		FW2.GetComponent<WheelsSelectionFront>().GoW5();
		BW2.GetComponent<WheelsSelectionBack>().GoW5();
		FW3.GetComponent<WheelsSelectionFront>().GoW5();
		BW3.GetComponent<WheelsSelectionBack>().GoW5();
		FW4.GetComponent<WheelsSelectionFront>().GoW5();
		BW4.GetComponent<WheelsSelectionBack>().GoW5();
		FW5.GetComponent<WheelsSelectionFront>().GoW5();
		BW5.GetComponent<WheelsSelectionBack>().GoW5();
		FW6.GetComponent<WheelsSelectionFront>().GoW5();
		BW6.GetComponent<WheelsSelectionBack>().GoW5();
		FW7.GetComponent<WheelsSelectionFront>().GoW5();
		BW7.GetComponent<WheelsSelectionBack>().GoW5();
		FW8.GetComponent<WheelsSelectionFront>().GoW5();
		BW8.GetComponent<WheelsSelectionBack>().GoW5();		
		FW9.GetComponent<WheelsSelectionFront>().GoW5();
		BW9.GetComponent<WheelsSelectionBack>().GoW5();
		FW10.GetComponent<WheelsSelectionFront>().GoW5();
		BW10.GetComponent<WheelsSelectionBack>().GoW5();
		Info.GetComponent<InfoReceiver>().WW = 5;
	}
	public void GoW6(){
		FW1.GetComponent<WheelsSelectionFront>().GoW6();
		BW1.GetComponent<WheelsSelectionBack>().GoW6();
		FW2.GetComponent<WheelsSelectionFront>().GoW6();
		BW2.GetComponent<WheelsSelectionBack>().GoW6();
		FW3.GetComponent<WheelsSelectionFront>().GoW6();
		BW3.GetComponent<WheelsSelectionBack>().GoW6();
		FW4.GetComponent<WheelsSelectionFront>().GoW6();
		BW4.GetComponent<WheelsSelectionBack>().GoW6();
		FW5.GetComponent<WheelsSelectionFront>().GoW6();
		BW5.GetComponent<WheelsSelectionBack>().GoW6();
		FW6.GetComponent<WheelsSelectionFront>().GoW6();
		BW6.GetComponent<WheelsSelectionBack>().GoW6();
		FW7.GetComponent<WheelsSelectionFront>().GoW6();
		BW7.GetComponent<WheelsSelectionBack>().GoW6();
		FW8.GetComponent<WheelsSelectionFront>().GoW6();
		BW8.GetComponent<WheelsSelectionBack>().GoW6();		
		FW9.GetComponent<WheelsSelectionFront>().GoW6();
		BW9.GetComponent<WheelsSelectionBack>().GoW6();
		FW10.GetComponent<WheelsSelectionFront>().GoW6();
		BW10.GetComponent<WheelsSelectionBack>().GoW6();
		Info.GetComponent<InfoReceiver>().WW = 6;
	}
	/// <summary>
	/// Because Update calls this every frame while WW is 7, the GoW7 methods on the wheel
	/// components run repeatedly, not just once when the choice is made.
	/// </summary>
	public void GoW7(){
		FW1.GetComponent<WheelsSelectionFront>().GoW7();
		BW1.GetComponent<WheelsSelectionBack>().GoW7();
		FW2.GetComponent<WheelsSelectionFront>().GoW7();
		BW2.GetComponent<WheelsSelectionBack>().GoW7();
		FW3.GetComponent<WheelsSelectionFront>().GoW7();
		BW3.GetComponent<WheelsSelectionBack>().GoW7();
		FW4.GetComponent<WheelsSelectionFront>().GoW7();
		BW4.GetComponent<WheelsSelectionBack>().GoW7();
		FW5.GetComponent<WheelsSelectionFront>().GoW7();
		BW5.GetComponent<WheelsSelectionBack>().GoW7();
		FW6.GetComponent<WheelsSelectionFront>().GoW7();
		BW6.GetComponent<WheelsSelectionBack>().GoW7();
		FW7.GetComponent<WheelsSelectionFront>().GoW7();
		BW7.GetComponent<WheelsSelectionBack>().GoW7();
		FW8.GetComponent<WheelsSelectionFront>().GoW7();
		BW8.GetComponent<WheelsSelectionBack>().GoW7();		
		FW9.GetComponent<WheelsSelectionFront>().GoW7();
		BW9.GetComponent<WheelsSelectionBack>().GoW7();
		FW10.GetComponent<WheelsSelectionFront>().GoW7();
		BW10.GetComponent<WheelsSelectionBack>().GoW7();
		Info.GetComponent<InfoReceiver>().WW = 7;
	}
	public void GoW8(){
		FW1.GetComponent<WheelsSelectionFront>().GoW8();
		BW1.GetComponent<WheelsSelectionBack>().GoW8();
		FW2.GetComponent<WheelsSelectionFront>().GoW8();
		BW2.GetComponent<WheelsSelectionBack>().GoW8();
		FW3.GetComponent<WheelsSelectionFront>().GoW8();
		BW3.GetComponent<WheelsSelectionBack>().GoW8();
		FW4.GetComponent<WheelsSelectionFront>().GoW8();
		BW4.GetComponent<WheelsSelectionBack>().GoW8();
		FW5.GetComponent<WheelsSelectionFront>().GoW8();
		BW5.GetComponent<WheelsSelectionBack>().GoW8();
		FW6.GetComponent<WheelsSelectionFront>().GoW8();
		BW6.GetComponent<WheelsSelectionBack>().GoW8();
		FW7.GetComponent<WheelsSelectionFront>().GoW8();
		BW7.GetComponent<WheelsSelectionBack>().GoW8();
		FW8.GetComponent<WheelsSelectionFront>().GoW8();
		BW8.GetComponent<WheelsSelectionBack>().GoW8();		
		FW9.GetComponent<WheelsSelectionFront>().GoW8();
		BW9.GetComponent<WheelsSelectionBack>().GoW8();
		FW10.GetComponent<WheelsSelectionFront>().GoW8();
		BW10.GetComponent<WheelsSelectionBack>().GoW8();
		// 8 is the highest number Update tests, so the value written here and the checks in Update
		// must stay in step for a choice to be reapplied each frame.
		Info.GetComponent<InfoReceiver>().WW = 8;
	}
}
