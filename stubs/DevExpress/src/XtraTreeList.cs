// Stand-in for DevExpress (DevExpress.XtraTreeList), which is not served: a TreeList is a WinForms TreeView whose nodes
// carry one value per column.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode : TreeNode
	{
		readonly TreeList tree;
		readonly object[] values;

		internal TreeListNode(TreeList tree, object[] values)
		{
			this.tree = tree;
			this.values = values;
			Text = values.Length > 0 ? Convert.ToString(values[0]) : string.Empty;
		}

		public string GetDisplayText(string fieldName)
		{
			int index = tree.Columns.FindIndex(c => c.FieldName == fieldName);
			return index >= 0 && index < values.Length ? Convert.ToString(values[index]) : string.Empty;
		}
	}
}

namespace DevExpress.XtraTreeList
{
	public class FocusedNodeChangedEventArgs : EventArgs
	{
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; }
		public bool ResizeNodes { get; set; }
	}

	public class TreeListOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; }
		public bool MultiSelect { get; set; }
		public bool UseIndicatorForSelection { get; set; }
	}

	public class TreeListOptionsView
	{
		public bool ShowButtons { get; set; }
		public bool ShowColumns { get; set; }
		public bool ShowHorzLines { get; set; }
		public bool ShowIndicator { get; set; }
		public bool ShowRoot { get; set; }
		public bool ShowVertLines { get; set; }
	}

	public class TreeList : TreeView, ISupportInitialize
	{
		readonly List<TreeListNode> nodes = new List<TreeListNode>();

		public TreeList()
		{
			HideSelection = false;
		}

		public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

		public event EventHandler SelectionChanged;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		public List<TreeListNode> Selection
		{
			get
			{
				var selection = new List<TreeListNode>();
				if (SelectedNode is TreeListNode node)
					selection.Add(node);
				return selection;
			}
		}

		public void BeginUnboundLoad()
		{
			BeginUpdate();
		}

		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			var node = new TreeListNode(this, (object[])nodeData);
			if (parentNodeId >= 0 && parentNodeId < nodes.Count)
				nodes[parentNodeId].Nodes.Add(node);
			else
				Nodes.Add(node);
			nodes.Add(node);
			return node;
		}

		public void EndUnboundLoad()
		{
			EndUpdate();
			if (SelectedNode == null && Nodes.Count > 0)
				SelectedNode = Nodes[0];
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs());
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
