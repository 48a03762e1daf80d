using System;
using System.Collections.Generic;
using System.Threading;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ApiClient.Upgrade;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IService;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Response.Login;
using App.UpdateTracking;
using BaseDataSync;
using PropertyCopy;
using SysBaseService;
using Request = Renrafen.ApiClient.Request;
using Response = Renrafen.ApiClient.Response;

namespace SysBaseData
{
	using AppConfig = Renrafen.CommonUtil.AppConfig;
	using UpgradeService = Renrafen.ApiClient.Upgrade.UpgradeService;

	/// <summary>
	/// 基础数据异步后台更新执行服务
	/// </summary>
	internal class BaseDataUpdater : PropertyCopier, ISysBaseService, Renrafen.ToolBox.Common.IServiceBase
	{
		public BaseDataUpdater(IUpdateTrackingDao dao)
		{
			_isInExc = false;
			_MainMaxValue = 0;
			_MainCurValue = 0;
			_CurTaskMaxValue = 0;
			_CurTaskValue = 0;
			_SopToken = null;
			this._myDao = dao;
		}

		/// <summary>
		/// 开始更新
		/// </summary>
		public void StartUpdate()
		{
			Thread thread = new Thread(execMethod);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		///  是否正在执行
		/// </summary>
		public bool InExc
		{
			get { return _isInExc; }
		}

		/// <summary>
		/// 停止后台执行
		/// </summary>
		public void Stop()
		{
			_isInExc = false;
		}

		#region 事件

		/// <summary>
		/// 每步进度改变事件
		/// </summary>
		public event SysBaseDataProgressChangedEventHanlder SysBaseDataProgressChanged
		{
			add { _SysBaseDataProgressChangedHanlder += value; }
			remove { _SysBaseDataProgressChangedHanlder -= value; }
		}

		/// <summary>
		/// 进度完成事件
		/// </summary>
		public event SysBaseDataProgressFinishEventHanlder SysBaseDataProgressFinish
		{
			add { _SysBaseDataProgressFinishHanlder += value; }
			remove { _SysBaseDataProgressFinishHanlder -= value; }
		}

		#endregion

		#region 变量

		private SysBaseDataProgressChangedEventHanlder _SysBaseDataProgressChangedHanlder;
		private SysBaseDataProgressFinishEventHanlder _SysBaseDataProgressFinishHanlder;
		private IUpdateTrackingDao _myDao;
		private bool _isInExc;
		private int _MainMaxValue;
		private int _MainCurValue;
		private int _CurTaskMaxValue;
		private int _CurTaskValue;

		#endregion

		#region 私有方法

		private string getCurProgressInfo()
		{
			return "基础数据加载第" + _MainMaxValue + "项总件数" + (_MainCurValue + 1) + "条";
		}

		private bool needUpdate(SysBaseDataTypeEnum t)
		{
			switch (t)
			{
				case SysBaseDataTypeEnum.Sys_sysConfig:
				case SysBaseDataTypeEnum.Sys_sysInfo:
				case SysBaseDataTypeEnum.Sys_shipCompany:
				case SysBaseDataTypeEnum.Sys_sysShipCompany:
				case SysBaseDataTypeEnum.Sys_shipCompanyRel:
					//强制更新
					return true;
			}
			DateTime lastTime = _myDao.GetLastUpdateTime(t);
			if ((DateTime.Now - lastTime).TotalDays >= 7)
				return true;
			else
				return false;
		}

		private void updateEntity(SysBaseDataTypeEnum t)
		{
			try
			{
				switch (t)
				{
					case SysBaseDataTypeEnum.Sys_address:
						updateSysBaseData<Request.Address.AddressGetUpdateRequest, Response.Address.GetAddressListResponse,
							Response.Address.AddressDTO, Sys_address>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sysAddress:
						updateSysBaseData<Request.Address.SysAddressGetUpdateRequest, Response.Address.GetSysSysAddressListResponse,
							Response.Address.SysSysAddressDTO, Sys_sysAddress>(t);
						break;
					case SysBaseDataTypeEnum.Sys_addressRel:
						updateSysBaseData<Request.Address.AddressRelGetUpdateRequest, Response.Address.GetSysAddressRelListResponse,
							Response.Address.SysAddressRelDTO, Sys_addressRel>(t);
						break;
					case SysBaseDataTypeEnum.Sys_conditionMap:
						updateSysBaseData<Request.Engine.ConditionMapGetUpdateRequest, Response.Engine.GetConditionMapListResponse,
							Response.Engine.ConditionMapDTO, Sys_conditionMap>(t);
						break;
					case SysBaseDataTypeEnum.Sys_dataOpeType:
						updateSysBaseData<Request.Engine.DataOpeTypeGetUpdateRequest, Response.Engine.GetSysDataOpeTypeListResponse,
							Response.Engine.SysDataOpeTypeDTO, Sys_dataOpeType>(t);
						break;
					case SysBaseDataTypeEnum.Sys_district:
						updateSysBaseData<Request.District.DistrictGetUpdateRequest, Response.District.GetSysDistrictListResponse,
							Response.District.SysDistrictDTO, Sys_district>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sysDistrict:
						updateSysBaseData<Request.District.SysDistrictGetUpdateRequest,
							Response.District.GetSysSysDistrictListResponse, Response.District.SysSysDistrictDTO, Sys_sysDistrict>(t);
						break;
					case SysBaseDataTypeEnum.Sys_districtRel:
						updateSysBaseData<Request.District.DistrictRelGetUpdateRequest,
							Response.District.GetSysDistrictRelListResponse, Response.District.SysDistrictRelDTO, Sys_districtRel>(t);
						break;
					case SysBaseDataTypeEnum.Sys_elementPropertyType:
						updateSysBaseData<Request.Engine.ElementPropertyTypeGetUpdateRequest,
							Response.Engine.GetSysElementPropertyTypeListResponse, Response.Engine.SysElementPropertyTypeDTO,
							Sys_elementPropertyType>(t);
						break;
					case SysBaseDataTypeEnum.Sys_enumItem:
						updateSysBaseData<Request.Enum.EnumItemGetUpdateRequest, Response.Enum.GetSysEnumItemListResponse,
							Response.Enum.SysEnumItemDTO, Sys_enumItem>(t);
						break;
					case SysBaseDataTypeEnum.Sys_enumitemRel:
						updateSysBaseData<Request.Enum.EnumitemRelGetUpdateRequest, Response.Enum.GetSysEnumitemRelListResponse,
							Response.Enum.SysEnumitemRelDTO, Sys_enumitemRel>(t);
						break;
					case SysBaseDataTypeEnum.Sys_enumType:
						updateSysBaseData<Request.Enum.EnumTypeGetUpdateRequest, Response.Enum.GetSysEnumTypeListResponse,
							Response.Enum.SysEnumTypeDTO, Sys_enumType>(t);
						break;
					case SysBaseDataTypeEnum.Sys_gatherOperate:
						updateSysBaseData<Request.Engine.GatherOperateGetUpdateRequest, Response.Engine.GetSysGatherOperateListResponse,
							Response.Engine.SysGatherOperateDTO, Sys_gatherOperate>(t);
						break;
					case SysBaseDataTypeEnum.Sys_gatherStep:
						updateSysBaseData<Request.Engine.GatherStepGetUpdateRequest, Response.Engine.GetSysGatherStepListResponse,
							Response.Engine.SysGatherStepDTO, Sys_gatherStep>(t);
						break;
					case SysBaseDataTypeEnum.Sys_operateContent:
						updateSysBaseData<Request.Engine.OperateContentGetUpdateRequest, Response.Engine.GetSysOperateContentListResponse,
							Response.Engine.SysOperateContentDTO, Sys_operateContent>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sysConfig:
						updateSysBaseData<Request.Config.SysConfigGetUpdateRequest, Response.Config.GetSysSysConfigListResponse,
							Response.Config.SysSysConfigDTO, Sys_sysConfig>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sysEnumItem:
						updateSysBaseData<Request.Enum.SysEnumItemGetUpdateRequest, Response.Enum.GetSysSysEnumItemListResponse,
							Response.Enum.SysSysEnumItemDTO, Sys_sysEnumItem>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sysInfo:
						updateSysBaseData<Request.Platform.SysInfoGetUpdateRequest, Response.Platform.GetSysSysInfoListResponse,
							Response.Platform.SysSysInfoDTO, Sys_sysInfo>(t);
						break;
					case SysBaseDataTypeEnum.Sys_shipCompany:
						updateSysBaseData<Request.Ship.ShipCompanyGetUpdateRequest, Response.Ship.GetSysShipCompanyListResponse,
							Response.Ship.SysShipCompanyDTO, Sys_shipCompany>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sysShipCompany:
						updateSysBaseData<Request.Ship.SysShipCompanyGetUpdateRequest, Response.Ship.GetSysSysShipCompanyListResponse,
							Response.Ship.SysSysShipCompanyDTO, Sys_sysShipCompany>(t);
						break;
					case SysBaseDataTypeEnum.Sys_shipCompanyRel:
						updateSysBaseData<Request.Ship.ShipCompanyRelGetUpdateRequest, Response.Ship.GetSysShipCompanyRelListResponse,
							Response.Ship.SysShipCompanyRelDTO, Sys_shipCompanyRel>(t);
						break;
					case SysBaseDataTypeEnum.Sys_uploadOperate:
						updateSysBaseData<Request.Engine.UploadOperateGetUpdateRequest, Response.Engine.GetSysUploadOperateListResponse,
							Response.Engine.SysUploadOperateDTO, Sys_uploadOperate>(t);
						break;
					case SysBaseDataTypeEnum.Sys_uploadStep:
						updateSysBaseData<Request.Engine.UploadStepGetUpdateRequest, Response.Engine.GetSysUploadStepListResponse,
							Response.Engine.SysUploadStepDTO, Sys_uploadStep>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sizeDetail:
						updateSysBaseData<Request.Size.SizeDetailListGetUpdateRequest, Response.Size.SizeDetailListGetResponse,
							Response.Size.SizeDetailDTO, Sys_sizeDetail>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sizeGroup:
						updateSysBaseData<Request.Size.SizeGroupListGetUpdateRequest, Response.Size.SizeGroupListGetResponse,
							Response.Size.SizeGroupDTO, Sys_sizeGroup>(t);
						break;
					case SysBaseDataTypeEnum.Sys_sizeGroupType:
						updateSysBaseData<Request.Size.SizeGroupTypeListGetUpdateRequest, Response.Size.SizeGroupTypeListGetResponse,
							Response.Size.SizeGroupTypeDTO, Sys_sizeGroupType>(t);
						break;
					case SysBaseDataTypeEnum.PropertyKeyName:
						updatePropertyKeyName();
						break;
					case SysBaseDataTypeEnum.Tool_ProductsInfo:
						updateTool_ProductsInfo(t);
						break;
					default:
						throw new Exception("基础数据" + t + "类型未处理更新代码！");
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("基础数据" + t.ToString() + "更新时出错", ex);
			}
		}

		private int getUpdateCount(GetToolProductResponse m)
		{
			int i = 0;
			if (m == null)
				return i;
			if (m.Tool_sortList != null)
				i += m.Tool_sortList.Length;
			if (m.Tool_productsInfoList != null)
				i += m.Tool_productsInfoList.Length;
			if (m.Tool_productSortList != null)
				i += m.Tool_productSortList.Length;
			if (m.Tool_relList != null)
				i += m.Tool_relList.Length;
			if (m.Tool_SysInfoList != null)
				i += m.Tool_SysInfoList.Length;
			return i;
		}

		private int updateTool_productsInfo(Renrafen.ApiClient.Upgrade.Tool_productsInfo[] productsInfoList, int mainMaxValue, int mainCurValue)
		{
			if (productsInfoList == null || productsInfoList.Length <= 0)
				return 0;
			int count = productsInfoList.Length;
			Renrafen.ApiClient.Upgrade.Tool_productsInfo temp = null;
			Renrafen.ToolBox.DbEntity.Tool_productsInfo daoT = null;
			for (int i = 0; i < count; i++)
			{
				temp = productsInfoList[i];
				daoT = new Renrafen.ToolBox.DbEntity.Tool_productsInfo();
				daoT.Chargemode = temp.Chargemode;
				daoT.Code = temp.Code;
				daoT.Company = temp.Company;
				daoT.Del = temp.Del;
				daoT.Description = temp.Description;
				daoT.Id = temp.Id;
				daoT.IndexUrl = temp.Indexurl;
				daoT.Ispub = temp.Ispub;
				daoT.Isrecommend = temp.Isrecommend;
				daoT.Modifytime = temp.Modifytime;
				daoT.Name = temp.Name;
				daoT.Newver = temp.Newver;
				daoT.Pic = temp.Pic;
				daoT.Pubtime = temp.Pubtime;
				daoT.Summary = temp.Summary;
				daoT.Types = temp.Types;
				daoT.Usecount = temp.Usecount;
				_myDao.InsertOrUpdateEntity(daoT);
				//进度
				_CurTaskValue = getCurValueByPer(mainMaxValue, mainCurValue + i + 1);
				this.onProgressChanged();
			}
			_myDao.DeleteToolProductWhichHasDel();
			return productsInfoList.Length;
		}

		private int updateTool_SysInfo(Renrafen.ApiClient.Upgrade.Tool_SysInfo[] sysList, int mainMaxValue, int mainCurValue,
			IList<string> validToolCodeList)
		{
			if (sysList == null || sysList.Length <= 0)
				return 0;
			int count = sysList.Length;
			Renrafen.ApiClient.Upgrade.Tool_SysInfo temp = null;
			Renrafen.ToolBox.DbEntity.Tool_SysInfo daoT = null;
			IList<Renrafen.ToolBox.DbEntity.Tool_SysInfo> daoList = new List<Renrafen.ToolBox.DbEntity.Tool_SysInfo>();
			for (int i = 0; i < count; i++)
			{
				temp = sysList[i];
				daoT = new Renrafen.ToolBox.DbEntity.Tool_SysInfo();
				daoT.Id = temp.Id;
				daoT.Modifytime = temp.Modifytime;
				daoT.Sysid = temp.Sysid;
				daoT.Toolcode = temp.Toolcode;
				daoT.Toolname = temp.Toolname;
				daoList.Add(daoT);
			}
			_myDao.UpdateToolSys(daoList, validToolCodeList);
			//进度
			_CurTaskValue = getCurValueByPer(mainMaxValue, mainCurValue + count);
			this.onProgressChanged();
			return sysList.Length;
		}

		private int updateTool_Rel(Renrafen.ApiClient.Upgrade.Tool_rel[] relList, int mainMaxValue, int mainCurValue,
			IList<string> validToolCodeList)
		{
			if (relList == null || relList.Length <= 0)
				return 0;
			int count = relList.Length;
			Renrafen.ApiClient.Upgrade.Tool_rel temp = null;
			Renrafen.ToolBox.DbEntity.Tool_rel daoT = null;
			IList<Renrafen.ToolBox.DbEntity.Tool_rel> daoList = new List<Renrafen.ToolBox.DbEntity.Tool_rel>();
			for (int i = 0; i < count; i++)
			{
				temp = relList[i];
				daoT = new Renrafen.ToolBox.DbEntity.Tool_rel();
				daoT.Id = temp.Id;
				daoT.Modifytime = temp.Modifytime;
				daoT.Reltoolcode = temp.Reltoolcode;
				daoT.Toolcode = temp.Toolcode;
				daoList.Add(daoT);
			}
			_myDao.UpdateToolRel(daoList, validToolCodeList);
			//进度
			_CurTaskValue = getCurValueByPer(mainMaxValue, mainCurValue + count);
			this.onProgressChanged();
			return relList.Length;
		}

		private int updateTool_ProductSort(Renrafen.ApiClient.Upgrade.Tool_productSort[] toolProductSortList, int mainMaxValue, int mainCurValue,
			IList<string> validToolCodeList)
		{
			if (toolProductSortList == null || toolProductSortList.Length <= 0)
				return 0;
			int count = toolProductSortList.Length;
			Renrafen.ApiClient.Upgrade.Tool_productSort temp = null;
			Renrafen.ToolBox.DbEntity.Tool_productSort daoT = null;
			IList<Renrafen.ToolBox.DbEntity.Tool_productSort> daoList = new List<Renrafen.ToolBox.DbEntity.Tool_productSort>();
			for (int i = 0; i < count; i++)
			{
				temp = toolProductSortList[i];
				daoT = new Renrafen.ToolBox.DbEntity.Tool_productSort();
				daoT.Del = temp.Del;
				daoT.Id = temp.Id;
				daoT.Modifytime = temp.Modifytime;
				daoT.Productcode = temp.Productcode;
				daoT.Sortcode = temp.Sortcode;
				daoList.Add(daoT);
			}
			_myDao.UpdateToolProductSort(daoList, validToolCodeList);
			//进度
			_CurTaskValue = getCurValueByPer(mainMaxValue, mainCurValue + count);
			this.onProgressChanged();
			return toolProductSortList.Length;
		}

		private int updateTool_Sort(Renrafen.ApiClient.Upgrade.Tool_sort[] sortList, int mainMaxValue, int mainCurValue)
		{
			if (sortList == null || sortList.Length <= 0)
				return 0;
			int count = sortList.Length;
			Renrafen.ApiClient.Upgrade.Tool_sort temp = null;
			Renrafen.ToolBox.DbEntity.Tool_sort daoT = null;
			for (int i = 0; i < count; i++)
			{
				temp = sortList[i];
				daoT = new Renrafen.ToolBox.DbEntity.Tool_sort();
				daoT.Code = temp.Code;
				daoT.Del = temp.Del;
				daoT.Id = temp.Id;
				daoT.Levels = temp.Levels;
				daoT.Modifytime = temp.Modifytime;
				daoT.Name = temp.Name;
				daoT.Parentcode = temp.Parentcode;
				daoT.Parentid = temp.Parentid;
				_myDao.InsertOrUpdateEntity(daoT);
				//进度
				_CurTaskValue = getCurValueByPer(mainMaxValue, mainCurValue + i + 1);
				this.onProgressChanged();
			}
			_myDao.DeleteToolSortWhichHasDel();
			return sortList.Length;
		}

		private IList<string> getToolCodeList(Renrafen.ApiClient.Upgrade.Tool_productsInfo[] productsInfoList)
		{
			IList<string> codeList = new List<string>();
			if (productsInfoList == null || productsInfoList.Length <= 0)
				return codeList;
			for (int i = 0; i < productsInfoList.Length; i++)
			{
				codeList.Add(productsInfoList[i].Code);
			}
			return codeList;
		}

		/// <summary>属性键名数据单独同步</summary>
		private void updatePropertyKeyName()
		{
			SysBaseDataTypeEnum baseDataType = SysBaseDataTypeEnum.PropertyKeyName;
			this.onProgressChanged();
			BaseDataSyncer dao = new BaseDataSyncer(_myDao);
			dao.SyncType(baseDataType);
			this.onProgressChanged();
		}

		/// <summary>
		/// Tool_ProductsInfo的数据特殊处理，因为这个会有其他的关联
		/// </summary>
		/// <param name="baseDataType"></param>
		private void updateTool_ProductsInfo(SysBaseDataTypeEnum baseDataType)
		{
			DateTime lastTime = _myDao.GetLastUpdateTime(baseDataType);
			GetToolProductResponse m = UpgradeService.GetToolProduct(GetSessionSequence(), lastTime);
			if (!m.IsError)
			{
				_CurTaskValue = _CurTaskMaxValue / 2;//Tool_ProductsInfo的数据比较特殊，前一半基本不怎么变化，另一半进行一次进度
				this.onProgressChanged();
				int valueCount = getUpdateCount(m);
				int valueCur = 0;
				IList<string> validToolCodeList = getToolCodeList(m.Tool_productsInfoList);
				valueCur += updateTool_ProductSort(m.Tool_productSortList, valueCount, valueCur, validToolCodeList);
				valueCur += updateTool_Rel(m.Tool_relList, valueCount, valueCur, validToolCodeList);
				valueCur += updateTool_SysInfo(m.Tool_SysInfoList, valueCount, valueCur, validToolCodeList);
				valueCur += updateTool_productsInfo(m.Tool_productsInfoList, valueCount, valueCur);
				valueCur += updateTool_Sort(m.Tool_sortList, valueCount, valueCur);
				_myDao.UpdateLastUpdateTime(baseDataType, DataConvert.ToDateTime(m.LastUpdateTime));
				_myDao.SaveTool_pubScopUser(m.Tool_pubScopUserList);
			}
			else
			{
				Log.WriteLog("更新工具时获取数据出错，错误原因：" + m.ErrorMessage);
			}
			_CurTaskValue = _CurTaskMaxValue;//整个任务完成
			this.onProgressChanged();
		}

		/// <summary>
		/// 获取SopConnectToken
		/// </summary>
		protected string ServerUrl
		{
			get
			{
				if (string.IsNullOrEmpty(_SopToken))
				{
					_SopToken = AppConfig.GetConfig("SystemBaseConfig", "SopToken",
						"YOUR_SOP_TOKEN");
				}
				return _SopToken;
			}
		}
		private string _SopToken;

		/// <summary>
		/// 获取后台接口登录sequence
		/// </summary>
		/// <returns></returns>
		protected string GetSessionSequence()
		{
			string user = Base64.FromBase64(Base16.FromBase16(""));
			string pwd = Base64.FromBase64(Base16.FromBase16(""));
			string sequence = string.Empty;
			Request.Login.LoginRequest request = new LoginRequest(ServerUrl);
			request.UserName = user;
			request.Password = Renrafen.CommonUtil.MD5Crypt.Encrypt(pwd);
			LoginResponse response = request.GetResponse();
			if (response.IsOk)
				sequence = response.Sequence;
			return sequence;
		}

		private void updateSysBaseData<TGetUpdateRequest, TGetResp, TDTO, TEntity>(SysBaseDataTypeEnum baseDataType)
			where TGetUpdateRequest : Renrafen.ApiClient.Request.BaseGetUpdateRequest<TGetResp>
			where TGetResp : Renrafen.ApiClient.Response.BaseGetResponse<TDTO>
			where TDTO : Renrafen.ApiClient.BaseDTO
			where TEntity : BaseEntity
		{
			#region 判断是否需要更新
			if (!needUpdate(baseDataType))
				return;
			this.onProgressChanged();
			BaseDataSyncer dao = new BaseDataSyncer(_myDao);
			dao.SyncType(baseDataType);
			this.onProgressChanged();
			#endregion
		}
		#endregion

		#region 私有方法

		private int getCurValueByPer(int mainMaxValue, int mainCurValue)
		{
			return
				Renrafen.CommonUtil.DataConvert.ToInt((_CurTaskMaxValue / 2) +
												  (double)mainCurValue / mainMaxValue * (_CurTaskMaxValue / 2));
		}

		void execMethod()
		{
			try
			{
				_isInExc = true;
				Thread.Sleep(200);
				Array baseDataTypes = Enum.GetValues(typeof(SysBaseDataTypeEnum));
				_MainMaxValue = 3; //更新系统设置表，属性表，工具表
				_MainCurValue = 0;
				_CurTaskMaxValue = 100;
				_CurTaskValue = 0;
				this.onProgressChanged();
				//更新系统设置表和属性表
				updateEntity(SysBaseDataTypeEnum.Sys_sysConfig);
				updateEntity(SysBaseDataTypeEnum.PropertyKeyName);
				_MainCurValue++;
				foreach (SysBaseDataTypeEnum item in baseDataTypes)
				{
					if (!_isInExc)
						break;
					if (item == SysBaseDataTypeEnum.PropertyKeyName)
						continue;
					if (item == SysBaseDataTypeEnum.Sys_sysConfig)
						continue;
					_CurTaskMaxValue = 100;
					_CurTaskValue = 0;
					this.onProgressChanged();
					updateEntity(item);
					_MainCurValue++;
				}
				onProgressFinish(true, null);
			}
			catch (Exception ex)
			{
				onProgressFinish(false, "基础数据加载异常，原因：");
				Log.WriteLog(ex);
			}
			finally
			{
				Thread.CurrentThread.Abort();
			}
		}

		private delegate void ProgressFinishInvoker(bool suc, string errMsg);

		void onProgressFinish(bool suc, string errMsg)
		{
			if (_isInExc)
			{
				_isInExc = false;
				if (Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired)
					Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.Invoke(new ProgressFinishInvoker(raiseProgressFinish), new object[] { suc, errMsg });
				else
					raiseProgressFinish(suc, errMsg);
			}
		}

		void raiseProgressFinish(bool suc, string errMsg)
		{
			if (_SysBaseDataProgressFinishHanlder != null)
				_SysBaseDataProgressFinishHanlder(suc, errMsg);
		}

		private delegate void ProgressChangedInvoker(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo);

		void onProgressChanged()
		{
			int m0 = _MainMaxValue;
			int m1 = _MainCurValue;
			if (m1 > m0)
				m1 = m0;
			int c0 = _CurTaskMaxValue;
			int c1 = _CurTaskValue;
			string str = getCurProgressInfo();
			if (Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired)
				Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.Invoke(new ProgressChangedInvoker(raiseProgressChanged), new object[] { m0, m1, c0, c1, str });
			else
				raiseProgressChanged(m0, m1, c0, c1, str);
		}

		void raiseProgressChanged(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo)
		{
			if (_SysBaseDataProgressChangedHanlder != null)
				_SysBaseDataProgressChangedHanlder(mainMaxValue, mainCurValue, curTaskMaxValue, curTaskValue, curProgressInfo);
		}
		#endregion
	}
}
