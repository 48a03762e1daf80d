using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 程序集加载：加载某个目录里的程序集（.dll、.exe），记住已加载的
	/// </summary>
	public class AssemblyLoader
	{
		private static readonly AssemblyLoader singleton = new AssemblyLoader();

		private readonly Dictionary<string, Assembly> loaded = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

		public static AssemblyLoader Singleton
		{
			get { return singleton; }
		}

		/// <summary>
		/// 加载目录里的程序集
		/// </summary>
		/// <param name="path">目录</param>
		/// <param name="withSubDirectories">是否包括子目录（工具目录不限制；程序目录只取本层，不进工具目录）</param>
		/// <param name="onlyNewLoaded">是否只返回这次新加载的（用于注册插件，已注册过的不再返回）；否则返回目录里所有程序集</param>
		public IList<Assembly> LoadAssembliesOnlyInPath(string path, bool withSubDirectories, bool onlyNewLoaded)
		{
			IList<Assembly> result = new List<Assembly>();
			if (!Directory.Exists(path))
			{
				return result;
			}
			lock (loaded)
			{
				foreach (string file in Directory.GetFiles(path, "*.*", withSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
				{
					string extension = Path.GetExtension(file).ToLower();
					if (extension != ".dll" && extension != ".exe")
					{
						continue;
					}
					Assembly assembly;
					if (loaded.TryGetValue(file, out assembly))
					{
						if (!onlyNewLoaded)
						{
							result.Add(assembly);
						}
						continue;
					}
					try
					{
						assembly = FindLoaded(AssemblyName.GetAssemblyName(file)) ?? Assembly.LoadFrom(file);
					}
					catch (BadImageFormatException)
					{
						continue;
					}
					loaded[file] = assembly;
					result.Add(assembly);
				}
			}
			return result;
		}

		private static Assembly FindLoaded(AssemblyName name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.FullName == name.FullName)
				{
					return assembly;
				}
			}
			return null;
		}
	}
}
