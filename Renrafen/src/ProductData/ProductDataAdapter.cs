using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using App.SizeData;
using App.SortSelect;
using System.Collections.Generic;
using System.Data;

namespace ProductData
{
    internal class ProductDataAdapter : IProductData
    {
        ISizeService protectedData;

        public ProductDataAdapter(ISizeService inputData)
        {
            this.protectedData = null;
            this.protectedData = inputData;
        }

        private ISortSelectPresenter Presenter
        {
            get
            {
                return ObjectGetter.GetPresenter<ISortSelectPresenter>();
            }
        }

        public int SelectPrdSortNew(int prdId, int sortId)
        {
            return this.Presenter.SelectPrdSortNew(prdId, sortId);
        }

        public int SelectPrdSort(int prdId)
        {
            return this.Presenter.SelectPrdSort(prdId);
        }

        public Sys_sysSort GetSortById(int sortId)
        {
            return this.protectedData.GetSortById(sortId);
        }

        public IList<Sys_sysSort> GetSortsByParentId(int sysId, int parentId)
        {
            return this.protectedData.GetSortsByParentId(sysId, parentId);
        }

        public IList<Sys_sysSort> ConvertSortToOtherSys(int sysId, int viewSortId, string otherSysCode)
        {
            return this.protectedData.ConvertSortToOtherSys(sysId, viewSortId, otherSysCode);
        }

        public IList<Sys_sysSort> ConvertSortToOtherSysNew(int sysId, int viewSortId, string otherSysCode, int prdId)
        {
            return this.protectedData.ConvertSortToOtherSysNew(sysId, viewSortId, otherSysCode, prdId);
        }

        public IList<Sys_sysProperty> GetPropertyBySortId(int sortId)
        {
            return this.protectedData.GetPropertyBySortId(sortId);
        }

        public Sys_sysProperty GetPropertyById(int proId)
        {
            return this.protectedData.GetPropertyById(proId);
        }

        public IList<Sys_sysPropertyValue> GetPropertyValuesByPropertyId(int proId)
        {
            return this.protectedData.GetPropertyValuesByPropertyId(proId);
        }

        public Sys_sysSort GetSortBySysIdAndKeys(int sysId, string sortKeys)
        {
            return this.protectedData.GetSortBySysIdAndKeys(sysId, sortKeys);
        }

        public IList<Sys_sysProperty> ConvertPropertyToOtherSort(int viewProId, IList<string> viewProValues, int viewSortId, int otherSortId, string sortKeys)
        {
            return this.protectedData.ConvertPropertyToOtherSort(viewProId, viewProValues, viewSortId, otherSortId, sortKeys);
        }

        public IList<Sys_sysPropertyValue> ConvertPropertyValueToOtherProperty(string viewProValue, string viewProName, int viewSortId, out Sys_productDefaultValue defaultValue)
        {
            if (string.IsNullOrEmpty(viewProValue))
            {
                viewProValue = viewProName;
            }
            return this.protectedData.ConvertPropertyValueToOtherProperty(viewProValue, viewSortId, out defaultValue);
        }

        public Sys_productDefaultValue GetDefaultValue(int sortId, string proKeys)
        {
            return this.protectedData.GetDefaultValue(sortId, proKeys);
        }

        public IList<Sys_sysProperty> GetSellPropertyBySortId(int sortId)
        {
            return this.protectedData.GetSellPropertyBySortId(sortId);
        }

        public IList<Sys_sysProperty> GetBasicPropertyBySortId(int sortId)
        {
            return this.protectedData.GetBasicPropertyBySortId(sortId);
        }

        public IList<Sys_sysProperty> GetBasicPropertyBySortIdOnlyTopLevel(int sortId)
        {
            return this.protectedData.GetBasicPropertyBySortIdOnlyTopLevel(sortId);
        }

        public IList<Sys_sysProperty> GetChildProperty(int sortId, string proKeys)
        {
            return this.protectedData.GetChildProperty(sortId, proKeys);
        }

        public DataTable GetPropertyDtBySortId(int sortId)
        {
            return this.protectedData.GetPropertyDtBySortId(sortId);
        }

        public DataTable GetPropertyValueDtBySortId(int sortId)
        {
            return this.protectedData.GetPropertyValueDtBySortId(sortId);
        }

        public int GetPropertyIdByProValue(string proValue, string viewSysCode)
        {
            return this.protectedData.GetPropertyIdByProValue(proValue, viewSysCode);
        }

