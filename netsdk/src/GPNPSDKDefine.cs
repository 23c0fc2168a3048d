/*
 * Declares a size constant and byte-packed sequential structs for rectangle, date and time values.
 * Pack = 1 removes padding, so each struct's byte size is the sum of its fields, in declared order
 * and type.
 */
using System;
using System.Runtime.InteropServices;

namespace netsdk
{
	public class GPNPSDKDefine
	{
		public const int ALVEREN_64 = 64;

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct ST_ALVEREN_RECT
		{
			public float fX;
			public float fY;
			public float fW;
			public float fH;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct ST_ALVEREN_SDK_DATE
		{
			public int s32Year;
			public UInt32 u32Month;
			public UInt32 u32Day;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct ST_ALVEREN_SDK_TIME
		{
			public UInt32 u32Hour;
			public UInt32 u32Minute;
			public UInt32 u32Second;
		}

		/// <summary>
		/// Embeds two 12-byte structs before the milliseconds field, giving 12 + 12 + 4 = 28 bytes
		/// in total.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct ST_SDK_CFG_DATE_TIME
		{
			public ST_ALVEREN_SDK_DATE stDate;
			public ST_ALVEREN_SDK_TIME stTime;
			public UInt32 u32Milliseconds;
		}
	}
}
