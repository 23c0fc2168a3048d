using DoorManageToolsClient.Util;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient.Control
{
    /// <summary>
    /// UcDeviceProperty.xaml 的交互逻辑
    /// </summary>
    public partial class UcDeviceProperty : UserControl
    {
    }
}
