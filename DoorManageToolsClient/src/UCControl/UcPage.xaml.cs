using DoorManageToolsClient.Util;
using System.Windows.Controls;

namespace DoorManageToolsClient.UCControl
{
    /// <summary>
    /// 分页控件, its DataContext a UcPageViewModel
    /// </summary>
    public partial class UcPage : UserControl
    {
        public UcPage()
        {
            InitializeComponent();
            UcPageViewModel viewModel = new UcPageViewModel();
            this.DataContext = viewModel;
            ComboBoxDicUtil.BindingComboBox(cmbPageSize, ComboBoxDicUtil.PageSizes(), viewModel.PageSize);
            // A new page size reloads through the owner's delegate, once the owner has set it.
            cmbPageSize.SelectionChanged += (sender, e) =>
            {
                if (viewModel.PaginationDelegate != null)
                {
                    viewModel.CbSelectionChanged.Execute(cmbPageSize);
                }
            };
        }
    }
}
