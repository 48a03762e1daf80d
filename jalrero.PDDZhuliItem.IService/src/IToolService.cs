namespace jalrero.PDDZhuliItem.IService
{
    public interface IToolService
    {
        void StartUpdateBaseData();
        void AddTemplateIdString();
        void AddEdition();
        void AddDeliveryType();
        void CreateSpProps();
        void AddBadFruitClaim();
    }
}
