/*
 * Holds one door-open record for display, pairing raw device fields with read-only text views
 * built from them. Numeric codes for gender, open status and record type are turned into labels
 * through ComboBoxDicUtil dictionaries, and the Sex setter maps a label back to its code.
 * SzSmallImage loads a picture from the stored path on demand through FileUtil. FTemperature is
 * exposed as text and parsed back to a float when set, so callers write it as a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using DoorManageToolsClient.Util;

namespace DoorManageToolsClient.Entity
{
    public class OpenRecordInfo
    {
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
        private int u32TableID;         /** 人员表ID */
        private bool bAccessFace;       /** 是否开门成功*/
        private int s32OpenStatus;      /** 开门状态*/
        private int s32RecordType;      /** 记录类型*/
        private string szSmallImagePath;/** 小图地址*/
        private string stDate;          /** 日期*/
        private string stTime;          /** 时间*/
        private int u32Milliseconds;    /** 毫秒*/
        private float fRecognitionScore;/** 识别分数（[0～100]，越大越识别精准）。开门成功表示和底库相似度，开门失败表示识别算法分数*/
        private float fTemperature;     /** 人体温度*/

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
        /// Stored on its own and not derived from SzImageBuf; nothing keeps the two in step.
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
        /// The setter keeps the caller's array itself, not a copy, so later changes to that array
        /// show through here.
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
        public string Sex
        {
            get
            {
                // Looks the stored gender code up in SexDic directly, with no fallback to the
                // number as the status and type views have.
                return ComboBoxDicUtil.SexDic()[this.s32Gender];
            }
            set
            {
                // A label not found among SexDic's values is ignored and leaves the current gender
                // code unchanged.
                if (ComboBoxDicUtil.SexDic().ContainsValue(value))
                {
                    string s = value;
                    // ContainsValue has just passed, so First always finds a matching entry; with
                    // duplicate labels the first one in enumeration order wins.
                    KeyValuePair<int, string> dicItem = ComboBoxDicUtil.SexDic().Where(q => q.Value.Equals(s)).First();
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
        public bool BAccessFace
        {
            get
            {
                return this.bAccessFace;
            }
            set
            {
                this.bAccessFace = value;
            }
        }
        public int S32OpenStatus
        {
            get
            {
                return this.s32OpenStatus;
            }
            set
            {
                this.s32OpenStatus = value;
            }
        }
        public int S32RecordType
        {
            get
            {
                return this.s32RecordType;
            }
            set
            {
                this.s32RecordType = value;
            }
        }




        public string S32OpenStatusStr
        {
            get
            {

                // A known code returns its label; an unknown one falls back to its number, so
                // status 7 with no entry reads as "7".
                if (ComboBoxDicUtil.OpenStatusDic().ContainsKey(s32OpenStatus))
                {
                    return ComboBoxDicUtil.OpenStatusDic()[s32OpenStatus];
                }
                else
                {
                    return s32OpenStatus.ToString();
                }
            }
        }

        public string S32RecordTypeStr
        {
            get
            {
                // Same lookup-then-fallback rule as S32OpenStatusStr, using RecordTypeDic.
                if (ComboBoxDicUtil.RecordTypeDic().ContainsKey(s32RecordType))
                {
                    return ComboBoxDicUtil.RecordTypeDic()[s32RecordType];
                }
                else
                {
                    return s32RecordType.ToString();
                }
            }
        }

        public string SzSmallImagePath
        {
            get
            {
                return szSmallImagePath;
            }

            set
            {
                szSmallImagePath = value;
            }
        }

        /// <summary>
        /// There is no setter and no caching; each read of this property calls the loader again
        /// with the current path.
        /// </summary>
        public BitmapImage SzSmallImage
        {
            get
            {
                // A null or empty path yields null, so a binding shows no image instead of calling
                // the loader.
                if (string.IsNullOrEmpty(szSmallImagePath))
                {
                    return null;
                }
                return FileUtil.LoadHttpUrlImg(szSmallImagePath);
            }

         
        }

        public string StDate
        {
            get
            {
                return stDate;
            }

            set
            {
                stDate = value;
            }
        }

        public string StTime
        {
            get
            {
                return stTime;
            }

            set
            {
                stTime = value;
            }
        }

        /// <summary>
        /// Joins date and time with one space; null parts format as empty, so with both unset the
        /// result is " ".
        /// </summary>
        public string StDateTime
        {
            get
            {
                return string.Format("{0} {1}",stDate,stTime);
            }
        }
        public int U32Milliseconds
        {
            get
            {
                return u32Milliseconds;
            }

            set
            {
                u32Milliseconds = value;
            }
        }

        public float FRecognitionScore
        {
            get
            {
                return fRecognitionScore;
            }

            set
            {
                fRecognitionScore = value;
            }
        }

        /// <summary>
        /// Exposed as text so two special readings can show as words while every other value shows
        /// as its number.
        /// </summary>
        public string FTemperature
        {
            get
            {
                // The checks compare the float's text form, so only exact whole values match;
                // 20299.5 would fall through and be shown as "20299.5".
                string fTx = fTemperature.ToString();
                if (fTx.Equals("20299"))
                {
                    return "OK";
                }
                else if (fTx.Equals("5132107"))
                {
                    return "NOK";
                }
                return fTx;
            }

            set
            {
                // float.Parse throws on null or non-numeric text, so callers must pass a number,
                // not the "OK" or "NOK" labels the getter returns.
                fTemperature = float.Parse(value);
            }
        }
    }
}
