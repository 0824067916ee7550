// Stand-in for the AntdUI library, which no package registry here serves: the controls
// MultiLanguage4AntdUI translates, as plain Windows Forms controls showing their Text.
namespace AntdUI
{
    public class Button : System.Windows.Forms.Button
    {
    }

    public class Label : System.Windows.Forms.Label
    {
    }

    public class Panel : System.Windows.Forms.Panel
    {
    }

    public class Input : System.Windows.Forms.TextBox
    {
    }

    public class Dropdown : System.Windows.Forms.Button
    {
    }

    public class Badge : System.Windows.Forms.Label
    {
    }

    public class Segmented : System.Windows.Forms.Label
    {
    }

    public class SelectMultiple : System.Windows.Forms.ComboBox
    {
    }
}
