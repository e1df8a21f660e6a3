/*
 * Declares a callback that takes one SkeletonRenderer and returns nothing.
 */
using UnityEngine;

public delegate void UpdateBonesDelegate (SkeletonRenderer skeletonRenderer);
