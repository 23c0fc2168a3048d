using DoorManageToolsClient.Entity;

namespace DoorManageToolsClient.Forms
{
    /// <summary>
    /// 节假日配置: a twelve-month calendar of the device's holidays
    /// </summary>
    public partial class FormAddHoliday : WindowBase
    {
        public FormAddHoliday(UcPeriodInfoViewModel ucView, PeriodInfo periodInfo, DeviceInfo device)
        {
            InitializeComponent();
            SetWindowProperty(this);
            AddHolidayViewModel viewModel = new AddHolidayViewModel(ucView)
            {
                WindowSelf = this,
                PeriodInfo = periodInfo,
                DevInfo = device
            };
            this.DataContext = viewModel;
            this.Loaded += (sender, e) => viewModel.RefreshConfig();
        }
    }
}
