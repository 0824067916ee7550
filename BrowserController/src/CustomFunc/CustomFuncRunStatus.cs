namespace BrowserController.CustomFunc
{
    /// <summary>
    /// 自定义函数的运行状态
    /// </summary>
    public enum CustomFuncRunStatus
    {
        /// <summary>
        /// 未运行
        /// </summary>
        NotRun,
        /// <summary>
        /// 正在运行
        /// </summary>
        Running,
        /// <summary>
        /// 停止中
        /// </summary>
        Stoppping
    }

}
