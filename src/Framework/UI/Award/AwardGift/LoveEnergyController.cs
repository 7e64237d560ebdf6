/*
 * Keeps love energy capped at MaxEnergy and notifies the caller after each add.
 */
using UnityEngine;
using System;

namespace Assets.Script.Application.Controller
{
    /// <summary>
    /// 愛心能量: 上限 600 (LoveEnergySettlementUI 以 600 換算百分比)
    /// </summary>
    public class LoveEnergyController : MonoBehaviour
    {
        public const int MaxEnergy = 600;

        public int Energy;

        // 加入能量(至多上限), 完成時通知
        public void AddEnergy(int value, Action onComplete)
        {
            // Capped at 600: 550 plus 100 gives 600. A negative value lowers Energy with no floor.
            // The callback runs immediately.
            Energy = Mathf.Min(MaxEnergy, Energy + value);
            if (onComplete != null)
                onComplete();
        }
    }
}
