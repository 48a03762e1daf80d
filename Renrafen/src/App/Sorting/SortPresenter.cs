using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using SortService;
using ToolUseDialog;

namespace App.Sorting
{
    class SortPresenter : App.SortSelect.ISortSelectPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        ISortService sortService;
        IToolUseDialogView useDialogView;
        public SortPresenter(ISortService service, IToolUseDialogView view)
        {
            this.sortService = service;
            this.useDialogView = view;
            // Gives the dialog view this presenter, so the open dialog can call back here for sort
            // lists, searches and lookups by id.
            useDialogView.Presenter = this;
        }

		/// <summary>
		/// The dialog's result is returned unchanged, with no checks added here.
		/// </summary>
		public int SelectPrdSortNew(int e, int o) 
		{
			return useDialogView.ShowUseDialogNew(e, o);
		}
        public int SelectPrdSort(int e)
        {
            return useDialogView.ShowUseDialog(e);
        }

		public IList<Sys_sysSort> GetSortList(int e, int o)
		{
			return sortService.GetSortList(e, o);
		}

		public IList<Sys_sysSort> GetSortListNew(int e, int o, int ae)
		{
			return this.sortService.GetSortListNew(e, o, ae);
		}

		public IList<Sys_sysSort> SearchSortList(int e, string o)
		{
			return sortService.SearchSortList(e,o);
		}

		public Sys_sysSort GetSortById(int e)
		{
			return 	sortService.GetSortById(e);
		}
    }
}
