using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace DoorManageToolsClient.Forms
{
    /// <summary>
    /// 删除通行记录: all of them, or those of one name
    /// </summary>
    public partial class FormDeleteRecord : WindowBase
    {
        private readonly DeviceInfo deviceInfo;
        private readonly UcOpenRecordViewModel openRecordViewModel;

        public FormDeleteRecord(DeviceInfo device, UcOpenRecordViewModel viewModel)
        {
            InitializeComponent();
            SetWindowProperty(this);
            deviceInfo = device;
            openRecordViewModel = viewModel;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            GPNPSDKFaceAccess._ST_OPT_FACE_REC_DELETE stDelete = new GPNPSDKFaceAccess._ST_OPT_FACE_REC_DELETE();
            stDelete.szName = new byte[64];
            stDelete.enDelType = GPNPSDKFaceAccess.EN_OPT_FACE_REC_DELETE_TYPE.EN_FACE_REC_DELETE_TYPE_ALL;
            if (rbName.IsChecked == true)
            {
                byte[] name = EncodingUtil.ANSItoUTF8(txtName.Text.Trim());
                if (name == null || name.Length >= stDelete.szName.Length)
                {
                    CommonUtil.ShowBox("FormDeleteRecordTip_1");
                    return;
                }
                Array.Copy(name, stDelete.szName, name.Length);
                stDelete.enDelType = GPNPSDKFaceAccess.EN_OPT_FACE_REC_DELETE_TYPE.EN_FACE_REC_DELETE_TYPE_CONDITION;
            }

            int size = Marshal.SizeOf(typeof(GPNPSDKFaceAccess._ST_OPT_FACE_REC_DELETE));
            IntPtr pBuf = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(stDelete, pBuf, false);
            long ret = SDKUtil.ALVEREN_SDK_Operate(LoginUtil.GetLoginId(deviceInfo.Id),
                (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_RECORD_DELETE, 0, pBuf, size);
            Marshal.FreeHGlobal(pBuf);

            if (ret == 0)
            {
                CommonUtil.ShowBox("FormDeleteRecordTip_2");
                Close();
                openRecordViewModel.SearchHandle();
            }
            else
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("FormDeleteRecordTip_3") + ErroCodeUtil.GetErroInfoByCode(ret));
            }
        }
    }
}
