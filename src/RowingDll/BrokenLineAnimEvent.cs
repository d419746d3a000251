/*
 * Holds serializable settings for one animation tied to a BrokenLineType moment: clip name, speed,
 * looping, auto-move speed and an expand flag.
 */
using System;
using WELLAVIO.Mgr;

namespace RowingDll
{
    [Serializable]
    public class BrokenLineAnimEvent
    {
        //播放动画的时机
        public BrokenLineType type;

        //动画名称
        public string animName;

        //动画速度
        public float animSpeed;

        //动画是否循环播放
        public bool loop;

        // 模型自动移动
        public float moveSpeed;
        
        //模型是否要展开操作
        public bool isExpend;
    }
}
