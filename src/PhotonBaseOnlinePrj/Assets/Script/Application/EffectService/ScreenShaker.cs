using System;
using UnityEngine;

namespace Effect
{
    /// <summary>
    /// 讓所在物件隨機抖動 Seconds 秒, 結束後回到原位並移除自己
    /// </summary>
    public class ScreenShaker : MonoBehaviour
    {
        public float Seconds;
        public float Strength = 10f;
        public Action OnFinished;

        private Vector3 origin;
        private float elapsed;

        void Start()
        {
            origin = transform.localPosition;
        }

        void Update()
        {
            elapsed += Time.deltaTime;
            if (elapsed < Seconds)
            {
                transform.localPosition = origin + new Vector3(UnityEngine.Random.Range(-Strength, Strength), UnityEngine.Random.Range(-Strength, Strength), 0f);
                return;
            }
            transform.localPosition = origin;
            Destroy(this);
            if (OnFinished != null)
                OnFinished();
        }
    }
}
