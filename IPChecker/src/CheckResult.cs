/*
 * Holds one check's outcome: a success flag, result text and message.
 */
namespace IPChecker
{
    /// <summary>
    /// 类功能：ip检测类
    /// </summary>
    class CheckResult
    {
        public bool Success { get; set; }
        public string Result { get; set; }
        public string Message { get; set; }
    }
}
