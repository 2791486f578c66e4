/*
 * Declares a component whose only member is an empty Main, so it adds no state or behaviour.
 */
using UnityEngine;

[System.Serializable]
public class EmptyBehaviourA : MonoBehaviour
{
	public override void Main() {}
}
