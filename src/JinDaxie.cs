using System;
using System.Globalization;

namespace JALBELIO
{
    //金额大写：元以上的数字用 Daxie 的 ConvertData，角、分用 Daxie 的 ConvertChinese
    public class JinDaxie
    {
        /// <summary>
        /// 18000.5 → 壹萬捌仟元伍角；0 → 零元整；空的或不是数字 → ""（没有金额）。
        /// </summary>
        public static string ConvertSum(string str)
        {
            double jine;
            if (!double.TryParse(str.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out jine))
            {
                return "";
            }
            string[] rTemp = Math.Abs(jine).ToString("0.00", CultureInfo.InvariantCulture).Split('.');
            string sReturn = Daxie.ConvertData(rTemp[0]) + "元";
            if (rTemp[1] == "00")
            {
                sReturn = sReturn + "整";
            }
            else
            {
                if (rTemp[1].Substring(0, 1) == "0")
                {
                    sReturn = sReturn + "零";
                }
                else
                {
                    sReturn = sReturn + Daxie.ConvertChinese(rTemp[1].Substring(0, 1)) + "角";
                }
                if (rTemp[1].Substring(1, 1) != "0")
                {
                    sReturn = sReturn + Daxie.ConvertChinese(rTemp[1].Substring(1, 1)) + "分";
                }
            }
            if (jine < 0)
            {
                sReturn = "负" + sReturn;
            }
            return sReturn;
        }
    }
}
