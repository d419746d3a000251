// Stand-in for the Howin.Protocol studio framework, not the framework itself: its Inspector
// attributes hold their arguments, HowinLog logs through Debug, and HowinSpline holds its points.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Howin.Protocol
{
    [AttributeUsage(AttributeTargets.Field)]
    public class HowinInspectorHideAttribute : Attribute
    {
    }

    /// <summary>
    /// A button drawn under the field; pressing it calls the named method, as the editor does.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HowinInspectorButtonAttribute : Attribute
    {
        public readonly string label;
        public readonly string method;

        public HowinInspectorButtonAttribute(string label, string method)
        {
            this.label = label;
            this.method = method;
        }

        public void Press(object target)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, null);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HowinInspectorTagAttribute : Attribute
    {
        public readonly string tag;

        public HowinInspectorTagAttribute(string tag)
        {
            this.tag = tag;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HowinInspectorLabelAttribute : Attribute
    {
        public readonly string label;

        public HowinInspectorLabelAttribute(string label)
        {
            this.label = label;
        }
    }

    public static class HowinLog
    {
        public static void Error(object message)
        {
            Debug.LogError(message);
        }
    }

    /// <summary>
    /// A path through the points in transList.
    /// </summary>
    public class HowinSpline : MonoBehaviour
    {
        public List<Transform> transList = new List<Transform>();
    }
}
