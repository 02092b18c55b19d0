/*
 * Game-pad helper for the pause menu; it works as the main menu's ControlPadMenu does.
 * I2PauseMenuManager keeps inMainMenu (the pause panel), inSettings and inLoad (the confirmation
 * panel) in step with the panel it shows and clears gamePadOnce whenever it changes panel; all
 * three are false while the game runs.
 */
public class ControlPadMainGame : ControlPadMenu
{
}
