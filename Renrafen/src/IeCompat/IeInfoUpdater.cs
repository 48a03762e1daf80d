using Microsoft.Win32;
using App.BrowserSetup;
using Renrafen.CommonUtil;
using Renrafen.ToolBox;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Engine;
using StringResources;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
namespace IeCompat
{
	using AppConfig = Renrafen.CommonUtil.AppConfig;
	using SystemInfo = Renrafen.CommonUtil.SystemInfo;
	internal class IeInfoUpdater : IBrowserSetupService, IServiceBase
	{
		private int ieMajorVersion;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool RegisterCom()
		{
			bool flag = true;
			bool result;
			try
			{
				
				if (!this.EnsureComRegistered(StringTable.s3p17td4mM(77406), StringTable.s3p17td4mM(77440)))
				{
					flag = false;
				}
				result = flag;
			}
			catch
			{
				flag = false;
				result = flag;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool NeedChangeIEInfo()
		{
			bool flag;
			if (this.IsKnownOperatingSystem())
			{
				flag = this.HasDefaultValue(false);
				bool result;
				if (flag)
				{
					result = false;
				}
				else
				{
					result = true;
				}
				return result;
			}
			bool is64BitOperatingSystem = this.Is64BitOperatingSystem();
			string emulationValue = this.GetEmulationValue(is64BitOperatingSystem);
			flag = this.IsEmulationValueSet(is64BitOperatingSystem, emulationValue);
			if (!flag)
			{
				return true;
			}
			if (emulationValue == StringTable.s3p17td4mM(77520) || emulationValue == StringTable.s3p17td4mM(77534))
			{
				return false;
			}
			flag = this.HasDefaultValue(is64BitOperatingSystem);
			bool result2;
			if (flag)
			{
				result2 = false;
			}
			else
			{
				result2 = true;
			}
			return result2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool ChangeIEInfo()
		{
			bool result = false;
			try
			{
				if (this.IsKnownOperatingSystem())
				{
					this.WriteDefaultValues(false);
				}
				else
				{
					bool is64BitOperatingSystem = this.Is64BitOperatingSystem();
					string str = this.GetEmulationValue(is64BitOperatingSystem);
					bool flag = this.IsEmulationValueSet(is64BitOperatingSystem, str);
					if (!flag)
					{
						this.WriteEmulationValue(is64BitOperatingSystem, str);
						if (is64BitOperatingSystem)
						{
							this.WriteEmulationValue(!is64BitOperatingSystem, str);
						}
					}
					if (str != StringTable.s3p17td4mM(77520) && str != StringTable.s3p17td4mM(77534))
					{
						this.WriteDefaultValues(is64BitOperatingSystem);
						if (is64BitOperatingSystem)
						{
							this.WriteDefaultValues(!is64BitOperatingSystem);
						}
					}
				}
				result = true;
			}
			catch (Exception ex)
			{
				Log.WriteLog(StringTable.s3p17td4mM(77548), ex);
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool Is64BitOperatingSystem()
		{
			bool result;
			try
			{
				ConnectionOptions connection = new ConnectionOptions();
				ManagementScope scope = new ManagementScope(StringTable.s3p17td4mM(77586), connection);
				ObjectQuery query = new ObjectQuery(StringTable.s3p17td4mM(77612));
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
				ManagementObjectCollection managementObjectCollection = searcher.Get();
				string caption = null;
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject queryObj = (ManagementObject)enumerator.Current;
						caption = queryObj[StringTable.s3p17td4mM(77696)].ToString();
					}
				}
				if (caption == StringTable.s3p17td4mM(77724))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			catch (Exception obj)
			{
				Log.WriteLog(obj);
				result = false;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasDefaultValue(bool is64Bit)
		{
			string text = string.Empty;
			if (is64Bit)
			{
				text = StringTable.s3p17td4mM(77732);
			}
			else
			{
				text = StringTable.s3p17td4mM(77908);
			}
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(text, false);
			bool result;
			if (registryKey != null)
			{
				object value = registryKey.GetValue("");
				registryKey.Close();
				if (value != null && !string.IsNullOrEmpty(value.ToString()))
				{
					result = true;
					return result;
				}
			}
			result = false;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool EnsureComRegistered(string fileName, string classId)
		{
			bool result;
			try
			{
				string text = StringTable.s3p17td4mM(78060) + classId + StringTable.s3p17td4mM(78076);
				bool flag = this.IsComFileRegistered(text);
				if (flag)
				{
					result = true;
				}
				else
				{
					string str = AppConfig.CurrentDomainDirectory + fileName;
					if (!File.Exists(str))
					{
						Log.WriteLog(StringTable.s3p17td4mM(78110) + str + StringTable.s3p17td4mM(31428));
						result = false;
					}
					else
					{
						Renrafen.CommonUtil.RegisterCom.Register(str, StringTable.s3p17td4mM(67668), StringTable.s3p17td4mM(11944), StringTable.s3p17td4mM(53680));
						Thread.Sleep(500);
						flag = this.IsComFileRegistered(text);
						result = flag;
					}
				}
			}
			catch (Exception obj)
			{
				Log.WriteLog(StringTable.s3p17td4mM(78124) + fileName + StringTable.s3p17td4mM(43388), obj);
				result = false;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsComFileRegistered(string keyPath)
		{
			RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(keyPath);
			bool result;
			if (registryKey != null)
			{
				object value = registryKey.GetValue(null);
				if (value != null && File.Exists(value.ToString()))
				{
					result = true;
					return result;
				}
			}
			result = false;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetEmulationValue(bool is64Bit)
		{
			int num = this.GetIeMajorVersion(is64Bit);
			string result = string.Empty;
			if (num <= 7)
			{
				result = StringTable.s3p17td4mM(78142);
			}
			else if (num == 8)
			{
				result = StringTable.s3p17td4mM(78154);
			}
			else if (num == 9)
			{
				result = StringTable.s3p17td4mM(78166);
			}
			else if (num == 10)
			{
				result = StringTable.s3p17td4mM(78178);
			}
			else if (num >= 11)
			{
				result = StringTable.s3p17td4mM(77534);
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetIeMajorVersion(bool is64Bit)
		{
			int result;
			if (this.ieMajorVersion > 0)
			{
				result = this.ieMajorVersion;
			}
			else
			{
				string text = string.Empty;
				if (is64Bit)
				{
					text = StringTable.s3p17td4mM(78192);
				}
				else
				{
					text = StringTable.s3p17td4mM(78292);
				}
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(text);
				try
				{
					if (registryKey == null)
					{
						result = this.ieMajorVersion;
						return result;
					}
					object value = registryKey.GetValue(StringTable.s3p17td4mM(78368));
					if (value == null)
					{
						value = registryKey.GetValue(StringTable.s3p17td4mM(78392));
						if (value == null)
						{
							result = this.ieMajorVersion;
							return result;
						}
					}
					string text2 = value.ToString().Trim();
					if (string.IsNullOrEmpty(text2))
					{
						value = registryKey.GetValue(StringTable.s3p17td4mM(78392));
						if (value == null)
						{
							result = this.ieMajorVersion;
							return result;
						}
						text2 = value.ToString().Trim();
					}
					if (string.IsNullOrEmpty(text2))
					{
						result = this.ieMajorVersion;
					}
					else
					{
						int num = text2.IndexOf(StringTable.s3p17td4mM(19788), 0);
						if (num <= 0)
						{
							result = this.ieMajorVersion;
						}
						else
						{
							string s = text2.Substring(0, num);
							int.TryParse(s, out this.ieMajorVersion);
							result = this.ieMajorVersion;
						}
					}
				}
				catch (Exception obj)
				{
					Log.WriteLog(StringTable.s3p17td4mM(78410), obj);
					result = this.ieMajorVersion;
				}
				finally
				{
					if (registryKey != null)
					{
						registryKey.Close();
					}
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsKnownOperatingSystem()
		{
			SystemInfo systemInfo = new SystemInfo();
			OperateSystemInfoEnum opertatingSystem = systemInfo.GetOpertatingSystem();
			bool result;
            
			switch (opertatingSystem)
			{
			case OperateSystemInfoEnum._64bitWindows:
            case OperateSystemInfoEnum._Windows7:
            case OperateSystemInfoEnum._WindowsNT:
            case OperateSystemInfoEnum._Windows2000:
            case OperateSystemInfoEnum._WindowsXP:
            case OperateSystemInfoEnum._Windows2003:
            case OperateSystemInfoEnum._WindowsServer2008:
			case OperateSystemInfoEnum._Windows8:
				result = true;
				break;
			default:
				result = false;
				break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsEmulationValueSet(bool is64Bit, string expected)
		{
			string text = string.Empty;
			if (is64Bit)
			{
				text = StringTable.s3p17td4mM(78434);
			}
			else
			{
				text = StringTable.s3p17td4mM(78626);
			}
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(text);
			bool result;
			if (registryKey == null)
			{
				result = false;
			}
			else
			{
				bool flag = false;
				string name = StringTable.s3p17td4mM(78794);
				object value = registryKey.GetValue(name);
				registryKey.Close();
				if (value != null && DataConvert.ToString(value) == expected)
				{
					flag = true;
				}
				result = flag;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteEmulationValue(bool is64Bit, string emulationValue)
		{
			string str = string.Empty;
			if (is64Bit)
			{
				str = StringTable.s3p17td4mM(78822);
			}
			else
			{
				str = StringTable.s3p17td4mM(78962);
			}
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(str, true);
			if (registryKey == null)
			{
				registryKey = Registry.CurrentUser.CreateSubKey(str, RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			RegistryKey registryKey2 = registryKey.OpenSubKey(StringTable.s3p17td4mM(79078), true);
			if (registryKey2 == null)
			{
				registryKey2 = registryKey.CreateSubKey(StringTable.s3p17td4mM(79078), RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			string name = StringTable.s3p17td4mM(78794);
			object value = registryKey2.GetValue(name);
			if (value == null || DataConvert.ToString(value) != emulationValue)
			{
				registryKey2.SetValue(name, emulationValue, RegistryValueKind.DWord);
			}
			registryKey2.Close();
			registryKey.Close();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteDefaultValues(bool is64Bit)
		{
			string text = string.Empty;
			if (is64Bit)
			{
				text = StringTable.s3p17td4mM(77732);
			}
			else
			{
				text = StringTable.s3p17td4mM(77908);
			}
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(text, true);
			if (registryKey == null)
			{
				registryKey = Registry.CurrentUser.CreateSubKey(text, RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			string name = "";
			object value = registryKey.GetValue(name);
			if (value == null || string.IsNullOrEmpty(value.ToString()))
			{
				registryKey.SetValue(name, StringTable.s3p17td4mM(79132), RegistryValueKind.String);
			}
			string name2 = StringTable.s3p17td4mM(78392);
			object value2 = registryKey.GetValue(name2);
			if (value2 == null || string.IsNullOrEmpty(value2.ToString()))
			{
				registryKey.SetValue(name2, StringTable.s3p17td4mM(79148), RegistryValueKind.String);
			}
			string name3 = StringTable.s3p17td4mM(79172);
			object value3 = registryKey.GetValue(name3);
			if (value3 == null || string.IsNullOrEmpty(value3.ToString()))
			{
				registryKey.SetValue(name3, StringTable.s3p17td4mM(79196), RegistryValueKind.String);
			}
			string name4 = StringTable.s3p17td4mM(79234);
			object value4 = registryKey.GetValue(name4);
			if (value4 == null || string.IsNullOrEmpty(value4.ToString()))
			{
				registryKey.SetValue(name4, StringTable.s3p17td4mM(79254), RegistryValueKind.String);
			}
			registryKey.Close();
		}
	}
}
