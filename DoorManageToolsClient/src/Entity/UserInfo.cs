/*
 * Holds one device user account, with enable and current-login flags, name, password, priority
 * level and five separate permission flags. S32PriorityStr turns the numeric priority into a label
 * through ComboBoxDicUtil.PriorityDic. Every other property passes its field through unchanged.
 */
namespace DoorManageToolsClient.Entity
{
    public class UserInfo
    {
        
        private bool bEnable;/** 该用户条目是否有效 */
        private bool bCurUsed;/** 用于标识当前登录用户，同step动态库保存的登录信息 */
        private string szUserName;/** 用户名 该字段不能为空 */
        /// <summary>
        /// Kept as given; no hashing or encoding happens in this class.
        /// </summary>
        private string szPassword;/** 把用户密码加密处理，暂时没有用到*/
        /// <summary>
        /// The permission flags below are set independently, so changing this value does not grant
        /// or revoke any of them.
        /// </summary>
        private int s32Priority;/** 管理员权限（3）,一般权限（2）,游客权限（1）*/
        private bool bLivePermission;/** 是否有访问前端视频码流的权限 */
        private bool bSetPermission;/** 是否有参数配置权限 */
        private bool bPlayPermission;/** 是否有视频回放的权限 */
        private bool bPtzCtrlPermission;/** 是否有控制PTZ云台转动的权限 */
        private bool bBackupPermission;/** 是否有导出数据库的权限 */

        public bool BEnable
        {
            get
            {
                return this.bEnable;
            }
            set
            {
                this.bEnable = value;
            }
        }
        public bool BCurUsed
        {
            get
            {
                return this.bCurUsed;
            }
            set
            {
                this.bCurUsed = value;
            }
        }
        public string SzUserName
        {
            get
            {
                return this.szUserName;
            }
            set
            {
                this.szUserName = value;
            }
        }
        public string SzPassword
        {
            get
            {
                return this.szPassword;
            }
            set
            {
                this.szPassword = value;
            }
        }
        public int S32Priority
        {
            get
            {
                return this.s32Priority;
            }
            set
            {
                this.s32Priority = value;
            }
        }

        public string S32PriorityStr
        {
            get
            {
                // Indexes PriorityDic directly, so s32Priority must be one of its keys; a new user
                // left at the default 0 needs a 0 entry to display.
                return Util.ComboBoxDicUtil.PriorityDic()[s32Priority];
            }
        }
        public bool BLivePermission
        {
            get
            {
                return this.bLivePermission;
            }
            set
            {
                this.bLivePermission = value;
            }
        }
        public bool BSetPermission
        {
            get
            {
                return this.bSetPermission;
            }
            set
            {
                this.bSetPermission = value;
            }
        }
        public bool BPlayPermission
        {
            get
            {
                return this.bPlayPermission;
            }
            set
            {
                this.bPlayPermission = value;
            }
        }
        public bool BPtzCtrlPermission
        {
            get
            {
                return this.bPtzCtrlPermission;
            }
            set
            {
                this.bPtzCtrlPermission = value;
            }
        }
        public bool BBackupPermission
        {
            get
            {
                return this.bBackupPermission;
            }
            set
            {
                this.bBackupPermission = value;
            }
        }


    }
}
