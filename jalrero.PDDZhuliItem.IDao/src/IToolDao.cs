using System;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.IDao
{
    public interface IToolDao
    {
        void AddTemplateIdString();
        void AddEdition();
        void AddDeliveryType();
        void AddBadFruitClaim();
        void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity;
        void DeleteDataWhichHasDel<T>(String delFieldName) where T : BaseEntity;
        void DeleteDataWhichHasDel(String tableName, String delFieldName);
        DateTime GetLastUpdateTime(String tableName);
        void UpdateLastUpdateTime(String tableName, DateTime lastUpdateTime);
        string GetLoginDomainName();
        void UpdateShipTemplateName();
        string GetUpdateSql();
        int GetUploadInfoCount();
        void deleteUploadInfo(int deleteNums);
        void CreateSpProps();
    }
}
