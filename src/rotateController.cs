using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class rotateController : MonoBehaviour {

	public GameObject car;
	float baseAngle = 0;


	// When mouse is down compute baseAngle
	void OnMouseDown () 
	{
		Vector3 carPosition = Camera.main.WorldToScreenPoint(car.transform.position);
		Vector3 v3 = Input.mousePosition - carPosition;
		// Stores the gap between the mouse angle and the car's current turn about up, so dragging
		// keeps that offset instead of snapping.
		baseAngle = Mathf.Atan2(v3.y, v3.x) * Mathf.Rad2Deg;
		baseAngle -= Mathf.Atan2(-car.transform.right.z, car.transform.right.x) * Mathf.Rad2Deg;
	}
    
	//rotate gameObject as mouse pointer moves around.
	void OnMouseDrag () 
	{
		Vector3 carPosition = Camera.main.WorldToScreenPoint(car.transform.position);
		Vector3 v3 = Input.mousePosition - carPosition;
		float ang = Mathf.Atan2(v3.y, v3.x) * Mathf.Rad2Deg - baseAngle;
		// The screen-space angle becomes a turn about the world up axis.
		car.transform.rotation = Quaternion.AngleAxis(ang, Vector3.up);
    }
}
