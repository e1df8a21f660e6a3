// Stand-in for the FingerGestures touch-gesture kit: recognizes pinches on its object and sends
// "OnPinch" with a PinchGesture to the object's scripts. There is no touch screen here: the host
// reports a pinch with Pinch(phase, delta).
using UnityEngine;

public class PinchRecognizer : MonoBehaviour
{
	public void Pinch(ContinuousGesturePhase phase, float delta)
	{
		gameObject.SendMessage("OnPinch", new PinchGesture(phase, delta), SendMessageOptions.DontRequireReceiver);
	}
}
