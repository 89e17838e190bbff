/*
 * On press, runs the base handler and then has LevelPropertyManager finish the game; its
 * level-load subscription only removes itself.
 */
using UnityEngine;

public class FinishGameCommand : ButtonCommand {

    void Start()
    {
        LevelEventController.levelLoaded += HandleLevelLoaded;
    }

    void HandleLevelLoaded()
    {
        LevelEventController.levelLoaded -= HandleLevelLoaded;
    }

    protected override void HandlePressed(Button button) {
        base.HandlePressed(button);
        LevelPropertyManager.Instance.FinishGame();
    }

}
