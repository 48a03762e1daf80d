using System;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
namespace Renrafen.ToolBox.IDao
{
    interface IToolBaseDataDao : IDaoBase
    {
        /// <summary>
        /// Timestamps are kept per table, so the tableName passed to UpdateLastUpdateTime must
        /// match the one read here.
        /// </summary>
        DateTime GetLastUpdateTime(string tableName);

        void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime);

        string GetLoginDomainName();

        /// <summary>
        /// T is limited to BaseEntity types.
        /// </summary>
        void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity;

        void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity;

        /// <summary>
        /// Overload for when only the table name is known rather than an entity type.
        /// </summary>
        void DeleteDataWhichHasDel(string tableName, string delFieldName);

        void DeleteDataByKey<T>(string keyValue) where T : BaseEntity;

        void ClearUserSortRel();
    }
}
