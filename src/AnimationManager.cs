/*
 * An empty component: attaching it adds nothing to an object's behaviour.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour {
}
