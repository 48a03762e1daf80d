namespace Views.Notice
{
    class NoticeView : Renrafen.ToolBox.Common.ViewEntityBase
    {
        private string name;
        private bool enabled;
        private int sortOrder;
        private string subtitle;

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        public bool GetEnabled()
        {
            return enabled;
        }

        public void SetEnabled(bool value)
        {
            enabled = value;
        }

        public int GetSortOrder()
        {
            return sortOrder;
        }

        public void SetSortOrder(int value)
        {
            sortOrder = value;
        }

        public string GetSubtitle()
        {
            return subtitle;
        }

        public void SetSubtitle(string value)
        {
            subtitle = value;
        }

        public string Title { get; set; }
    }
}
