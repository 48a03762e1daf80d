using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.Business.Properties;
using Renrafen.ToolBox.Business.IView;
using Renrafen.ToolBox.Business.IPresenter;
using Renrafen.ToolBox.Business.ViewEntity;
using Renrafen.ApiClient.Upgrade;
using Tool_productsInfo = Renrafen.ToolBox.DbEntity.Tool_productsInfo;
using Tool_rel = Renrafen.ToolBox.DbEntity.Tool_rel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using user.Analysis.SDK;
using user.Analysis.SDK.Response;

namespace Renrafen.ToolBox.Presenter
{
	internal class MainPresenter : IMainPresenter
	{
		#region 变量

		private const string DEFAULTTOOL = "PDDZHULIITEM";

		IMainView _mainView = null;
		IMainService _mainService = null;
		IMsgGetService _msgGetService = null;
		IAssemblyLoaderPresenter _assemblyLoaderPresenter = null;
		IDownOrUpgradeToolPresenter _downloadOrUpdatePresenter = null;
		IToolBaseDataPresenter _toolBaseDataPresenter = null;

		IStartPageService _startPageService = null;
		IShopDataService _shopdataService = null;

		IDictionary<string, string> _relToolDic = null;

		#endregion

		#region 构造函数

		public MainPresenter(IMainService mainService, IDownOrUpgradeToolPresenter downloadOrUpdatePresenter, IAssemblyLoaderPresenter assemblyLoaderPresenter, IToolBaseDataPresenter toolBaseDataPresenter,
			IMainView mainView, IMsgGetService msgGetService, IStartPageService startPageService, IShopDataService shopdataService)
		{
			this._mainView = mainView;
			this._mainView.Presenter = this;
			this._mainService = mainService;
			this._downloadOrUpdatePresenter = downloadOrUpdatePresenter;
			this._assemblyLoaderPresenter = assemblyLoaderPresenter;
			this._toolBaseDataPresenter = toolBaseDataPresenter;
			this._msgGetService = msgGetService;
			this._startPageService = startPageService;
			this._shopdataService = shopdataService;
			this._relToolDic = new Dictionary<string, string>();

			this._downloadOrUpdatePresenter.DownloadOrUpgradeFinish += new DownloadOrUpgradeFinishEventHandler(downloadOrUpdatePresenter_DownloadOrUpgradeFinish);
			_msgGetService.HaveGetMsg += new HaveGetMsgHandler(_msgGetService_HaveGetMsg);
			_msgGetService.HaveGetMsgPolling += new HaveGetMsgPollingHandler(_msgGetService_HaveGetMsgPolling);

			IMsgPresenter msgPresenter = ObjectGetter.GetPresenter<IMsgPresenter>();
			msgPresenter.ViewHided += new EventHandler(msgPresenter_ViewHided);
		}

		#endregion

		#region 方法

		void _msgGetService_HaveGetMsgPolling(IList<Sys_msg> msgList)
		{
			MsgPollingStart(msgList);
		}

		void _msgGetService_HaveGetMsg(IList<Sys_msg> msgList)
		{
			IMsgRemindPresenter msgRemindPresenter = ObjectGetter.GetPresenter<IMsgRemindPresenter>();
			msgRemindPresenter.ShowMsg(msgList);
			IntialView();
		}
		bool _initial = false;
		void IntialView()
		{
			ISkinPresenter skinPresenter = ObjectGetter.GetPresenter<ISkinPresenter>();
			try
			{
				skinPresenter.SkinChanged -= new EventHandler(presenter_SkinChanged);
				skinPresenter.SkinChanged += new EventHandler(presenter_SkinChanged);
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
			}
			string skinBackImg = skinPresenter.GetCurSkinBackFile();
			string toolverNameCode = null;
			string ver = _mainService.GetMainVer(out toolverNameCode);
			if (_initial)
			{
				_mainView.Initial(toolverNameCode, ver, skinBackImg, "", 0);
			}
			else
			{
				int unReadMsgCount = 0;
				string msg = string.Empty;

				_mainView.Initial(toolverNameCode, ver, skinBackImg, msg, unReadMsgCount);
				_initial = true;
			}
		}

