using UnityEngine;

/// <summary>
/// Create-room panel inside the live-show lobby. The lobby shows it from its create button (after
/// its own checks) and hides it each time the lobby opens.
/// </summary>
public class LiveShowCreateRoomLogic : MonoBehaviour
{
}
