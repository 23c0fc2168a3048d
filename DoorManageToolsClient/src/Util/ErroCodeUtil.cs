/*
 * Turns a numeric device SDK error code into message text. It looks the code up in a static
 * dictionary keyed by EN_ALVEREN_ERROR_TYPE, whose values come from ResourceUtil.GetResourceKey
 * called with each enum member's name. Negative codes, and codes that match no enum member, come
 * back as their decimal string.
 */
using System;
using System.Collections.Generic;

using static netsdk.GPNPSDKConfigAndOperate;

namespace DoorManageToolsClient.Util
{
    /// <summary>
    /// Maps device SDK error codes to message text, caching one entry per EN_ALVEREN_ERROR_TYPE
    /// member.
    /// </summary>
    class ErroCodeUtil
    {
        private static Dictionary<EN_ALVEREN_ERROR_TYPE, string> erroCodeDic;
        /// <summary>
        /// 根据错误码 获取错误信息
        /// </summary>
        /// <param name="erro"></param>
        /// <returns></returns>
        public static string GetErroInfoByCode(long erro)
        {
            // Negative codes skip the lookup, so -3 returns "-3".
            if(erro<0)
            {
                return erro.ToString();

            }

            EN_ALVEREN_ERROR_TYPE erroKey =(EN_ALVEREN_ERROR_TYPE)erro;
            Type eDataType = typeof(EN_ALVEREN_ERROR_TYPE);

            // The first call creates the dictionary and adds every enum member. Later calls
            // overwrite each entry, so every call re-reads all texts from ResourceUtil.
            if (erroCodeDic == null)
            {
                erroCodeDic = new Dictionary<EN_ALVEREN_ERROR_TYPE, string>();
                Array ValuesArray = Enum.GetValues(eDataType);
                foreach (uint valueItem in ValuesArray)
                {
                    string name = Enum.GetName(eDataType, valueItem);
                    erroCodeDic.Add((EN_ALVEREN_ERROR_TYPE)valueItem, ResourceUtil.GetResourceKey(name));
                }
            }
            else
            {
                Array ValuesArray = Enum.GetValues(eDataType);
                foreach (uint valueItem in ValuesArray)
                {
                    string name = Enum.GetName(eDataType, valueItem);
                    erroCodeDic[(EN_ALVEREN_ERROR_TYPE)valueItem] = ResourceUtil.GetResourceKey(name);
                }
            }

         

            // A value such as 99999 still casts at the enum conversion, but if no member has that
            // value it misses here and comes back as "99999".
            if(erroCodeDic.ContainsKey(erroKey))
            {
                return erroCodeDic[erroKey];
            }
            else
            {
                return erro.ToString();
            }

        }
    }
}
