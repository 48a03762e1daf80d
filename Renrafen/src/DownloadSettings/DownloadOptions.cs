using Renrafen.ToolBox.Common;

namespace DownloadSettings {
	/// <summary>
	/// A plain flag holder; all three options are false until set.
	/// </summary>
	internal class DownloadOptions : ViewEntityBase {
		private bool keepHighQuality;
		private bool saveInOneDirectory;
		private bool downloadSpeedUp;

		public bool KeepHighQuality {
			get {
				return keepHighQuality;
			}
			set {
				keepHighQuality = value;
			}
		}

		public bool SaveInOneDirectory {
			get {
				return saveInOneDirectory;
			}
			set {
				saveInOneDirectory = value;
			}
		}

		/// <summary>
		/// This property reads and writes the downloadSpeedUp field.
		/// </summary>
		public bool DownloadSeepUp {
			get {
				return downloadSpeedUp;
			}
			set {
				downloadSpeedUp = value;
			}
		}
	}
}
