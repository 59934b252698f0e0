/*
 * Handles the new-game screen's buttons, where each one pops the top screen and the two start
 * buttons set StoryModeSubModulePatch.Vanilla before invoking StartGameAction.
 */
using System;
using TaleWorlds.Engine.Screens;
using TaleWorlds.Library;

namespace FreePlay
{
    public class NewGameViewModel : TaleWorlds.Library.ViewModel
    {
        public NewGameViewModel()
        {
        }

        public Action StartGameAction { get; set; }

        public void CancelClick()
        {
            ScreenManager.PopScreen();
        }

        public void FreePlayClick()
        {
            ScreenManager.PopScreen();
            // Vanilla is set before StartGameAction runs, so the game being started sees the
            // chosen mode.
            StoryModeSubModulePatch.Vanilla = false;
            StartGameAction.Invoke();
        }

        public void StoryModeClick()
        {
            ScreenManager.PopScreen();
            StoryModeSubModulePatch.Vanilla = true;
            StartGameAction.Invoke();
        }
    }
}
