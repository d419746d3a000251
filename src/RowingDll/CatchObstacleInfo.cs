/*
 * Serializable local position, rotation and scale for a model, with rotation kept as a Vector3.
 */
using System;
using UnityEngine;

namespace RowingDll
{
    [Serializable]
    public class CatchObstacleInfo
    {
        // 模型的本地坐标
        public Vector3 localPosition;

        // 模型的本地旋转
        public Vector3 localRotation;

        // 模型的本地缩放
        public Vector3 localScale;
    }
}
