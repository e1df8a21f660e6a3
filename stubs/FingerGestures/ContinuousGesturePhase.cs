// Stand-in for the FingerGestures touch-gesture kit: the phase a continuous gesture (pinch, drag)
// is in when its recognizer reports it.
public enum ContinuousGesturePhase
{
	None = 0,
	Started,
	Updated,
	Ended,
}
