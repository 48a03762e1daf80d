using Renrafen.ToolBox.Common;

namespace FlagEntities
{
    class OptionEntity : ViewEntityBase
    {
        #region Public Properties

        public string Caption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => caption;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => caption = value;
        }

        public bool IsSelected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => isSelected;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => isSelected = value;
        }

        #endregion Public Properties

        #region Private Fields

        private string caption;
        private bool isSelected;

        #endregion Private Fields
    }
}
