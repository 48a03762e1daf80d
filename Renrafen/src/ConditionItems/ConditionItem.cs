namespace ConditionItems
{
    internal class ConditionItem
    {
        private string field;
        private string value;
        private Renrafen.ToolBox.ViewEntity.ConditionTypeEnum conditionType;
        public string Field
        {
            get
            {
                return this.field;
            }
            set
            {
                this.field = value;
            }
        }
        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
        public Renrafen.ToolBox.ViewEntity.ConditionTypeEnum ConditionType
        {
            get
            {
                return this.conditionType;
            }
            set
            {
                this.conditionType = value;
            }
        }
    }
}
