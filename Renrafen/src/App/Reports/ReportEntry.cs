namespace App.Reports
{
    /// <summary>
    /// 皮肤信息：名称（Author）、标题、背景图文件（Summary）、预览图文件（Tag）
    /// </summary>
    internal class ReportEntry
    {
        private string author;
        private string summary;
        private string title;
        private string tag;

        public string GetAuthor() { return author; }

        public void SetAuthor(string value) { author = value; }

        public string GetSummary() { return summary; }

        public void SetSummary(string value) { summary = value; }

        public string GetTitle() { return title; }

        public void SetTitle(string value) { title = value; }

        public string GetTag() { return tag; }

        public void SetTag(string value) { tag = value; }
    }
}
