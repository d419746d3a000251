/*
 * Abstract base for obstacle behaviours, with Self holding the obstacle's Transform; every virtual
 * hook here is empty, and the base Init does not assign Self.
 */
using UnityEngine;

namespace RowingDll
{
    public abstract class ObstacleAttribute
    {
        //障碍物自身
        public Transform Self;

        //Debug绘制
        public virtual void DrawGizmos()
        {

        }

        //初始化
        public virtual void Init(Transform tr)
        {
        
        }

        //每帧更新
        public virtual void Logic()
        {

        }

        public virtual void OnBecameVisible()
        {

        }
    }
}
