using System;
using Renrafen.ToolBox.Common;

namespace SkinPresenters
{
    internal interface ISkinPresenter : IPresenterBase
    {
        void Start();

        void OnChangeSkin(string skinName);

        void StartChangeSkin();

        void Stop();

        /// <summary>
        /// Uses the plain EventHandler signature, so no skin name travels with the event.
        /// </summary>
        event EventHandler SkinChanged;

        string GetCurSkinBackFile();
    }
}
