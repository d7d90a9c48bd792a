/*
 * A UnityEvent type whose listeners receive a GameObject argument.
 */
using UnityEngine.Events;


public class EventTransformArgument : UnityEvent<UnityEngine.GameObject> { }
