// Stand-in for the Spine runtime for Unity: the component that draws a Spine skeleton. The scripts
// only pass it to bone-update callbacks (UpdateBonesDelegate); nothing is drawn here.
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
}
