using System;

using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using System.Drawing;

namespace Renrafen.ToolBox.ViewEntity
{
    public class ShopViewEntity : ViewEntityBase
    {
        /// <summary>与界面控件关联的属性名</summary>
        public const string StrUserName = "Acount";
        public const string StrAuthCode = "AuthCode";
        public const string StrShopName = "ShopName";

        public bool HasExpiryInfo { get; set; } //是否有到期时间

        public bool IsMall { get; set; } //是否天猫店

        public int ShopId { get; set; }
        public long UserId { get; set; }
        public string Remark { get; set; }
        public string ShopName { get; set; }
        public string AuthCode { get; set; }
        public string Acount { get; set; }
        public string AppKey { get; set; }
        public string AppSecret { get; set; }
        public string AwsSecret { get; set; }
        public int SysId { get; set; }
        public Image SysImg { get; set; }
        public string SysName { get; set; }
        public string SsUserName { get; set; }
        public string SsSequence { get; set; }
        public string SsPwd { get; set; }
        public string StateInfo { get; set; }
        public int ErrCode { get; set; }
        public string OrderVer { get; set; }
        public int OrderVerNum { get; set; } 
        public int OrderState { get; set; }
        public DateTime OrderDeadLine { get; set; }
        public DateTime R2_expires_in { get; set; }
        public DateTime W2_expires_in { get; set; }
        public string codeToken { get; set; }
        public string code { get; set; }
        public string MobileCode { get; set; }
        public string Mobile { get; set; }
    }
}
