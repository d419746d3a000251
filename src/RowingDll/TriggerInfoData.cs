/*
 * Serializable data for trigger-driven obstacles: clip playback settings, a target's local
 * transform with box trigger bounds, and a trigger's result. The result carries a replacement
 * prefab, bounce transforms, four mechanism slots, pickup triggers and motion numbers. The types
 * hold no logic, and TriggerResultData starts with its own default ObstacleAnimClip.
 */
using System;
using UnityEngine;

namespace RowingDll
{
    [Serializable]
    public class ObstacleAnimClip
    {
        public string name;
        public float speed = 1;
        /// <summary>
        /// With speed 1 and WrapMode.Default, a new clip plays at normal rate and takes its wrap
        /// setting from the clip itself.
        /// </summary>
        public WrapMode wrapMode = WrapMode.Default;
    }
    
    [Serializable]
    public class TriggerTargetInfo
    {
        // 模型的本地坐标
        public Vector3 localPosition;

        // 模型的本地旋转
        public Quaternion localRotation;

        // 模型的本地缩放
        public Vector3 localScale;

        // BOX触发器的中心点，实质上也是模型的相对坐标
        public Vector3 center;

        // BOX触发器的大小
        public Vector3 size;
    }

    [Serializable]
    public class TriggerResultData
    {
        // 替换的目标预制体
        public GameObject newPrefab;

        // 顶起成功后，竞赛中的障碍物机械臂控制部件
        public Transform bounceTarget;

        // 反弹出去的起始位置
        public Transform bounceStart;

        // 机械动作
        public Transform openMechanism1;
        /// <summary>
        /// mechanismCount is stored apart from these slots, and nothing here ties it to how many
        /// are assigned.
        /// </summary>
        public Transform openMechanism2;
        public Transform openMechanism3;
        public Transform openMechanism4;
        
        // 机械数量
        public int mechanismCount = 0;
        
        //开启生效后是否能踏入
        public bool isCanShift = false;
        
        // 开启后生成浮标Trigger
        public GameObject[] pickupTrigger;

        // 触发后的动作（顶起、碾压）
        public ObstacleAnimClip triggerAnimClip = new ObstacleAnimClip();

        // 顶起参数
        public float upSpeed = 15;
        public float flySpeed = 15;
        public float gravity = 15;
        public float accTime = 0.7f;
    }
}
