/*
 * Thirteen named non-character keys, valued 0 for TAB through 12 for ESC in declaration order.
 */
namespace BrowserController.Models
{
    public enum SpecialKey
    {
        TAB,
        ENTER,
        UP,
        DOWN,
        LEFT,
        RIGHT,
        HOME,
        END,
        PGUP,
        PGDN,
        BACKSPACE,
        DELETE,
        ESC
    }
}
