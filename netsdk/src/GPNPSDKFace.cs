/*
 * Declares packed interop structs for face detection and recognition settings and for
 * face-database add, delete and query operations, all scoped inside GPNPSDKFace. As with the event
 * structs, each uses sequential Pack = 1 layout and embeds fixed-size arrays inline. Most arrays
 * sit next to a count field, but the array always occupies its full declared slot count in the
 * layout.
 */
using System.Runtime.InteropServices;

namespace netsdk
{
    public class GPNPSDKFace
    {
        /// <summary>
        /// Two floats make an 8-byte point.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_DETECTION_POINT
        {
            public float fX;
            public float fY;
        };

        /// <summary>
        /// Takes 4 + 10 × 8 = 84 bytes; all ten point slots are present however small u32PointNum
        /// is.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_DETECTION_POLYGON
        {
            public uint u32PointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            ST_CFG_DETECTION_POINT[] szSnapshotResolutionoption;
        }

        /// <summary>
        /// Nests the detection block, up to 8 schedules and the link block inline, so its size is
        /// the sum of those three layouts plus the count field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_FACEDETECTION_PARAM
        {
            ST_CFG_DETECTION_FACEDETECTION stDetectionFaceDetection;
            public uint u32DetectionTimeScheduleNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            ST_CFG_DETECTION_TIMESCHEDULE[] stDetectionTimeschedule;
            ST_CFG_DETECTION_LINKPARAM stDetectionLinkParam;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_DETECTION_FACEDETECTION
        {
            /// <summary>
            /// These bools marshal as 4-byte BOOLs by default, so each flag here takes 4 bytes.
            /// </summary>
            public bool bFaceDetectEnable;
            public bool bIntelligentInfo;
            public bool bFaceEnhance;
            public bool bFaceExposeEnable;
            public uint u32FaceExposeBrigth;
            public uint u32FaceExposeDuration;
            public uint u32Sensitivity;
            public uint u32QualityFilterSensitivity;
            public uint u32SnapQuality;
            public uint u32ScencImgNum;
            public uint u32ObjectImgNum;
            public uint u32AlarmInterval;
            public uint u32SnapStrategy;
            public bool bNeedScencImg;
            public bool bNeedObjectImg;
            public uint u32DetectRegionNum;
            /// <summary>
            /// Four 84-byte polygons add 336 bytes inline, whatever u32DetectRegionNum holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            ST_CFG_DETECTION_POLYGON[] stDetectionPolygon;
            public uint u32MinFaceWidth;
            public uint u32MinFaceHeight;
            public uint u32MaxFaceWidth;
            public uint u32MaxFaceHeight;
            public bool bMinFilterEnable;
            public bool bMaxFilterEnable;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_DETECTION_TIMESEGMENT
        {
            /// <summary>
            /// Both times are embedded inline, with sizes defined in GPNPSDKDefine.
            /// </summary>
            GPNPSDKDefine.ST_ALVEREN_SDK_TIME stTimeStart;
            GPNPSDKDefine.ST_ALVEREN_SDK_TIME stTimeEnd;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_DETECTION_TIMESCHEDULE
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] szScheduleType;
            public uint u32TimeSegmentNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            ST_CFG_DETECTION_TIMESEGMENT[] stTimeSegment;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_DETECTION_LINKPARAM
        {
            /// <summary>
            /// Eight 4-byte bools, a 4-byte count and ten 4-byte ints make this record 76 bytes.
            /// </summary>
            public bool bEnableSnap;
            public bool bEnableRec;
            public bool bPrePosition;
            public bool bCruiseTrack;
            public bool bStartScan;
            public bool bLinkEmail;
            public bool bEnableFtp;
            public bool bUploadServer;
            public uint u32AlarmOutNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public int[] u32IOId;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_FACERECOGNITION_PARAM
        {
            /// <summary>
            /// The record totals 56 bytes: two 4-byte bools, two uints and ten ints.
            /// </summary>
            public bool bEnable;
            public uint u32RecoMode;
            public bool bEnableRec;
            public uint u32AlarmOutNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public int[] u32IOId;
        }

        //人脸库相关接口
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_FACE_DB_ADD
        {
            /// <summary>
            /// Takes 148 bytes: a 4-byte ID, two 64-byte name buffers and four ints.
            /// </summary>
            public uint u32TableID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szGroupName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szGroupTableName;
            public int s32Threshold;
            public int s32UpperLimit;
            public int s32Deployment;
            public int s32WhiteBlack;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_FACE_DB_DEL
        {
            public uint u32TableID;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_FACE_DB_QUERY
        {
            /// <summary>
            /// With 100 inline entries of 148 bytes, the query record is 4 + 14,800 = 14,804 bytes.
            /// </summary>
            public int u32FaceDBListNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            ST_OPT_FACE_DB_ADD[] stFaceDBList;
        }
    }
}
