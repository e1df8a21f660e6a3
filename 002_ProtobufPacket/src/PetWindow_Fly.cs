/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Table;

public class PetWindow_Fly : MonoBehaviour
{
}