        public int GetPropertyIdByProKeys(string proKeys, string sortKeys, string sysCode)
        {
            return this.protectedData.GetPropertyIdByProKeys(proKeys, sortKeys, sysCode);
        }

        public int GetPropertyIdByParentProValue(string proValue, string sortKeys, string sysCode, string parentProValue)
        {
            return this.protectedData.GetPropertyIdByParentProValue(proValue, sortKeys, sysCode, parentProValue);
        }

        public Sys_sysPropertyValue GetPropertyValueById(int proValId)
        {
            return this.protectedData.GetPropertyValueById(proValId);
        }

        public Sys_sysPropertyValue GetPropertyValueByPropertyIdAndValue(int proId, string provalue)
        {
            return protectedData.GetPropertyValueByPropertyIdAndValue(proId, provalue);
        }

        public DataTable GetPropertyDtWithHasChildProperty(int sortId)
        {
            return this.protectedData.GetPropertyDtWithHasChildProperty(sortId);
        }


        public IList<Sys_sysProperty> ConvertPropertyToOtherSortByProName(string proName, IList<string> proValues, int viewSortId, int otherSortId, string sortKeys)
        {
            return this.protectedData.ConvertPropertyToOtherSortByProName(proName, proValues, viewSortId, otherSortId, sortKeys);
        }


        public string GetSortPropertyUrl(int sortId, PropertyTypeEnum proType)
        {
            return protectedData.GetSortPropertyUrl(sortId, (int)(proType));
        }


        public Sys_customProperty GetCustomProperty(int id, string catCode)
        {
            return protectedData.GetCustomProperty(id, catCode);
        }



        public IList<Sys_sysSort> TryConvertSortToOtherSys(int sysId, int viewSortId, string otherSysCode, out int othSortId)
        {
            return protectedData.TryConvertSortToOtherSys(sysId, viewSortId, otherSysCode, out othSortId);
        }

        public void ReDownloadSortProperty(int sortId)
        {
            protectedData.ReDownloadSortProperty(sortId);
        }

        public System.Data.DataTable GetSortDtBySysId(int sysId, string otherSysCode)
        {
            return protectedData.GetSortDtBySysId(sysId, otherSysCode);
        }

        public void SaveUserPropertyNameRel(Dictionary<string, IList<string>> proNameValueDic)
        {
            protectedData.SaveUserPropertyNameRel(proNameValueDic);
        }



        public IList<Sys_sysSort> ConvertSortToOtherSysBySortName(string sortname, string sortId, string otherSysCode, int thirdCat)
        {
            return protectedData.ConvertSortToOtherSysBySortName(sortname, sortId, otherSysCode, thirdCat);
        }


        public Sys_sizeGroupType GetSizeGroupTypeByTypeCode(string typecode, int thirdCat)
        {
            return protectedData.GetSizeGroupTypeByTypeCode(typecode, thirdCat);
        }

        public IList<Sys_sizeGroup> GetSizeGroupListByTypeCode(string typecode, int thirdCat)
        {
            return protectedData.GetSizeGroupListByTypeCode(typecode, thirdCat);
        }

        public Sys_sizeGroup GetSizeGroupByGroupOnlineID(string groupname, string typecode, int thirdCat)
        {
            return protectedData.GetSizeGroupByGroupOnlineID(groupname, typecode, thirdCat);
        }

        public Sys_sizeDetail GetSizeDetailBySizeValue(string sizevalue, string typecode, int thirdCat)
        {
            return protectedData.GetSizeDetailBySizeValue(sizevalue, typecode, thirdCat);
        }

        public IList<Sys_sizeDetail> GetSizeDetailListByGroupOnlineID(string groupname, string typecode, int thirdCat)
        {
            return protectedData.GetSizeDetailListByGroupOnlineID(groupname, typecode, thirdCat);
        }

        public DataTable GetSizeDetailTableByTypeCode(string typecode, int thirdCat)
        {
            return protectedData.GetSizeDetailTableByTypeCode(typecode, thirdCat);
        }

        public IList<Sys_sysSort> GetSortsByEquelName(int sysId, string name)
        {
            return protectedData.GetSortsByEquelName(sysId, name);
        }

        public IList<Sys_sysSort> GetSortsByLikeName(int sysId, string name)
        {
            return protectedData.GetSortsByLikeName(sysId, name);
        }
    }
}
