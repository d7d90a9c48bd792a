using UnityEngine.Events;

public class EventIntArgument : UnityEvent<int> { }

public class EventTransformArgument : UnityEvent<UnityEngine.GameObject> { }
