using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Diagnostics;
using System.Net;
using Microsoft.Win32;


namespace UpdateUtil
{
	public class Update
	{
		private IList updatedFiles;
		
		public IList UpdatedFiles
		{
			get
			{
				return updatedFiles;
			}
		}
		
		public void UpdateFiles(UpdateFileList updateFileList)
		{
			IList lstUpdateFiles=updateFileList.UpdateFiles;
			try
			{
				if(lstUpdateFiles!=null && lstUpdateFiles.Count>0)
				{
					UpdateFile oneUpdateFile=null;
					for(int i=0;i<lstUpdateFiles.Count;i++)
					{
						oneUpdateFile=(UpdateFile)updateFileList.UpdateFiles[i];
						UpdteOneFile(oneUpdateFile);
					}
					DelBackupFiles(updateFileList.UpdateFiles);
				}
			}
			catch(Exception e)
			{
				UpdateLog.ErrorHandler("升级失败",e);
				RestoreFiles(lstUpdateFiles);
				DelBackupFiles(lstUpdateFiles);
				UpdateException ue=new UpdateException(e.StackTrace);
				throw ue;
			}
			finally
			{
				DeleteDownloadFiles();
			}
		}

		/// <summary>
		/// 删除下载的文件
		/// </summary>
		private void DeleteDownloadFiles()
		{
			string storedFolderName=GetStoredFolderName();
			if(Directory.Exists(storedFolderName))
			{
				string[] strFiles=Directory.GetFiles(storedFolderName);
				if(strFiles==null)
					return;
				for(int i=0;i<strFiles.Length;i++)
				{
					File.Delete(strFiles[i]);							
				}
			}
		}


		
		/// <summary>
		/// 更新一个文件
		/// </summary>
		/// <param name="updateFile"></param>
		private void UpdteOneFile(UpdateFile updateFile)
		{
			string installFullName=GetInstallFullName(updateFile);
			if(installFullName!=null && installFullName.Length>0)
			{
				Util.SetFileAttribute(installFullName);  //设置可写
				BackUpFile(installFullName);
				string storedFileFullName=GetStoredFileFullName(updateFile);
				CopyFile(storedFileFullName, installFullName);
				if(updateFile.NeedReg==1)
				{
					RegFile(installFullName, updateFile.Version);
				}
				if(updatedFiles==null)
				{
					updatedFiles=new ArrayList();
				}
				updatedFiles.Add(updateFile);
			}
			
		}

		
		/// <summary>
		/// 获取文件的安装位置
		/// </summary>
		/// <param name="updateFile"></param>
		/// <returns></returns>
		private string GetInstallFullName(UpdateFile updateFile)
		{
			string installFullName=null;
			
			try
			{
				if(updateFile.Path.ToLower()=="@system")
				{
					installFullName=System.Environment.SystemDirectory+"\\"+updateFile.Name;
				}
				else if (updateFile.Path!= "")
				{
					installFullName=AppStartupInfo.AppBasePath+"\\"+updateFile.Path+updateFile.Name;

					if(!Directory.Exists(AppStartupInfo.AppBasePath+"\\"+updateFile.Path))
					{
						Directory.CreateDirectory(AppStartupInfo.AppBasePath+"\\"+updateFile.Path);
					}
				}
				else
				{
					installFullName=AppStartupInfo.AppBasePath+"\\"+updateFile.Name;
				}
			}
			catch(System.Net.WebException webEx)
			{
				UpdateLog.ErrorHandler("下载更新文件出错",webEx);
				DownloadException de=new DownloadException(webEx.StackTrace);
				throw de;
			}
			return installFullName;
		}

		
		/// <summary>
		/// 获取存储的文件的当前路径
		/// </summary>
		/// <param name="updateFile"></param>
		/// <returns></returns>
		private string GetStoredFileFullName(UpdateFile updateFile)
		{
			string storedFileFullName=null;
			if(updateFile!=null)
			{
				storedFileFullName=UpdateConfig.StartPath;
				if(storedFileFullName.EndsWith("\\"))
				{
					storedFileFullName=storedFileFullName+"Temp\\"+updateFile.UuidName;
				}
				else
				{
					storedFileFullName=storedFileFullName+"\\Temp\\"+updateFile.UuidName;
				}
			}
			return storedFileFullName;
		}


