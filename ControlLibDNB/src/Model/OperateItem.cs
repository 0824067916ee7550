using System;
using System.Drawing;

namespace ControlLibDNB.Model
{
    /// <summary>
    /// A batch operation offered by the paging bars' batch button.
    /// </summary>
    public class OperateItem
    {
        public string Name { get; set; }
        public Image Image { get; set; }
        public Action Action { get; set; }
        public bool Disabled { get; set; }
    }
}
