namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 页面加载超时的异常
    /// </summary>
    public class NavigateOverTimeException:BaseEngineException
    {
         public NavigateOverTimeException(BaseStep step)
            : base(
            step.DataOpeType.OpeType,
            GetExceptionInfo(step),
            BaseEngineException.GetFrienlyMsg(step))
        { 
        
        }

         public NavigateOverTimeException(OpeTypeEnum opeType, string exMsg, string defaultFriendlyMsg)
             : base(opeType, exMsg,defaultFriendlyMsg)
         { 
         
         }

         private static string GetExceptionInfo(BaseStep step)
         {
             // Every operation type other than Upload is labelled as download.
             string upordown = "下载";
             if (step.DataOpeType.OpeType == OpeTypeEnum.Upload)
             {
                 upordown = "上传";
             }

             return "导航到步骤：" + GetStepIds(step, null) + "超时。该步骤位于" +
                 SysInfoGetter.GetSysName(step.SysId) + "平台的" +
                 ContentTypeGetter.GetContentNameByEnum(step.DataType) + upordown + "流程“" + step.DataOpeType.Name + "”中";
         }

         /// <summary>
         /// Walks up the Parent chain, putting each ancestor's ID in front, so the path reads from
         /// the root down to the step; for example, step 7 under 3 under 1 gives "1-&gt;3-&gt;7".
         /// It stops at a step with no Parent.
         /// </summary>
         private static string GetStepIds(BaseStep step, string ids)
         {
             if (ids == null)
             {
                 ids = step.ID.ToString();
             }
             else
             {
                 ids = step.ID.ToString() + "->" + ids;
             }

             if (step.Parent != null)
             {
                 return GetStepIds(step.Parent, ids);
             }

             return ids;
         }
    }
}
