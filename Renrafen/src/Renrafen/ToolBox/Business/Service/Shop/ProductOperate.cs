namespace Renrafen.ToolBox.Business.Service.Shop;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;

public class ProductOperate : BaseDataOperate
{

    public override string MainTableName
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return Product.TableName;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string GetKeyFromData(EntityCustom uploadEntity, int shopId)
    {
        return string.Empty;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void CheckUploadEntity(EntityCustom uploadEntity)
    {
        // The null test comes before Name is read, so a null entity raises this exception instead
        // of a NullReferenceException. Name is lower-cased before the comparison, so it can only
        // match if Product.TableName is itself lower case.
        if (uploadEntity == null || uploadEntity.Name.ToLower() != Product.TableName) throw new Exception("传入的对象不是1688的商品表产品信息");
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override IList<EntityCustom> GetUploadRelEntity(EntityCustom uploadEntity, int optId, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
    {
        // Validation still runs even though no relations are returned, so a wrong entity throws
        // instead of yielding an empty list.
        CheckUploadEntity(uploadEntity);
        // The result is a new empty list, never null, so callers can iterate it directly.
        IList<EntityCustom> rels = new List<EntityCustom>();
        return rels;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, UploadStep step)
    {
        string failRs = step.TmpData.GetStringNull(DataTypeKey.FailRs);
        string key = step.TmpData.GetStringNull(DataTypeKey.MainprimaryKey);
        // The step's TmpData is passed on as gatherData. The key returned below is the same value
        // handed on here.
        SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType, failRs, key, step.TmpData);
        return key;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override EntityCustom GetEntity(int shopId, string key)
    {
        return null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override EntityCustom SaveGatherData(EntityCustom gatherData, int shopId, string key, OperateContent keyContent)
    {
        return null;
    }
}
