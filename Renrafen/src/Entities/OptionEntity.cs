namespace Entities
{
    internal class OptionEntity : Renrafen.ToolBox.Common.ViewEntityBase
    {
        private bool isActive;
        private int priority;
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }
        public int Priority
        {
            get
            {
                return this.priority;
            }
            set
            {
                this.priority = value;
            }
        }
    }
}
