using UnityEngine;

// A back wheel picks its style the same way as a front one.
public class WheelsSelectionBack : WheelsSelectionFront {
}
