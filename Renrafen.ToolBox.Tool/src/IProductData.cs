using System.Collections.Generic;
using System.Data;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// Lookups and cross-system conversions for product sorts, properties, property values and
    /// sizes. The "New" variants of SelectPrdSort and ConvertSortToOtherSys also take shopId, so
    /// their results can differ per shop. The sortId parameter is an int almost everywhere, but the
    /// GetPropertyIdBy* methods take it as a string. Callers must therefore format it themselves.
    /// The conversion methods return lists because one source sort, property or value may map to
    /// several targets. ConvertPropertyValueToOtherProperty and TryConvertSortToOtherSys also hand
    /// back a fallback through an out parameter, a default value entity or a default sort Id.
    /// Callers should check the out value as well as the list. The DataTable methods return untyped
    /// tables, so the column names are an unwritten contract between this interface's
    /// implementations and their callers. GetSortDtBySysId takes its field list as one string, not
    /// as a collection.
    /// </summary>
    public interface IProductData
    {
        /// <summary>
        /// 获取尺码分组类型信息
        /// </summary>
        /// <param name="typeCode">类型代码</param>
        /// <param name="sysId">系统Id</param>
        Sys_sizeGroupType GetSizeGroupTypeByTypeCode(string typeCode, int sysId);

        /// <summary>
        /// 获取尺码分组信息列表
        /// </summary>
        /// <param name="typeCode">尺码分组类型</param>
        /// <param name="sysId">系统唯一Id</param>
        IList<Sys_sizeGroup> GetSizeGroupListByTypeCode(string typeCode, int sysId);

        /// <summary>
        /// 按尺码分组ID获取尺码分组信息
        /// </summary>
        /// <param name="typeCode">尺码类型</param>
        /// <param name="groupOnlineID">尺码分组编号</param>
        /// <param name="sysId">系统编号</param>
        Sys_sizeGroup GetSizeGroupByGroupOnlineID(string typeCode,string groupOnlineID, int sysId);

        /// <summary>
        /// 按尺码值，获取尺码明细信息
        /// </summary>
        /// <param name="sizeValue">尺码值</param>
        /// <param name="typeCode">尺码分组类型</param>
        /// <param name="sysId">系统唯一Id</param>
        Sys_sizeDetail GetSizeDetailBySizeValue(string sizeValue, string typeCode, int sysId);

        /// <summary>
        /// 获取尺码明细信息列表
        /// </summary>
        /// <param name="typeCode">尺码分组类型</param>
        /// <param name="groupOnlineID">尺码分组编号</param>
        /// <param name="sysId">系统唯一Id</param>
        IList<Sys_sizeDetail> GetSizeDetailListByGroupOnlineID(string typeCode, string groupOnlineID, int sysId);

        /// <summary>
        /// 获取尺码信息表
        /// </summary>
        /// <param name="typeCode">尺码分组类型</param>
        /// <param name="sysId">系统Id</param>
        DataTable GetSizeDetailTableByTypeCode(string typeCode, int sysId);

        /// <summary>
        /// 获取商品当前选款中心Sort值(新)
        /// </summary>
        /// <param name="sysId">系统类型标志</param>
        /// <returns>商品当前选款中心Sort值</returns>
        int SelectPrdSortNew(int sysId,int shopId);

        /// <summary>
        /// 获取商品当前选款中心Sort值(老)
        /// </summary>
        /// <param name="sysId">系统类型标志</param>
        /// <returns>商品当前选款中心Sort值</returns>
        int SelectPrdSort(int sysId);

        /// <summary>
        /// 获取分类属性信息下载路径
        /// </summary>
        /// <param name="sortId">分类Id</param>
        /// <param name="propertyType">分类属性类型(基本属性、销售属性、关键属性、非关键属性)</param>
        /// <returns>分类属性信息下载路径</returns>
        string GetSortPropertyUrl(int sortId, PropertyTypeEnum propertyType);

        /// <summary>
        /// 保存自定义属性名称列表
        /// </summary>
        /// <param name="dicUserPropertyNameRel">自定义属性关联表</param>
        void SaveUserPropertyNameRel(Dictionary<string, IList<string>> dicUserPropertyNameRel);

        /// <summary>
        /// 按行业分类Id，获取行业分类对象
        /// </summary>
        /// <param name="sortId">分类标识</param>
        /// <returns>行业分类对象</returns>
        Sys_sysSort GetSortById(int sortId);

        /// <summary>
        /// 按行业分类Keys，获取行业分类对象
        /// </summary>
        /// <param name="sysId">系统类型</param>
        /// <param name="sortKeys">分类Keys</param>
        /// <returns>行业分类对象</returns>
        Sys_sysSort GetSortBySysIdAndKeys(int sysId, string sortKeys);

        /// <summary>
        /// 按父级分类标识，获取行业分类列表
        /// </summary>
        /// <param name="parentSortId">父级分类标识</param>
        /// <returns>行业分类列表</returns>
        IList<Sys_sysSort> GetSortsByParentId(int sysId, int parentSortId);

        /// <summary>
        /// 商品分类转换，将某个系统的商品分类转换到其他系统的商品分类
        /// </summary>
        /// <param name="curSortId">某个系统的当前商品分类Id</param>
        /// <param name="otherSysId">其他系统Id</param>
        /// <returns>其他系统的商品分类列表</returns>
        IList<Sys_sysSort> ConvertSortToOtherSys(int curSortId, int otherSysId, string curItemName);
        /// <summary>
        /// 商品分类转换，将某个系统的商品分类转换到其他系统的商品分类(新)
        /// </summary>
        /// <param name="curSortId">某个系统的当前商品分类Id</param>
        /// <param name="otherSysId">其他系统Id</param>
        /// <returns>其他系统的商品分类列表</returns>
        IList<Sys_sysSort> ConvertSortToOtherSysNew(int curSortId, int otherSysId, string curItemName,int shopId );

        /// <summary>
        /// 按行业分类Id，获取行业属性列表
        /// </summary>
        /// <param name="sortId">行业分类Id</param>
        /// <returns>行业属性列表</returns>
        IList<Sys_sysProperty> GetPropertyBySortId(int sortId);

        /// <summary>
        /// 按行业分类Id,读取销售属性的属性Id
        /// </summary>
        /// <param name="sortId">行业分类Id</param>
        /// <returns>属性Id</returns>
        int GetPropertyIdByProValue(string sortId, string value);

        /// <summary>
        /// 按行业分类Id,读取属性的属性Id
        /// </summary>
        /// <param name="sortId">行业分类Id</param>
        /// <returns>属性Id</returns>
        int GetPropertyIdByProKeys(string sortId, string value, string keys);
        /// <summary>
        /// Like GetPropertyIdByProKeys, but also takes parentPropertValue. Child properties depend
        /// on a parent property's value (see GetChildProperty), so the same keys can resolve
        /// differently under different parent values.
        /// </summary>
        int GetPropertyIdByParentProValue(string sortId, string value, string keys, string parentPropertValue);

        /// <summary>
        /// 按商品系统Id，获取分类表头列表
        /// </summary>
        /// <param name="sysId">商品系统Id</param>
        /// <param name="fieldNames">行业属性字段列表</param>
        /// <returns>分类表头列表</returns>
        DataTable GetSortDtBySysId(int sysId, string fieldNames);

        /// <summary>
        /// 按分类Id获取属性转换表
        /// </summary>
        /// <param name="sortId">分类Id</param>
        /// <returns>属性转换表</returns>
        DataTable GetPropertyDtBySortId(int sortId);

        /// <summary>
        /// 按分类Id获取属性值转换表
        /// </summary>
        /// <param name="sortId">分类Id</param>
        /// <returns>属性值转换表</returns>
        DataTable GetPropertyValueDtBySortId(int sortId);

        /// <summary>
        /// 按分类Id获取属性转换表(属性名显示'*'号的是父属性,Id字段为属性Id)
        /// </summary>
        /// <param name="sortId">分类Id</param>
        /// <returns>属性转换表</returns>
        DataTable GetPropertyDtWithHasChildProperty(int sortId);

        /// <summary>
        /// 按行业分类Id，获取行业销售属性列表
        /// </summary>
        /// <param name="sortId">行业分类Id</param>
        /// <returns>行业属性列表</returns>
        IList<Sys_sysProperty> GetSellPropertyBySortId(int sortId);

        /// <summary>
        /// 按行业分类Id，获取行业基本属性列表(不含导出顶级属性影响导出)
        /// </summary>
        /// <param name="sortId">行业分类Id</param>
        /// <returns>行业属性列表</returns>
        IList<Sys_sysProperty> GetBasicPropertyBySortId(int sortId);

        /// <summary>
        /// 按行业分类Id，获取仅为一级的基本属性列表(供导出模板用)
        /// </summary>
        /// <param name="sortId">行业分类Id</param>
        /// <returns>行业属性列表</returns>
        IList<Sys_sysProperty> GetBasicPropertyBySortIdOnlyTopLevel(int sortId);

        /// <summary>
        /// 按父级分类属性和属性值，获取子分类属性
        /// </summary>
        /// <param name="parentPropertyId">父级分类属性Id</param>
        /// <param name="parentPropertyValue">父级分类属性值</param>
        /// <returns>子分类属性列表</returns>
        IList<Sys_sysProperty> GetChildProperty(int parentPropertyId, string parentPropertyValue);

        /// <summary>
        /// 商品属性转换，将某个系统的商品属性转换到其他系统的商品属性来，属性值可能由多个组成
        /// </summary>
        /// <param name="curPropertyId">某个系统的当前商品属性Id</param>
        /// <param name="proValueList">某个系统的当前商品属性值列表</param>
        /// <param name="otherSortId">其他系统的商品分类Id</param>
        /// <returns>其他系统的商品属性列表</returns>
        IList<Sys_sysProperty> ConvertPropertyToOtherSort(int curPropertyId, IList<string> proValueList, int otherSortId, int otherProParentId, string otherProParentValue);
        /// <summary>
        /// Same target arguments as ConvertPropertyToOtherSort, but the source property is given by
        /// name rather than by Id. otherProParentId and otherProParentValue limit the match to
        /// properties under one parent value in the target sort.
        /// </summary>
        IList<Sys_sysProperty> ConvertPropertyToOtherSortByProName(string curPropertyName, IList<string> proValueList, int otherSortId, int otherProParentId, string otherProParentValue);
        /// <summary>
        /// 按商品属性Id，获取商品属性对象
        /// </summary>
        /// <param name="propertyId">商品属性Id</param>
        /// <returns>商品属性对象</returns>
        Sys_sysProperty GetPropertyById(int propertyId);

        /// <summary>
        /// 按商品属性Id，获取属性值列表
        /// </summary>
        /// <param name="propertyId">商品属性Id</param>
        /// <returns>属性值列表</returns>
        IList<Sys_sysPropertyValue> GetPropertyValuesByPropertyId(int propertyId);

        /// <summary>
        /// 按属性值Id，获取属性值对象
        /// </summary>
        /// <param name="propertyValueId">属性值Id</param>
        /// <returns>属性值对象</returns>
        Sys_sysPropertyValue GetPropertyValueById(int propertyValueId);

        /// <summary>
        /// 按属性Id和属性值，获取属性值对象
        /// </summary>
        /// <param name="propertyId">属性Id</param>
        /// <param name="propertyValue">属性值</param>
        /// <returns>属性值对象</returns>
        Sys_sysPropertyValue GetPropertyValueByPropertyIdAndValue(int propertyId, string propertyValue);

        /// <summary>
        /// 转换一个系统的属性值为另一个系统的属性值
        /// </summary>
        /// <param name="curPropertyValueName">当前属性值名称</param>
        /// <param name="curPropertyValue">当前属性值</param>
        /// <param name="otherPropertyId">其他系统的属性Id</param>
        /// <param name="defaultValueEntity">获得的默认属性值对象</param>
        /// <returns>其他系统的属性值</returns>
        IList<Sys_sysPropertyValue> ConvertPropertyValueToOtherProperty(string curPropertyValueName, string curPropertyValue, int otherPropertyId, out Sys_productDefaultValue defaultValueEntity);
        /// <summary>
        /// 按属性Id和属性值，获取属性值对象(发布中心特用)
        /// </summary>
        /// <param name="propertyId">属性Id</param>
        /// <param name="propertyValue">属性值</param>
        /// <returns>属性值对象</returns>
        Sys_productDefaultValue GetDefaultValue(int propertyId, string propertyValue);
        /// <summary>
        /// 按属性Id和属性值，获取属性值对象(发布中心特用)
        /// </summary>
        Sys_customProperty GetCustomProperty(int propertyId, string propertyValue);
        /// <summary>
        /// 商品分类转换，将某个系统的商品分类转换到其他系统的商品分类(新)
        /// </summary>
        /// <param name="curSortId">某个系统的当前商品分类Id</param>
        /// <param name="otherSysId">其他系统Id</param>
        /// <returns>其他系统的商品分类列表</returns>
        IList<Sys_sysSort> TryConvertSortToOtherSys(int curSortId, int otherSysId, string curItemName,out int defaultSortId);

        /// <summary>
        /// 商品分类转换，将某个系统的商品分类转换到其他系统的商品分类(选款中心分类名称匹配智能发布中心分类名称)
        /// </summary>
        /// <param name="curSortName">某个系统的当前商品分类名称</param>
        /// <param name="curSortPath">某个系统的当前商品分类名称路径</param>
        /// <param name="otherSysId">其他系统Id</param>
        /// <returns>其他系统的商品分类列表</returns>
        IList<Sys_sysSort> ConvertSortToOtherSysBySortName(string curSortName, string curSortPath, string curItemName, int otherSysId);

        /// <summary>
        /// 重新下载指定分类的属性
        /// </summary>
        void ReDownloadSortProperty(int sortId);

        /// <summary>
        /// Exact-name match, as against GetSortsByLikeName's fuzzy match. It returns a list, so
        /// callers must handle several sorts with the same name in one sysId, or none.
        /// </summary>
        IList<Sys_sysSort> GetSortsByEquelName(int sysId,string name);

        /// <summary>
        /// 按名称模糊查询
        /// </summary>
        IList<Sys_sysSort> GetSortsByLikeName(int sysId, string name);
    }
}
