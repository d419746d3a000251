// Stand-in for the Unity engine, not the engine itself: the maths types the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator *(float d, Vector3 a)
        {
            return a * d;
        }

        /// <summary>
        /// Moves current toward target, closing the share of the gap that this frame's time
        /// makes of smoothTime.
        /// </summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            // The velocity passed in is not read and the step is a straight share of the gap,
            // unlike Unity, whose SmoothDamp eases as a damped spring driven by that velocity.
            float share = smoothTime > 0 ? Mathf.Clamp01(Time.deltaTime / smoothTime) : 1;
            Vector3 next = current + (target - current) * share;
            currentVelocity = Time.deltaTime > 0 ? (next - current) * (1 / Time.deltaTime) : Vector3.zero;
            return next;
        }

        public override string ToString()
        {
            return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
        }
    }

    [Serializable]
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity
        {
            get { return new Quaternion { w = 1 }; }
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Clamp01(float value)
        {
            return value < 0 ? 0 : value > 1 ? 1 : value;
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Repeat(float t, float length)
        {
            return t - (float)Math.Floor(t / length) * length;
        }

        public static float PingPong(float t, float length)
        {
            t = Repeat(t, length * 2);
            return length - Math.Abs(t - length);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            // Never reaches max, unlike Unity, whose float Range can return max.
            return min + (float)random.NextDouble() * (max - min);
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = Range(-1f, 1f);
                float angle = Range(0f, 2 * (float)Math.PI);
                float r = (float)Math.Sqrt(1 - z * z);
                return new Vector3(r * (float)Math.Cos(angle), r * Mathf.Sin(angle), z);
            }
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    [Serializable]
    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>
    /// Keys with flat tangents: the value eases from one key to the next. Outside the keys, Loop
    /// and PingPong repeat them and the other modes hold the end key's value.
    /// </summary>
    [Serializable]
    public class AnimationCurve
    {
        private readonly List<Keyframe> mKeys;
        public WrapMode preWrapMode = WrapMode.ClampForever;
        public WrapMode postWrapMode = WrapMode.ClampForever;

        public AnimationCurve(params Keyframe[] keys)
        {
            mKeys = new List<Keyframe>(keys);
            mKeys.Sort((a, b) => a.time.CompareTo(b.time));
        }

        public Keyframe[] keys
        {
            get { return mKeys.ToArray(); }
        }

        public void RemoveKey(int index)
        {
            mKeys.RemoveAt(index);
        }

        public float Evaluate(float time)
        {
            if (mKeys.Count == 0)
            {
                return 0;
            }
            Keyframe first = mKeys[0];
            float length = mKeys[mKeys.Count - 1].time - first.time;
            WrapMode mode = time < first.time ? preWrapMode : postWrapMode;
            if (length > 0 && mode == WrapMode.Loop)
            {
                time = first.time + Mathf.Repeat(time - first.time, length);
            }
            else if (length > 0 && mode == WrapMode.PingPong)
            {
                time = first.time + Mathf.PingPong(time - first.time, length);
            }
            for (int i = 1; i < mKeys.Count; i++)
            {
                Keyframe a = mKeys[i - 1];
                Keyframe b = mKeys[i];
                if (time < b.time)
                {
                    float s = Mathf.Clamp01((time - a.time) / (b.time - a.time));
                    return a.value + (b.value - a.value) * s * s * (3 - 2 * s);
                }
            }
            return mKeys[mKeys.Count - 1].value;
        }
    }
}
