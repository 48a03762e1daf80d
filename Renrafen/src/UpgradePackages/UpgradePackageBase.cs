namespace UpgradePackages
{
    internal class UpgradePackageBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string BuildDirectoryPath(string e)
        {
            return Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + TextDecoder.StringResolver.Resolve(8772) + e + TextDecoder.StringResolver.Resolve(1996);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string ResolveTargetPath(Renrafen.ApiClient.Upgrade.FileBean e, string o)
        {
            string ae = null;
            // A Path matching this value in any letter case goes to the system directory and is
            // confined there, not to the package folder.
            if (e.Path != null && e.Path.ToLower() == TextDecoder.StringResolver.Resolve(8786))
            {
                ae = System.Environment.SystemDirectory + TextDecoder.StringResolver.Resolve(1996) + e.Name;
                EnsureWithin(System.Environment.SystemDirectory, ae);
            }
            else
            {
                if (!string.IsNullOrEmpty(e.Path))
                {
                    ae = this.BuildDirectoryPath(o) + e.Path;
                    if (!ae.EndsWith(TextDecoder.StringResolver.Resolve(1996)))
                    {
                        ae += TextDecoder.StringResolver.Resolve(1996);
                    }

                    // This is checked before CreateDirectory so that a Path containing ".." never
                    // creates a folder outside the package directory.
                    EnsureWithin(this.BuildDirectoryPath(o), ae);
                    if (!System.IO.Directory.Exists(ae))
                    {
                        System.IO.Directory.CreateDirectory(ae);
                    }

                    ae += e.Name;
                    // This is checked again because Name can climb out of the folder that Path
                    // just passed.
                    EnsureWithin(this.BuildDirectoryPath(o), ae);
                }
                else
                {
                    ae = this.BuildDirectoryPath(o) + e.Name;
                    EnsureWithin(this.BuildDirectoryPath(o), ae);
                }

            }

            return ae;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string ResolveUuidPath(Renrafen.ApiClient.Upgrade.FileBean e, string o)
        {
            string ae = null;
            // A null bean yields a null path rather than throwing.
            if ((object)e != null)
            {
                ae = this.BuildDirectoryPath(o) + TextDecoder.StringResolver.Resolve(8804) + e.UuidName;
                EnsureWithin(this.BuildDirectoryPath(o), ae);
            }

            return ae;
        }

        private static void EnsureWithin(string root, string path)
        {
            // The root gets exactly one trailing separator so that a sibling folder whose name
            // merely begins with the root's name fails the prefix test.
            string fullRoot = System.IO.Path.GetFullPath(root).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(path);
            // GetFullPath has already collapsed any ".." segments, so this compares the real
            // target; the second test lets the root itself through with or without a trailing
            // separator.
            if (!fullPath.StartsWith(fullRoot, System.StringComparison.OrdinalIgnoreCase)
                && !string.Equals(fullPath.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar, fullRoot, System.StringComparison.OrdinalIgnoreCase))
            {
                throw new System.IO.IOException(path);
            }
        }
    }
}
