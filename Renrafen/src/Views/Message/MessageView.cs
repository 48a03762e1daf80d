using Renrafen.ToolBox.DbEntity;

namespace Views.Message
{
    class MessageView : Renrafen.ToolBox.Common.ViewEntityBase
    {
        private string label;

        public Sys_msg Msg { get; set; }

        public string GetLabel()
        {
            return label;
        }

        public void SetLabel(string value)
        {
            label = value;
        }
    }
}
