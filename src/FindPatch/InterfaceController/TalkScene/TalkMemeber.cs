public enum TalkingState
    {
        /// <summary>
        /// 讀取中... 只發生在第一次
        /// </summary>
        Read,

        /// <summary>
        /// 暫停中
        /// </summary>
        Pause,

        /// <summary>
        /// 等待中
        /// </summary>
        Wait,

        /// <summary>
        /// 停止中
        /// </summary>
        Stop,

        /// <summary>
        /// 跳過中
        /// </summary>
        Skip
    }