		void presenter_SkinChanged(object sender, EventArgs e)
		{
			IntialView();
		}

		private string GetToolStartPath(string toolCode)
		{
			return AppConfig.CurrentDomainDirectory + "Tool\\" + toolCode + "\\";
		}

		private void MsgPollingStart(IList<Sys_msg> msgList)
		{
			IDictionary<string, string> textList = new Dictionary<string, string>();
			if (msgList != null && msgList.Count > 0)
			{ 
				foreach (Sys_msg p in msgList)
				{
					if (!textList.Keys.Contains(p.Content))
					{
						textList.Add(p.Content, p.Title);
					}
				}
				_mainView.MsgPollingInitial(textList); 
			}
		}

		private void StartAutoService()
		{
			_msgGetService.Start();
			IList<ShopViewEntity> shops = _startPageService.GetShops();
			Thread t = new Thread(new ParameterizedThreadStart(uploadshopInfo));
			t.IsBackground = true;
			t.Start(shops);
		}
		private string LoginDomainName
		{
			get
			{
				return AppConfig.GetConfig("AppConfig", "Domain", "Login");
			}
		}

		private void uploadshopInfo(object viewEntityList)
		{
			try
			{
				IList<ShopViewEntity> shops = viewEntityList as IList<ShopViewEntity>;
				if (shops != null)
				{
					DateTime expiryData = DateTime.MinValue;
					Sys_user curUser = _shopdataService.GetLastLoginUser();
					var request = new ApiClient.Request.Login.LoginRequest(LoginDomainName);
					request.UserName = curUser.Username;
					request.Password = MD5Crypt.Encrypt(Base16.FromBase16(Base64.FromBase64(RijndaelCrypt.DecryptTo(curUser.Password))));
					var loginResp = request.GetResponse();
					if (loginResp != null && loginResp.IsOk)
					{
						string sequence = loginResp.Sequence;
						var service = ApiClient.Service.UserService.GetUserService(sequence, "PDD_SHANGPIN", string.Empty, false);
						if (service != null)
						{
							expiryData = DataConvert.ToDateTime(service.ExpiryDate);
						}
					}
					foreach (ShopViewEntity shop in shops)
					{
						string url = "http://shopinfo.example/Api/PDDZLShopInfo/SetShopInfoList?";
						bool expStatues=true;
						if (expiryData >= DateTime.Now)
						{
							expStatues=false;
						}
						string paramsStr = "{\"shopAcount\":\"" + shop.Acount + "\",\"sysid\":" + shop.SysId + ",\"Code\":\"" + shop.UserId + "\",\"Endtime\":\"" + expiryData + "\",\"Mallid\":\"" + shop.UserId + "\",\"Verstr\":\"" + shop.OrderVer + "\"," +
							"\"Isexpired\":\"" + expStatues + "\",\"RenrafenUserName\":\"" + curUser.Username + "\",\"shopName\":\"" + shop.ShopName + "\"}";
						string sszgpassword = GetSszgpassword();
						url += "parms=" + paramsStr + "&sszgpassword=" + sszgpassword;
						string respStr = doGet(url);
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("授权信息失败");
			}
		}

		public static string doGet(string url)
		{
			try
			{
				System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
				req.Timeout = 1000 * 10;
				req.Method = "GET";
				req.KeepAlive = true;
				req.UserAgent = "Top4Net";
				req.ContentType = "application/json";
				req.Timeout = 8000;

				System.Net.HttpWebResponse rsp = (System.Net.HttpWebResponse)req.GetResponse();
				string encodingStr = rsp.CharacterSet;
				if (string.IsNullOrEmpty(encodingStr))
				{
					encodingStr = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(encodingStr);
				return GetResponseAsString(rsp, encoding);
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
				return "";
			}
		}
		/// <summary>
		/// 获取响应内容
		/// </summary>
		/// <param name="rsp"></param>
		/// <param name="encoding"></param>
		/// <returns></returns>
		private static string GetResponseAsString(System.Net.HttpWebResponse rsp, Encoding encoding)
		{
			System.IO.Stream stream = null;
			System.IO.StreamReader reader = null;

			try
			{
				stream = rsp.GetResponseStream();
				reader = new System.IO.StreamReader(stream, encoding);
				return reader.ReadToEnd();
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}

				if (stream != null)
				{
					stream.Close();
					stream.Dispose();
				}

				if (rsp != null) rsp.Close();
			}
		}

		private string GetSszgpassword()
		{
			string temp="YOUR_SHOP_INFO_PASSWORD_PREFIX";
			string str = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
			DateTime dateTime = DateTime.Parse(str);
			TimeSpan ts = DateTime.Now.Subtract(dateTime);
			return temp + ts.TotalMinutes;
		}

		#region 启动进程 刷新时间 屏蔽备用

		/// <summary>
		/// 启动另外一个进程
		/// </summary>
		/// <param name="startupPath"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private Process StartProcess(string startupPath, string fileName)
		{
			Process startP = null;
			try
			{
				ProcessStartInfo PInfo = new ProcessStartInfo();
				PInfo.WorkingDirectory = startupPath;
				PInfo.FileName = fileName;
				startP = Process.Start(PInfo);
			}
			catch(Exception ex)
			{
				Log.WriteLog(ex);
			}
			return startP;
		}

		#endregion

		public void Start(string defaultToolCode, bool resetup)
		{
			IntialView(); 
			OpenTool(DEFAULTTOOL, "拼多多商品管理", null);  
			StartAutoService();
			_mainView.ShowUseDialog();
		}

		public void OpenTool(string toolCode, string toolName, string[] args)
		{
			SysToolEnum sysToolEnumEnum = SysToolEnumGetter.GetSysTool(toolCode);

			if (sysToolEnumEnum != SysToolEnum.None)
			{
				ToolViewBase sysToolView = GetSysToolViewBase(sysToolEnumEnum.ToString(), toolName, args);
				if (sysToolView != null)
				{
					sysToolView.Args = args;
					sysToolView.OpenTool();
				}

				_mainView.DisplayPage(toolCode, args);
			}
			else
			{
				Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
				if (tool == null)
				{
					OnOpenShopSet();
				}
				else
				{
					if (string.IsNullOrEmpty(toolName))
					{
						toolName = tool.Name;
					}

					#region web工具处理

					if (tool.Types == (int)ToolTypesEnum.Web)
					{
						OpenWebTool(tool);
						return;
					}

					#endregion

					#region    进程工具处理

					if (tool.Types == (int)ToolTypesEnum.Exe)
					{
						string startFile = string.Empty;
						if (args != null && args.Length > 0)
						{
							startFile = args[0];
							if (!string.IsNullOrEmpty(startFile) && !File.Exists(startFile))
							{
								startFile = string.Empty;
							}

							if (!string.IsNullOrEmpty(startFile))
							{
								if (!startFile.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
								{
									startFile = string.Empty;
								}
							}
						}

						if (string.IsNullOrEmpty(startFile))
						{
							bool res = DownloadOrUpdateTool(toolCode, toolName, tool.IndexUrl, tool.Types, out startFile);
							if (!res)
							{
								startFile = string.Empty;
							}
						}

						if (!string.IsNullOrEmpty(startFile))
						{
							try
							{ 
								//判断进程不重复启动
								ConfigData.SetUserConfig("AppConfig", "StartupFile", tool.Code, startFile);
								string startFileName = System.IO.Path.GetFileNameWithoutExtension(startFile);
								Process[] processes = Process.GetProcessesByName(startFileName);
								if (processes.Length > 0)
								{
									WindowsApi.ShowProcess(processes[0], WindowsApi.ShowWindowFlags.ShowNormalNoActivate);
								}
								else
								{
									StartProcess(Path.GetDirectoryName(startFile), Path.GetFileName(startFile));
								}
							}
							catch (Exception ex)
							{
								Log.WriteLog("启动程序" + toolName + "出现异常", ex);
							}
						}
					}

					#endregion

					#region client工具处理

					if (tool.Types == (int)ToolTypesEnum.Client)
					{
						ToolViewBase curTool = _mainView.GetToolView(toolCode, args);
						if (curTool != null)
						{ 
							_mainView.DisplayPage(toolCode, args);
							return;
						}

						string startFile = string.Empty;
						bool res = false;

						if (args != null && args.Length > 0)
						{
							res = DataConvert.ToBoolean(args[0]);
						}
						if (!res)
						{
							res = DownloadOrUpdateTool(toolCode, toolName, tool.IndexUrl, tool.Types, out startFile);
						}
						if (res)
						{
							res = res && (!RenrafenData.NeedOrderHighVer(tool.Code, tool.Name, true));
							if (res)
							{
								OpenClientTool(tool);
							}
						}

					}

					#endregion
				}
			}
		}

		public void OpenAdvert(string toolCode, string toolName, string[] args)
		{
			SysToolEnum sysToolEnumEnum = SysToolEnumGetter.GetSysTool(toolCode);

			if (sysToolEnumEnum != SysToolEnum.None)
			{
				ToolViewBase sysToolView = GetSysToolViewBase(sysToolEnumEnum.ToString(), toolName, args);
				if (sysToolView != null)
				{
					sysToolView.Args = args;
					sysToolView.OpenAdvert();
				}
				_mainView.DisplayPage(toolCode, args);

			}
			else
			{
				Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
				if (tool != null)
				{
					if (string.IsNullOrEmpty(toolName))
					{
						toolName = tool.Name;
					}

					#region web工具处理

					if (tool.Types == (int)ToolTypesEnum.Web)
					{
						OpenWebTool(tool);
						return;
					}
					#endregion

					#region    进程工具处理

					if (tool.Types == (int)ToolTypesEnum.Exe)
					{
						string startFile = string.Empty;
						if (args != null && args.Length > 0)
						{
							startFile = args[0];
							if (!string.IsNullOrEmpty(startFile) && !File.Exists(startFile))
							{
								startFile = string.Empty;
							}

							if (!string.IsNullOrEmpty(startFile))
							{
								if (!startFile.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
								{
									startFile = string.Empty;
								}
							}
						}

						if (string.IsNullOrEmpty(startFile))
						{
							bool res = DownloadOrUpdateTool(toolCode, toolName, tool.IndexUrl, tool.Types, out startFile);
							if (!res)
							{
								startFile = string.Empty;
							}
						}

						if (!string.IsNullOrEmpty(startFile))
						{
							try
							{
								//判断进程不重复启动
								ConfigData.SetUserConfig("AppConfig", "StartupFile", tool.Code, startFile);
								string startFileName = System.IO.Path.GetFileNameWithoutExtension(startFile);
								Process[] processes = Process.GetProcessesByName(startFileName);

								if (processes.Length > 0)
								{
									WindowsApi.ShowProcess(processes[0], WindowsApi.ShowWindowFlags.ShowNormalNoActivate);
								}
								else
								{ 
									StartProcess(System.IO.Path.GetDirectoryName(startFile), System.IO.Path.GetFileName(startFile));
								}
							}
							catch (Exception ex)
							{
								Log.WriteLog("启动程序" + toolName + "出现异常", ex);
							}
						}
					}

					#endregion

					#region client工具处理

					if (tool.Types == (int)ToolTypesEnum.Client)
					{
						ToolViewBase curTool = _mainView.GetToolView(toolCode, args);
						if (curTool != null)
						{
							_mainView.DisplayPage(toolCode, args);
							curTool.OpenAdvert();
							return;
						}

						string startFile = string.Empty;
						bool res = false;

						if (args != null && args.Length > 0)
						{
							res = DataConvert.ToBoolean(args[0]);
						}
						if (!res)
						{
							res = DownloadOrUpdateTool(toolCode, toolName, tool.IndexUrl, tool.Types, out startFile);
						}
						if (res)
						{
							res = res && (!RenrafenData.NeedOrderHighVer(tool.Code, tool.Name, true));
							if (res)
							{
								OpenClientTool(tool);
							}
						}
					}

					#endregion
				}
			}
		}

		public void OnSet()
		{
			ISetPresenter p = ObjectGetter.GetPresenter<ISetPresenter>();
			p.Start();
		}

		public void OnAbout()
		{
			IAboutPresenter about = ObjectGetter.GetPresenter<IAboutPresenter>();
			about.Start();
		}

		public int OnEixt(bool useCanSelect)
		{
			int isContinue = 0;
			if (useCanSelect)
			{ 
				IExitAppPresenter exitAppPresenter = ObjectGetter.GetPresenter<IExitAppPresenter>();
				isContinue = exitAppPresenter.Start();
			}

			if (isContinue == 0)
			{
				ExcBeforeExit(); 
			}
			return isContinue;
		}

		private void ExcBeforeExit()
		{
		}

		public void OnAllToolPageClosed()
		{
			OpenTool(DEFAULTTOOL, "商品管理", null);
		}

		public void OnOpenStartPage()
		{
			OpenTool(DEFAULTTOOL, "商品管理", null);
		}

		public void OnOpenShopSet()
		{
			OpenTool(SysToolEnum.Tool_ShopSet.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_ShopSet), null);
		}

		private bool RelToolInDownloadOrUpgrade(string toolCode)
		{
			IList<string> relToolList = new List<string>();
			foreach (KeyValuePair<string, string> p in _relToolDic)
			{
				if (p.Value == toolCode)
				{
					relToolList.Add(p.Key);
				}
			}

			bool res = false;
			foreach (string relToolCode in relToolList)
			{
				if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(relToolCode))
				{
					res = true;
					break;
				}
			}

			return res;
		}

		void downloadOrUpdatePresenter_DownloadOrUpgradeFinish(bool downloadOrUpgradeSuc, string toolCode, string toolName)
		{
			if (!downloadOrUpgradeSuc)
			{
				try
				{
					string relToolCode = string.Empty;
					if (_relToolDic.ContainsKey(toolCode))
					{
						relToolCode = toolCode;
						string key = _relToolDic[toolCode];
						_relToolDic.Remove(toolCode);
						Tool_productsInfo t = _mainService.GetToolByCode(key);
						if (t != null)
						{
							toolCode = t.Code;
							toolName = t.Name;
						}
					}

					if (!string.IsNullOrEmpty(toolCode) && !_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode) && !RelToolInDownloadOrUpgrade(toolCode))
					{
						Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
						if (tool != null && tool.Types == (int)ToolTypesEnum.Client)
						{
							if ((Directory.Exists(GetToolStartPath(toolCode)) && !string.IsNullOrEmpty(relToolCode) && Directory.Exists(GetToolStartPath(relToolCode)))
								|| (Directory.Exists(GetToolStartPath(toolCode)) && string.IsNullOrEmpty(relToolCode))
								)
							{
								DialogResult dialogResult = XtraMessageBox.Show("工具[" + toolName + "]下载或升级失败！" + Environment.NewLine +
								"建议您重启拼多多上货助理后，再次下载升级该工具；您也可以现在就打开工具，但使用时可能会有问题！" + Environment.NewLine + "您是否现在就要打开工具[" + toolName + "]？", "",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
								if (dialogResult == DialogResult.Yes)
								{
									ToolViewBase toolView = GetOuterToolViewBase(toolCode, toolName);
									if (toolView != null)
									{
										OpenTool(toolCode, toolName, new string[] { "true" });
										if (!(_downloadOrUpdatePresenter.DownloadOrUpgradeCount() > 0))
										{
											_mainView.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString());
										}
										toolView.Dispose();
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					Log.WriteLog(ex);
				}
			}
			else
			{
				try
				{
					if (_relToolDic.ContainsKey(toolCode))
					{
						string key = _relToolDic[toolCode];
						_relToolDic.Remove(toolCode);
						Tool_productsInfo t = _mainService.GetToolByCode(key);
						if (t != null)
						{
							toolCode = t.Code;
							toolName = t.Name;
						}
					}
					if (!string.IsNullOrEmpty(toolCode) && !_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode) && !RelToolInDownloadOrUpgrade(toolCode))
					{
						Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
						if (tool != null)
						{
							if (tool.Types == (int)ToolTypesEnum.Exe)
							{
								XtraMessageBox.Show("工具[" + toolName + "]已下载或升级完成");
								OpenTool(toolCode, toolName, null);
								if (!(_downloadOrUpdatePresenter.DownloadOrUpgradeCount() > 0))
								{
									_mainView.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString());
								}
							}
							else
							{
								ToolViewBase toolView = null;

								toolView = GetOuterToolViewBase(toolCode, toolName);

								if (toolView != null)
								{
									XtraMessageBox.Show("工具[" + toolName + "]已下载或升级完成");
									OpenTool(toolCode, toolName, null);
									if (!(_downloadOrUpdatePresenter.DownloadOrUpgradeCount() > 0))
									{
										_mainView.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString());
									}
									toolView.Dispose();
								}
								else
								{
									OpenTool(DEFAULTTOOL, "商品管理", null);
								}

							}
						}
					}
				}
				catch (Exception ex)
				{
					Log.WriteLog(ex);
				}
			}
		}

		private void OpenWebTool(Tool_productsInfo tool)
		{
			string url = tool.IndexUrl;

			if (string.IsNullOrEmpty(url))
			{
				throw new Exception("web工具[" + tool.Name + "]未提供首页地址");
			}

			UrlUtil.OpenUrlUseDefaultBrowser(url);

			_mainService.UpdateUseNumer(tool.Code);

			//上传功能的气泡数
			UploadFunUse(tool);
		}

		/// <summary>
		/// 上传功能使用次数
		/// </summary>
		/// <param name="tool"></param>
		private void UploadFunUse(Tool_productsInfo tool)
		{
			if (tool != null)
			{
				FunUseResponse response = null;
				user.Analysis.SDK.ApiClient.UploadFunUse(GatherBaseInfo.AdminName,
				   GatherBaseInfo.AdminPwd, GatherBaseInfo.LoginId,
				   tool.Code, tool.Name, 1, "0",
				   System.DateTime.Now, true, out response);
			}
		}

		private void OpenClientTool(Tool_productsInfo tool)
		{
			ToolViewBase toolView = GetOuterToolViewBase(tool.Code, tool.Name);
			if (toolView == null)
			{
				if (tool.Code == DEFAULTTOOL)
				{
					OnOpenShopSet();
				}
				else if (tool.Code == DEFAULTTOOL)
				{
					OnOpenShopSet();
				}

				return;
			}

			IList<ToolBaseDataTypeEnum> baseDataCanUseList = null;
			toolView.InitialTool(out baseDataCanUseList);
			if (baseDataCanUseList != null && baseDataCanUseList.Count > 0)
			{
				_toolBaseDataPresenter.Start(baseDataCanUseList);
			}

			if (tool.Pic != null)
			{
				toolView.Img = ImageUtil.ConvertBytesToImg(tool.Pic);
			}
			else
			{
				toolView.Img = Resources.图片搬家;
			}

			_mainView.AddToolView(toolView, true);

			_mainView.DisplayPage(tool.Code, null);

			toolView.OpenTool();

			_mainService.UpdateUseNumer(tool.Code);
			//上传功能的气泡数
			UploadFunUse(tool);
		}
         
		/// <summary>
		/// 检查和处理需要升级或下载的工具
		/// </summary>
		/// <param name="toolCode"></param>
		/// <returns></returns>
		private bool DownloadOrUpdateTool(string toolCode, string toolName, string urlOrExeName, int toolType, out string startFile)
		{
			IList<Tool_rel> relToolList = _mainService.GetRelToolsByCode(toolCode);
			bool noNeedDown = true;
			IList<FileBean> files = null;
			startFile = string.Empty;
			if (relToolList != null && relToolList.Count > 0)
			{
				for (int i = 0; i < relToolList.Count; i++)
				{
					if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(relToolList[i].Reltoolcode))
					{
						noNeedDown = false;
						continue;
					}

					if (_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(relToolList[i].Reltoolcode, out files, out startFile))
					{
						noNeedDown = false;
						if (_assemblyLoaderPresenter.IsLoaded(relToolList[i].Reltoolcode))
						{
							XtraMessageBox.Show("由于拼多多上货助理公共模块需要升级，请重启拼多多上货助理后，再打开本工具");
							return false;
						}

						if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(relToolList[i].Reltoolcode))
						{
							_relToolDic[relToolList[i].Reltoolcode] = toolCode;
							_downloadOrUpdatePresenter.DownloadOrUpgradeTool(relToolList[i].Reltoolcode, "公共模块", files);
						}

						OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
					}
				}
			}

			if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
			{
				noNeedDown = false; 
			}
			else if (_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(toolCode, out files, out startFile))
			{
				noNeedDown = false;
				if (_assemblyLoaderPresenter.IsLoaded(toolCode))
				{
					XtraMessageBox.Show("[" + toolName + "]需要升级后才能使用，请重启拼多多上货助理后，再打开[" + toolName + "]");
					return false;
				}

				if (toolType == (int)ToolTypesEnum.Exe)
				{
					if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
					{
						OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
					}
					else
					{
						ISelectStartupFileView view = ObjectGetter.GetView<ISelectStartupFileView>();
						bool res = false;
						string exeName = string.Empty;
						view.ShowViewUseDialog(toolCode, toolName, urlOrExeName, true, out res, out exeName);
						if (res)
						{
							if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
							{
								_downloadOrUpdatePresenter.DownloadOrUpgradeTool(toolCode, toolName, files);
							}
							OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
						}
						else
						{
							if (!string.IsNullOrEmpty(exeName))
							{
								startFile = exeName;
								return true;
							}
							else
							{
								startFile = string.Empty;
								return false;
							}
						}
					}
				}
				else
				{
					if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
					{
						_downloadOrUpdatePresenter.DownloadOrUpgradeTool(toolCode, toolName, files);
					}
					OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
				}
			}

			if (toolType == (int)ToolTypesEnum.Exe)
			{
				if (string.IsNullOrEmpty(startFile))
				{
					return false;
				}
			}

			return noNeedDown;
		}

		/// <summary>
		/// 获取系统工具的命令式接口
		/// </summary>
		/// <param name="toolCode"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		private ToolViewBase GetSysToolViewBase(string toolCode, string toolName, string[] args)
		{
			//系统工具是单例的
			ToolViewBase sysToolView = _mainView.GetToolView(toolCode, args);
			if (sysToolView == null)
			{
				sysToolView = CreateSysToolView(toolCode, toolName, args);
				bool visibleActive = true;
				if (toolCode == SysToolEnum.Tool_DownOrUpgrade.ToString())
				{
					visibleActive = false;
				}
				_mainView.AddToolView(sysToolView, visibleActive);
				return sysToolView;
			}
			else
			{
				return sysToolView;
			}
		}

		/// <summary>
		/// 创建系统自带工具的实例
		/// </summary>
		/// <param name="toolCode"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		private ToolViewBase CreateSysToolView(string toolCode, string toolName, string[] args)
		{
			ToolViewBase toolView = null;
			object instance = ObjectGetter.Container.Resolve(toolCode);
			if (instance != null && instance is ToolViewBase)
			{
				toolView = instance as ToolViewBase;
			}
			if (toolView != null)
			{
				toolView.Code = toolCode;
				toolView.Caption = toolName;
				toolView.Args = args;
				toolView.Img = GetSysToolImg(toolCode);
			}

			return toolView;
		}

		private Image GetSysToolImg(string toolCode)
		{
			if (string.IsNullOrEmpty(toolCode))
			{
				return Resources.图片搬家 ;
			}

			toolCode = toolCode.Trim().ToLower();

			if (toolCode == SysToolEnum.Tool_DownOrUpgrade.ToString().ToLower().Trim())
			{
				return Resources.下载升级;
			}
			else if (toolCode == SysToolEnum.Tool_ShopSet.ToString().ToLower().Trim())
			{
				return Resources.run32_32;
			}
			else
			{ 
				return Resources.图片搬家 ;
			}
		}

		/// <summary>
		/// 获取外部工具实例
		/// </summary>
		/// <param name="toolCode"></param>
		/// <returns></returns>
		private ToolViewBase GetOuterToolViewBase(string toolCode, string toolName)
		{
			ToolViewBase v = null;
			if (string.IsNullOrEmpty(toolCode))
			{
				return v;
			}

			v = _assemblyLoaderPresenter.GetToolView(toolCode);
			if (v != null)
			{ 
				v.Code = toolCode;
				v.Caption = toolName;
			}
			return v;
		}
		
		public void OnChangeSkin()
		{
			ISkinPresenter p = ObjectGetter.GetPresenter<ISkinPresenter>();
			p.StartChangeSkin();
		}

		public void OnViewMsg()
		{
			IMsgPresenter p = ObjectGetter.GetPresenter<IMsgPresenter>();
			p.Start(string.Empty);
		}
		void msgPresenter_ViewHided(object sender, EventArgs e)
		{
			IntialView();
		}

		public void OnHelp()
		{
			string url = AppConfig.GetConfig("AppConfig", "Url", "Help");
			UrlUtil.OpenUrlUseDefaultBrowser(url);
		}

		public void OnAsk()
		{
			ToolViewBase toolView = _mainView.GetCurrentTool();
			string proName = "拼多多上货助理";
			string proCode = "LINGGOU";

			if (toolView != null && toolView.Code.IndexOf("Tool_", StringComparison.OrdinalIgnoreCase) < 0)
			{
				proName = toolView.Caption;
				proCode = toolView.Code;
			}
			string url = AppConfig.GetConfig("AppConfig", "Url", "FeedBack");
			url = UrlUtil.AddParmToUrl(url, "proCode", System.Web.HttpUtility.UrlEncode( proCode));

			url = UrlUtil.AddParmToUrl(url, "proName", System.Web.HttpUtility.UrlEncode(proName));

			UrlUtil.OpenUrlUseDefaultBrowser(url);
		}

		public void OnLinkToRenrafen()
		{
			RenrafenData.OpenLinkToRenrafen();
		}

		public void OnChangePwd()
		{
			IPwdPresenter p = ObjectGetter.GetPresenter<IPwdPresenter>();
			p.Start();
		}


		public Dictionary<string, DateTime> OnGetShopDeadLines()
		{
			return _mainService.GetShopDeadLines();
		}

		#endregion
	}
}
