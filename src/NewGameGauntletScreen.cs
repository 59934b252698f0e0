/*
 * Shows the new-game choice screen by loading the "NewGameScreen" movie, bound to ViewModel, on a
 * Gauntlet layer, then removes that layer and drops both references when the screen finalizes.
 */
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.Engine.Screens;
using TaleWorlds.Library;

namespace FreePlay
{
    internal class NewGameGauntletScreen : ScreenBase
    {
        private GauntletLayer _gauntletLayer;
        public NewGameViewModel ViewModel { get; set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _gauntletLayer = new GauntletLayer(1, "GauntletLayer");
            // ViewModel must be assigned before the screen initializes, because it is bound to the
            // movie here.
            _gauntletLayer.LoadMovie("NewGameScreen", ViewModel);
            _gauntletLayer.InputRestrictions.SetInputRestrictions(true, InputUsageMask.All);
            AddLayer(_gauntletLayer);
        }

        protected override void OnFinalize()
        {
            base.OnFinalize();
            RemoveLayer(_gauntletLayer);
            _gauntletLayer = null;
            ViewModel = null;
        }
    }
}
