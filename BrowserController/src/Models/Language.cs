/*
 * A two-member language choice, EN or CN, valued 0 and 1.
 */
namespace BrowserController.Models
{
    public enum Language
    {
        EN,
        CN
    }
}
