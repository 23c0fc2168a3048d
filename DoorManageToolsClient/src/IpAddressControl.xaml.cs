using System.Linq;
using System.Windows.Controls;

namespace DoorManageToolsClient
{
    /// <summary>
    /// IP地址输入控件, its DataContext an IpAddressViewModel
    /// </summary>
    public partial class IpAddressControl : UserControl
    {
        public IpAddressControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The address as "a.b.c.d", or "" when a part is empty or not a number from 0 to 255.
        /// </summary>
        public string GetIPText()
        {
            string[] parts = { txtPart1.Text.Trim(), txtPart2.Text.Trim(), txtPart3.Text.Trim(), txtPart4.Text.Trim() };
            if (parts.Any(p => !byte.TryParse(p, out _)))
            {
                return "";
            }
            return string.Join(".", parts.Select(p => byte.Parse(p)));
        }
    }
}
