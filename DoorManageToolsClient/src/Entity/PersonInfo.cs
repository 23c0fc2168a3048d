/*
 * Holds one person's face-library entry, with identity fields, face image data, card and
 * time-period IDs, plus an import error code and file name. Sex converts between the numeric
 * gender code and its label through ComboBoxDicUtil.SexDic, and ErrorInfo turns the stored error
 * code into a message through ErroCodeUtil. Raw fields pass through their properties unchanged, so
 * callers must fill related fields, such as the image buffer and its size, together.
 */
using System.Linq;
using DoorManageToolsClient.Util;

namespace DoorManageToolsClient.Entity
{
    public class PersonInfo
    {
        /// <summary>
        /// Stored separately from u32TableID as a uint; setting either one does not update the
        /// other.
        /// </summary>
        private uint u32Index;          /** 人员索引，作用和u32TableID一致 */
        private int u32TableID;         /** 人员表ID */
        private string szFaceID;        /** 人脸ID */
        private string szName;          /** 人员名称 */
        private string szID;            /** 人员ID */
        private int s32Gender;          /** 性别:0:男; 1:女; 2:未知 */
        private string szBirthday;      /** 10个字符，如：1970/01/01 */
        private string szNationality;   /** 民族 */
        private string szProvince;      /** 省 */
        private string szCity;          /** 市 */
        private string szIdNo;          /** 身份证号 */
        private int u32ImageSize;       /** 人脸图片对应的数据长度 */
        private byte[] szImageBuf;      /** 人脸图片数据 */
        private string szGroupID;       /** 人脸组ID */
        private string szCardID;        /** 卡ID */
        /// <summary>
        /// Starts at 0, unlike PeriodInfo.U32TimeSecID, which starts at -1.
        /// </summary>
        private int u32TimeSecID;       /** 人员时段ID */

        /// <summary>
        /// Only set through ErrorInfo, which parses text into it.
        /// </summary>
        private long errorCode;


        /// <summary>
        /// 错误文件
        /// </summary>
        private string jpgName;
        /// <summary>
        /// 时段名称
        /// </summary>
        private string periodName;

        public int U32TableID
        {
            get
            {
                return this.u32TableID;
            }
            set
            {
                this.u32TableID = value;
            }
        }
        public string SzFaceID
        {
            get
            {
                return this.szFaceID;
            }
            set
            {
                this.szFaceID = value;
            }
        }
        public string SzName
        {
            get
            {
                return this.szName;
            }
            set
            {
                this.szName = value;
            }
        }
        public string SzID
        {
            get
            {
                return this.szID;
            }
            set
            {
                this.szID = value;
            }
        }
        public int S32Gender
        {
            get
            {
                return this.s32Gender;
            }
            set
            {
                this.s32Gender = value;
            }
        }
        public string SzBirthday
        {
            get
            {
                return this.szBirthday;
            }
            set
            {
                this.szBirthday = value;
            }
        }
        public string SzNationality
        {
            get
            {
                return this.szNationality;
            }
            set
            {
                this.szNationality = value;
            }
        }
        public string SzProvince
        {
            get
            {
                return this.szProvince;
            }
            set
            {
                this.szProvince = value;
            }
        }
        public string SzCity
        {
            get
            {
                return this.szCity;
            }
            set
            {
                this.szCity = value;
            }
        }
        public string SzIdNo
        {
            get
            {
                return this.szIdNo;
            }
            set
            {
                this.szIdNo = value;
            }
        }
        /// <summary>
        /// Not derived from SzImageBuf; callers set it alongside the buffer.
        /// </summary>
        public int U32ImageSize
        {
            get
            {
                return this.u32ImageSize;
            }
            set
            {
                this.u32ImageSize = value;
            }
        }
        /// <summary>
        /// The setter keeps the caller's array itself, so later changes to it show through.
        /// </summary>
        public byte[] SzImageBuf
        {
            get
            {
                return this.szImageBuf;
            }
            set
            {
                this.szImageBuf = value;
            }
        }
        public string SzGroupID
        {
            get
            {
                return this.szGroupID;
            }
            set
            {
                this.szGroupID = value;
            }
        }
        public string SzCardID
        {
            get
            {
                return this.szCardID;
            }
            set
            {
                this.szCardID = value;
            }
        }
        public int U32TimeSecID
        {
            get
            {
                return this.u32TimeSecID;
            }
            set
            {
                this.u32TimeSecID = value;
            }
        }

        public string Sex
        {
            get
            {
                // Looks the gender code up in SexDic with no fallback, so s32Gender must be one of
                // its keys.
                return ComboBoxDicUtil.SexDic()[this.s32Gender];
            }
            set
            {
                // A label not among SexDic's values is ignored and the gender code stays as it
                // was.
                if (ComboBoxDicUtil.SexDic().ContainsValue(value))
                {
                    string s = value;
                    // ContainsValue has passed, so First always finds an entry; with duplicate
                    // labels the first in enumeration order wins.
                    var dicItem = ComboBoxDicUtil.SexDic().Where(q => q.Value.Equals(s)).First();
                    if (dicItem.Equals(null))
                    {
                        s32Gender = 2;
                    }
                    else
                    {
                        s32Gender = dicItem.Key;
                    }
                }
            }
        }

        /// <summary>
        /// Reading and writing carry different things: set takes a numeric code as text, get
        /// returns the message ErroCodeUtil gives for that code.
        /// </summary>
        public string ErrorInfo
        {
            get
            {
                return ErroCodeUtil.GetErroInfoByCode(errorCode);
            }

            set
            {
                // long.Parse throws on null or non-numeric text, so "-3" stores -3 while a message
                // string fails.
                errorCode = long.Parse(value);
            }
        }

        public uint U32Index
        {
            get
            {
                return u32Index;
            }

            set
            {
                u32Index = value;
            }
        }

        public string JpgName
        {
            get
            {
                return jpgName;
            }

            set
            {
                jpgName = value;
            }
        }

        public string PeriodName
        {
            get
            {
                return periodName;
            }

            set
            {
                periodName = value;
            }
        }
    }
}
