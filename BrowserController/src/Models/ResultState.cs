/*
 * Integer status codes matching the HTTP values: 200 success, 500 failure, 408 timeout.
 */
namespace BrowserController.Models
{
    public static class ResultState
    {
        public const int Success = 200;
        public const int Fail = 500;
        public const int Timeout = 408;
    }
}
