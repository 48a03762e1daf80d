using System;
using System.IO;
using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品视频上传（pdd.goods.video.upload），视频文件以base64提交
    /// </summary>
    public class pddGoodsVideoUploadRequest : PDDRequest<pddGoodsVideoUploadResponse>
    {
        /// <summary>
        /// 本地视频文件
        /// </summary>
        public string VideoPath { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.video.upload";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("file", Convert.ToBase64String(File.ReadAllBytes(VideoPath)));
        }
    }
}
