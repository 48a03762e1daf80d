namespace TELBEVEL.Response
{
    // 调用方只读取原始返回（Body）和错误信息（errorResponse）的接口

    public class pddGoodsTemplatePropertyValueSearchResponse : PDDResponse { }

    public class pddMallInfoBondedWarehouseGetResponse : PDDResponse { }

    public class pddGoodsOuterCatMappingGetResponse : PDDResponse { }

    public class pddGoodsCatTemplateGetResponse : PDDResponse { }

    public class pddGoodsMaterialDeleteResponse : PDDResponse { }

    public class pddGoodsMaterialQueryResponse : PDDResponse { }

    public class pddGoodsQuantityUpdateResponse : PDDResponse { }

    public class pddGoodsLogisticsSerTemplateCreateResponse : PDDResponse { }
}
