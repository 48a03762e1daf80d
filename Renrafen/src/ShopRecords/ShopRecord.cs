using System;
using Renrafen.ToolBox.Common;

namespace ShopRecords {
	/// <summary>
	/// Get/set pairs with no checks; until set, name and link stay null and createdAt holds
	/// DateTime.MinValue.
	/// </summary>
	internal class ShopRecord : ViewEntityBase {
		private int shopId;
		private string name;
		private bool enabled;
		private string link;
		private DateTime createdAt;

		public int GetShopId() {
			return shopId;
		}

		public void SetShopId(int value) {
			shopId = value;
		}

		public string GetName() {
			return name;
		}

		public void SetName(string value) {
			name = value;
		}

		public bool GetEnabled() {
			return enabled;
		}

		public void SetEnabled(bool value) {
			enabled = value;
		}

		public string GetLink() {
			return link;
		}

		public void SetLink(string value) {
			link = value;
		}

		public void SetCreatedAt(DateTime value) {
			createdAt = value;
		}

		public DateTime GetCreatedAt() {
			return createdAt;
		}
	}
}
