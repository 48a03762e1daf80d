namespace Views.User
{
    class UserInfoView : Renrafen.ToolBox.Common.ViewEntityBase
    {
        private string remark;
        private string note;

        public string UserName { get; set; }
        public string Title { get; set; }

        public string GetRemark()
        {
            return remark;
        }

        public void SetRemark(string value)
        {
            remark = value;
        }

        public string GetNote()
        {
            return note;
        }

        public void SetNote(string value)
        {
            note = value;
        }

        public string CrtDate { get; set; }
    }
}
