/*
 * Opens the dialog for creating or editing a time period, backed by an AddPeriodViewModel that
 * receives the parent period list view model, this window and the period. Both type combo boxes
 * are bound with 0, and the date range defaults to the current year. For an existing period, its
 * ID, name, types and its date and time entries are copied into the controls and into the view
 * model's lists.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Util;
using System;

namespace DoorManageToolsClient.Forms
{
    public partial class FormAddPeriod : WindowBase
    {
        #region Members
        private UcPeriodInfoViewModel ucPeriodInfoView;
        #endregion

        #region Constructor
        public FormAddPeriod(UcPeriodInfoViewModel ucPeriodInfoView, PeriodInfo periodInfo)
        {
            InitializeComponent();
            SetWindowProperty(this);
            this.ucPeriodInfoView = ucPeriodInfoView;
            AddPeriodViewModel viewModel = new AddPeriodViewModel(ucPeriodInfoView) { WindowSelf = this, PeriodInfo = periodInfo };
            this.DataContext = viewModel;

            ComboBoxDicUtil.BindingComboBox(cbPeriodType, ComboBoxDicUtil.PeriodTypeDic(), 0);
            ComboBoxDicUtil.BindingComboBox(cbRecordType, ComboBoxDicUtil.PeriodRecordTypeDic(), 0);
            // For a current year Y the pickers get the texts Y-01-01 and Y-12-31, covering the
            // whole year.
            dpStartDate.Text = DateTime.Now.Year + "-" + "01-01";
            dpEndDate.Text = DateTime.Now.Year + "-" + "12-31";
            if (periodInfo != null)
            {
                txtPeriodID.Text = periodInfo.U32TimeSecID.ToString();
                txtPeriodName.Text = periodInfo.SzName;
                cbPeriodType.SelectedValue = periodInfo.PeriodType;
                cbRecordType.SelectedValue = periodInfo.RecordType;
                // A null or empty list adds nothing; entries are appended in order to whatever the
                // view model's list already holds.
                if (periodInfo.PeriodDateInfos != null
                    && periodInfo.PeriodDateInfos.Count > 0)
                {
                    for (int i = 0; i < periodInfo.PeriodDateInfos.Count; i++)
                    {
                        viewModel.PeriodDateInfoList.Add(periodInfo.PeriodDateInfos[i]);
                    }
                }

                if (periodInfo.PeriodTimeInfos != null
                    && periodInfo.PeriodTimeInfos.Count > 0)
                {
                    for (int i = 0; i < periodInfo.PeriodTimeInfos.Count; i++)
                    {
                        viewModel.PeriodTimeInfoList.Add(periodInfo.PeriodTimeInfos[i]);
                    }
                }
            }
            
        }
        #endregion

        #region Event
        #endregion

        #region Method

        #endregion

    }
}
