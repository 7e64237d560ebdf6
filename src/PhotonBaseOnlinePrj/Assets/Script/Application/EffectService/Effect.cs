using System;
using UnityEngine;

namespace Effect
{
    /// <summary>
    /// 畫面特效
    /// </summary>
    public static class Effect
    {
        /// <summary>
        /// 震動畫面: 讓目標物件抖動數秒, 結束後回到原位
        /// </summary>
        public static void ScreenShake(GameObject target, float seconds, Action onFinished)
        {
            target.AddComponent<ScreenShaker>().Shake(seconds, onFinished);
        }
    }
}