		/// <summary>
		/// 获取存储的文件的文件夹路径
		/// </summary>
		/// <returns></returns>
		private string GetStoredFolderName()
		{
			string storedFolderFullName=UpdateConfig.StartPath;
			if(storedFolderFullName.EndsWith("\\"))
			{
				storedFolderFullName=storedFolderFullName+"Temp\\";
			}
			else
			{
				storedFolderFullName=storedFolderFullName+"\\Temp\\";
			}
			return storedFolderFullName;
		}


		/// <summary>
		/// 注册
		/// </summary>
		/// <param name="fileFullName"></param>
		/// <param name="version"></param>
		private void RegFile(string fileFullName,string version) 
		{
			if(File.Exists(fileFullName)==true)
			{
				string m_parentKeyName="Daltetec";

				if(Renrafen.CommonUtil.RegisterCom.Register(fileFullName, m_parentKeyName,"拼多多上货助理","http://www.vendor.example") == false) 
				{
					FileInfo fi=new FileInfo(fileFullName);
					
					string assemblyName=fi.Name.Remove(fi.Name.Length-4,4);
					
					RegistryKey rootKey=Registry.LocalMachine;
					
					string m_subKey="SOFTWARE\\"+m_parentKeyName+"\\"+assemblyName;
					RegistryKey subKey=null;
					if(isHaveSubKey(rootKey.GetSubKeyNames(), assemblyName))
					{
						subKey=rootKey.OpenSubKey(m_subKey);
					}
					else 
					{
						subKey=rootKey.CreateSubKey(m_subKey);
					}
								
					if(subKey!=null)
					{					
						subKey.SetValue("FileVersion", version);
						subKey.SetValue("FilePath", fileFullName);
					}						
					subKey.Close();
				}
			}
						
		}

		private bool isHaveSubKey(string[] strAllKeyName, string strFindKey)
		{
			bool isHave=false;
			if(strAllKeyName!=null && strAllKeyName.Length>0 && strFindKey.Length>0)
			{
				for(int i=0;i<strAllKeyName.Length;i++)
				{
					if(strAllKeyName[i].ToLower()==strFindKey)
					{
						isHave=true;
						break;
					}
				}
			}
			return isHave;
		}
		
		/// <summary>
		/// 备份文件
		/// </summary>
		/// <param name="fileFullName"></param>
		private void BackUpFile(string fileFullName)
		{
			if(File.Exists(fileFullName))
			{
				File.Copy(fileFullName, fileFullName +".bak",true);
			}
		}

		/// <summary>
		/// 还原文件
		/// </summary>
		/// <param name="lstUpdateFiles"></param>
		private void RestoreFiles(IList lstUpdateFiles)
		{
			if(lstUpdateFiles!=null && lstUpdateFiles.Count>0)
			{
				string fileFullName=null;
				UpdateFile oneUpdateFile=null;
				for(int i=lstUpdateFiles.Count-1;i>-1;i--)
				{
					oneUpdateFile=(UpdateFile)lstUpdateFiles[i];
					fileFullName=GetInstallFullName(oneUpdateFile);
					if(fileFullName!=null && File.Exists(fileFullName))
					{
						string backupName=fileFullName +".bak";
						if(File.Exists(backupName))
						{
							Util.SetFileAttribute(fileFullName);
							File.Delete(fileFullName);
							FileInfo fi=new FileInfo(backupName);
							fi.MoveTo(fileFullName);
						}
					}
				}
			}
		}


		/// <summary>
		/// 删除备份文件
		/// </summary>
		/// <param name="lstUpdateFiles"></param>
		private void DelBackupFiles(IList lstUpdateFiles)
		{
			if(lstUpdateFiles!=null && lstUpdateFiles.Count>0)
			{
				string fileFullName=null;
				UpdateFile oneUpdateFile=null;
				for(int i=lstUpdateFiles.Count-1;i>-1;i--)
				{
					oneUpdateFile=(UpdateFile)lstUpdateFiles[i];
					fileFullName=GetInstallFullName(oneUpdateFile);
					if(fileFullName!=null && File.Exists(fileFullName))
					{
						string backupName=fileFullName +".bak";
						if(File.Exists(backupName))
						{
							Util.SetFileAttribute(backupName);
							File.Delete(backupName);
						}
					}
				}
			}
		}




		private void CopyFile(string ordiFileName, string desFileName)
		{
            if (ordiFileName != null && desFileName != null)
            {
                if (File.Exists(ordiFileName))
                {
                    Util.SetFileAttribute(ordiFileName);

                    File.Copy(ordiFileName, desFileName, true);
                    File.Delete(ordiFileName);
                }
            }
		}
		
	}
}
