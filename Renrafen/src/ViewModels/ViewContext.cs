namespace ViewModels;

using DownloadSettings;
using Entities;
using Renrafen.ToolBox.Common;
using UseDialogModels;

internal class ViewContext : ViewEntityBase
{
	private UseDialogModel exitApp;

	private OptionEntity backData;

	private DownloadOptions owner;

	private bool isLoaded;

	public UseDialogModel ExitApp
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return exitApp;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			exitApp = value;
		}
	}

	public OptionEntity BackData
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return backData;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			backData = value;
		}
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public DownloadOptions GetOwner()
	{
		return owner;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public void SetOwner(DownloadOptions value)
	{
		owner = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public bool GetIsLoaded()
	{
		return isLoaded;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public void SetIsLoaded(bool value)
	{
		isLoaded = value;
	}
}
