using System;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;

namespace UpdateTimeDaos
{
    internal interface IUpdateTimeDao : IDaoBase
    {
        DateTime GetLastUpdateTime(string key);

        void UpdateLastUpdateTime(string key, DateTime updateTime);

        string GetLoginDomainName();

        /// <summary>
        /// The generic members require TEntity to derive from BaseEntity.
        /// </summary>
        void InsertOrUpdateEntity<TEntity>(TEntity entity) where TEntity : BaseEntity;

        /// <summary>
        /// ids is passed as one string. The table-name overload below takes ids in the same form.
        /// </summary>
        void DeleteDataWhichHasDel<TEntity>(string ids) where TEntity : BaseEntity;

        void DeleteDataWhichHasDel(string tableName, string ids);

        void DeleteDataByKey<TEntity>(string key) where TEntity : BaseEntity;

        void ClearUserSortRel();
    }
}
