using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;

namespace Renrafen.ToolBox.Presenter
{
    internal class SelectPrdSortPresenter : ISelectPrdSortPresenter 
    {
        private ISelectPrdSortService _selectPrdSortService = null;
        private ISelectPrdSortView _selectPrdSortView = null;

        public SelectPrdSortPresenter(ISelectPrdSortService selectPrdSortService, ISelectPrdSortView selectPrdSortView)
        {
            _selectPrdSortService = selectPrdSortService;
            _selectPrdSortView = selectPrdSortView;
            // Attach the presenter before any dialog is shown, since the view reaches the sort
            // lookups through it.
            _selectPrdSortView.Presenter = this;
        }

        /// <summary>
        /// Shop-scoped variant of SelectPrdSort; the dialog's int result is returned unchanged.
        /// </summary>
        public int SelectPrdSortNew(int sysId,int shopId)
        {
            return _selectPrdSortView.ShowUseDialogNew(sysId,shopId);
        }


        public int SelectPrdSort(int sysId)
        {
            return _selectPrdSortView.ShowUseDialog(sysId);
        }

        /// <summary>
        /// 通过平台Id、父节点ID获取淘宝类目列表
        /// </summary>
        /// <param name="sysId">平台Id</param>
        /// <param name="parentId">父类目Id</param>
        /// <returns>淘宝类目列表</returns>
        public IList<Sys_sysSort> GetSortList(int sysId, int parentId)
        {
            // Results come straight from the service, so an empty list reaches the caller
            // unchanged.
            return _selectPrdSortService.GetSortList(sysId, parentId);
        }

        /// <summary>
        /// Same as GetSortList but also narrowed by shopId.
        /// </summary>
        public System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId)
        {
            return _selectPrdSortService.GetSortListNew(sysId, parentId, shopId);
        }
        /// <summary>
        /// 通过平台Id、类目名称获取淘宝类目列表
        /// </summary>
        /// <param name="sysId">平台Id</param>
        /// <param name="sortNameKey">淘宝类目名称</param>
        /// <returns>淘宝类目列表</returns>
        public IList<Sys_sysSort> SearchSortList(int sysId, string sortNameKey)
        {
            return _selectPrdSortService.SearchSortList(sysId, sortNameKey);
        }
        
        /// <summary>
        /// 通过类目Id获取淘宝类目
        /// </summary>
        /// <param name="sortId">类目Id</param>
        /// <returns>淘宝类目</returns>
        public Sys_sysSort GetSortById(int sortId)
        {
            // No check here; whatever the service returns for an unknown id is passed on.
            return _selectPrdSortService.GetSortById(sortId);
        }
       
    }
}
