// Stand-in for the FingerGestures touch-gesture kit: one report of a two-finger pinch, with the
// change of the finger gap since the last report (Delta; positive when the fingers spread).
public class PinchGesture
{
	public ContinuousGesturePhase Phase;
	public float Delta;

	public PinchGesture(ContinuousGesturePhase phase, float delta)
	{
		Phase = phase;
		Delta = delta;
	}
}
