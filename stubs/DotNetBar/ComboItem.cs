// Stand-in for the vendor's combo box entry: own code written from this repository's callers.
using System.Drawing;

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }

        public override string ToString() => Text;
    }
}
