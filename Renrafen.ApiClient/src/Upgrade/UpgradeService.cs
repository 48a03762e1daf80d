using System;
using System.Collections.Generic;

namespace Renrafen.ApiClient.Upgrade
{
	/// <summary>
	/// 工具与程序的升级服务
	/// </summary>
	public static class UpgradeService
	{
		public static string Domain { get; set; }

		/// <summary>
		/// 工具是否需要下载或升级：取比本地版本新的文件列表
		/// </summary>
		/// <param name="productCode">工具代码</param>
		/// <param name="curVer">本地版本</param>
		/// <param name="sequence">登录序列</param>
		/// <param name="hasNewVer">服务器上有新版本</param>
		/// <param name="indexUrl">工具入口（相对路径）</param>
		/// <param name="fileList">需下载的文件</param>
		public static bool NeedUpdate(string productCode, string curVer, string sequence, out bool hasNewVer, out string indexUrl, out IList<FileBean> fileList)
		{
			GetUpradeFileListResponse resp = GetUpradeFileList(productCode, curVer);
			if (resp.IsError)
				throw new Exception(resp.ErrorMessage);
			hasNewVer = resp.FileList != null && resp.FileList.Length > 0;
			indexUrl = resp.IndexUrl;
			fileList = new List<FileBean>(resp.FileList ?? new FileBean[0]);
			return hasNewVer;
		}

		/// <summary>
		/// 取比本地版本新的升级文件列表
		/// </summary>
		public static GetUpradeFileListResponse GetUpradeFileList(string productCode, string curVer)
		{
			return new ServiceRequest<GetUpradeFileListResponse>(Domain, "GetUpradeFileList", "productCode", productCode, "curVer", curVer).GetResponse();
		}

		/// <summary>
		/// 取上次更新后变动的工具目录
		/// </summary>
		public static GetToolProductResponse GetToolProduct(string sequence, DateTime lastTime)
		{
			return new ServiceRequest<GetToolProductResponse>(Domain, "GetToolProduct", "sequence", sequence, "lastTime", lastTime.ToString("yyyy-MM-dd HH:mm:ss")).GetResponse();
		}

		/// <summary>
		/// 工具使用次数加一
		/// </summary>
		public static UpdateProductUseCountResponse UpdateProductUseCount(string sequence, string productCode)
		{
			return new ServiceRequest<UpdateProductUseCountResponse>(Domain, "UpdateProductUseCount", "sequence", sequence, "productCode", productCode).GetResponse();
		}
	}

	/// <summary>
	/// 升级文件
	/// </summary>
	public class FileBean
	{
		public string Name { get; set; }

		/// <summary>
		/// 本地相对目录（client/framework为系统目录）
		/// </summary>
		public string Path { get; set; }

		/// <summary>
		/// 下载路径（相对下载域名）
		/// </summary>
		public string FilePath { get; set; }

		public string UuidName { get; set; }

		public string Md5 { get; set; }

		public long Size { get; set; }

		public string Version { get; set; }

		/// <summary>
		/// 1：安装后需注册（COM组件）
		/// </summary>
		public int NeedReg { get; set; }
	}

	public class GetUpradeFileListResponse : BaseResponse
	{
		public FileBean[] FileList { get; set; }

		public string LatestVer { get; set; }

		public string IndexUrl { get; set; }
	}

	public class UpdateProductUseCountResponse : BaseResponse
	{
		public int UseCount { get; set; }
	}

	public class GetToolProductResponse : BaseResponse
	{
		public Tool_productsInfo[] Tool_productsInfoList { get; set; }

		public Tool_SysInfo[] Tool_SysInfoList { get; set; }

		public Tool_rel[] Tool_relList { get; set; }

		public Tool_productSort[] Tool_productSortList { get; set; }

		public Tool_sort[] Tool_sortList { get; set; }

		public Tool_pubScopUser[] Tool_pubScopUserList { get; set; }

		public string LastUpdateTime { get; set; }
	}

	public class Tool_productsInfo
	{
		public int Id { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
		public int Types { get; set; }
		public int Chargemode { get; set; }
		public string Company { get; set; }
		public int Del { get; set; }
		public string Description { get; set; }
		public string Summary { get; set; }
		public string Indexurl { get; set; }
		public byte[] Pic { get; set; }
		public bool Ispub { get; set; }
		public bool Isrecommend { get; set; }
		public string Newver { get; set; }
		public DateTime Pubtime { get; set; }
		public DateTime Modifytime { get; set; }
		public int Usecount { get; set; }
	}

	public class Tool_SysInfo
	{
		public int Id { get; set; }
		public string Toolcode { get; set; }
		public string Toolname { get; set; }
		public int Sysid { get; set; }
		public DateTime Modifytime { get; set; }
	}

	public class Tool_rel
	{
		public int Id { get; set; }
		public string Toolcode { get; set; }
		public string Reltoolcode { get; set; }
		public DateTime Modifytime { get; set; }
	}

	public class Tool_productSort
	{
		public int Id { get; set; }
		public string Productcode { get; set; }
		public string Sortcode { get; set; }
		public int Del { get; set; }
		public DateTime Modifytime { get; set; }
	}

	public class Tool_sort
	{
		public int Id { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
		public int Levels { get; set; }
		public string Parentcode { get; set; }
		public int Parentid { get; set; }
		public int Del { get; set; }
		public DateTime Modifytime { get; set; }
	}

	/// <summary>
	/// 工具的发布范围用户
	/// </summary>
	public class Tool_pubScopUser
	{
		public string Toolcode { get; set; }
		public string AllowUserName { get; set; }
	}
}
