/*
 * Declares a serializable Unity event whose listeners receive a Color argument.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

[Serializable]
public class ColorChangedEvent:UnityEvent<Color>
{
}
