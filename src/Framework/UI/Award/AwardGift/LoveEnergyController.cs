using UnityEngine;

namespace Assets.Script.Application.Controller
{
    /// <summary>
    /// 愛心能量: 上限 600 (LoveEnergySettlementUI 以 600 換算百分比)
    /// </summary>
    public class LoveEnergyController : MonoBehaviour
    {
        public const int MaxEnergy = 600;
    }
}
