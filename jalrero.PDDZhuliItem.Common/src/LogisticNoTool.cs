using System;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    public class LogisticNoTool
    {
        /// <summary>
        /// 获取新单号
        /// </summary>
        /// <param name="currentDeliveryNo">已经存在的单号</param>
        public static bool GetLogistNums(string newDlyWay, string currentDeliveryNo, string addNum, out string newDeliveryNo, bool isDefault)
        {
            newDeliveryNo = string.Empty;
            // Returns false only when a rule throws, after logging the message. A null newDlyWay
            // also ends here, because ToLower throws.
            try
            {
                // This branch is tested first, so any name containing "邮政" takes it even if it
                // also names another carrier. "ems" matches in any case.
                if (newDlyWay.ToLower().Contains("ems") || newDlyWay.Contains("邮政"))
                {
                    // The exact name "邮政国内小包", or any non-default call, uses the generic increment
                    // with addNum.
                    if (newDlyWay == "邮政国内小包" || !isDefault)
                    {
                        newDeliveryNo = TextHelper.StrNoAdd(currentDeliveryNo, 1, addNum);
                    }
                    else
                    {
                        newDeliveryNo = DlyNoHelper.EMSAdd(currentDeliveryNo, 1);
                    }
                }
                else if (newDlyWay.Contains("宅急送") && isDefault != false)
                {
                    newDeliveryNo = DlyNoHelper.ZJSAdd(currentDeliveryNo, 1);
                }
                else if (newDlyWay.Contains("顺丰") && isDefault != false)
                {
                    newDeliveryNo = DlyNoHelper.GetSFWorkNo(currentDeliveryNo, 1);
                }
                else
                {
                    newDeliveryNo = TextHelper.StrNoAdd(currentDeliveryNo, 1, addNum);
                }
                return true;
            }
            catch (Exception e)
            {
                Log.WriteLog(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 物流单号格式验证
        /// </summary>
        /// <param name="shipCompanyId">物流公司id</param>
        /// <param name="isDefault">是否按Sys_shipcompany.RegMailNo规则验证</param>
        public static bool CheckLogisticsNo(int shipCompanyId, string logisticNo, bool isDefault)
        {
            bool logisticNOValid = true;
            string logisticNoFormat = string.Empty;
            Sys_shipCompany shipCompany = ToolServer.BaseData.GetShipCompanyById(shipCompanyId);
            if (shipCompany != null) logisticNoFormat = shipCompany.RegMailNo;
            // Line breaks are stripped from the stored pattern before matching.
            if (!string.IsNullOrEmpty(logisticNoFormat))
            {
                logisticNOValid = Validator.ValidateCustom(logisticNo, logisticNoFormat.Replace("\n", ""));
            }
            else
            {
                // With no pattern, a number counts as valid when a next number can be computed
                // from it, and that result is discarded. An unknown company id returns true.
                Sys_shipCompany shipCompany1 = ToolServer.BaseData.GetShipCompanyById(shipCompanyId);
                string NewOfDelNo = string.Empty;
                if (shipCompany1 != null)
                {
                    return GetLogistNums(shipCompany1.Name, logisticNo, "1", out NewOfDelNo, isDefault);
                }
            }
            return logisticNOValid;
        }

        public static bool CheckLogisticsNo(int shipCompanyId, string logisticNo)
        {
            // With isDefault false, every branch of GetLogistNums ends in TextHelper.StrNoAdd.
            return CheckLogisticsNo(shipCompanyId, logisticNo, false);
        }
    }
}
