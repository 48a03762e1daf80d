using System.Windows.Forms;
using Renrafen.ToolBox.Controls;
using Xunit;

namespace PddZhuli.Tests
{
	// the shop list's grid (ShopManagementView, ShopListView): the check column follows the selected rows,
	// clicking a check toggles its row alone, and the top-left cell counts the rows
	public class ControlsTests
	{
		[Fact]
		public void GridChecksFollowSelectedRows()
		{
			using (var form = new Form())
			{
				var grid = new RenrafenDataGridViewWithCheckBox { CheckBoxColumnVisible = true, CheckedChangedWithRowSelected = true, DispalyTotalInfo = true };
				grid.Columns.Add("colName", "name");
				form.Controls.Add(grid);
				form.Show();
				grid.Rows.Add(3);
				Assert.Equal("3", grid.TopLeftHeaderCell.Value);

				grid.ClearSelection();
				grid.Rows[1].Selected = true;
				Assert.Equal(new object[] { false, true, false }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[1].Cells[0].Value, grid.Rows[2].Cells[0].Value });

				grid.Rows.RemoveAt(2);
				Assert.Equal("2", grid.TopLeftHeaderCell.Value);
			}
		}
	}
}
