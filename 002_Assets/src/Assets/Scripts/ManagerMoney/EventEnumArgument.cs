using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Event enum argument. expand to handle int float object ...
/// https://unity3d.com/ru/learn/tutorials/topics/scripting/events-creating-and-using
/// https://docs.unity3d.com/ScriptReference/Events.UnityEvent_1.html
/// https://docs.unity3d.com/ScriptReference/Events.UnityEvent_2.html
/// </summary>
public class EventEnumArgument : UnityEvent< En_SourceMoneyFlow > { }
