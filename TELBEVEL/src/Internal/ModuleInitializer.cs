namespace TELBEVEL.Internal
{
    internal class ModuleInitializer
    {
        private static bool initialized;

        /// <summary>
        /// NoInlining keeps this empty method a real call that the JIT cannot fold away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModuleInitializer() { }
    }
}
