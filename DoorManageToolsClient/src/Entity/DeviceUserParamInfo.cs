using System.Collections.Generic;

namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 设备用户操作 (basic_usermanage); CommandSub names the operation (HttpReqCommand.Basic_UserManage_*)
    /// </summary>
    public class DeviceUserParamInfoReq : HttpBaseInfoReq
    {
        public string CommandSub { get; set; }
    }

    /// <summary>
    /// 添加 / 修改 / 删除设备用户
    /// </summary>
    public class SetDeviceUserParamInfoReq : DeviceUserParamInfoReq
    {
        public DeviceUserInfoBase UserInfo { get; set; }
    }

    /// <summary>
    /// 设备用户列表的返回实体
    /// </summary>
    public class GetDeviceUserParamInfoRes : HttpBaseInfoRes
    {
        public List<DeviceUserInfoBase> UserInfoList { get; set; }
    }

    /// <summary>
    /// 设备用户; flags are 0 / 1
    /// </summary>
    public class DeviceUserInfoBase
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        /// <summary> 权限级别 </summary>
        public int UserType { get; set; }
        public int CurUsed { get; set; }
        public int Enable { get; set; }
        public int LivePermission { get; set; }
        public int SetPermission { get; set; }
        public int PlayPermission { get; set; }
        public int PtzCtrlPermission { get; set; }
        public int BackupPermission { get; set; }
    }

    public class OperateType
    {
        /// <summary> 用户操作, the names are the values sent as CommandSub </summary>
        public enum UserManage_Sub
        {
            useradd,
            usermodify,
        }
    }
}
