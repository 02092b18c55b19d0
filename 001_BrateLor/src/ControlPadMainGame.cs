/*
 * Game-pad helper for the pause menu. I2PauseMenuManager keeps inMainMenu (the pause panel),
 * inSettings and inLoad (the confirmation panel) in step with the panel it shows and clears
 * gamePadOnce whenever it changes panel; all three are false while the game runs. The first time
 * the pad or the keys move the menu after that, Update selects the first button of the panel
 * shown through the event system, so navigation has a starting point, and raises gamePadOnce so
 * it happens only once per panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ControlPadMainGame : MonoBehaviour
{
    public bool inMainMenu;
    public bool inSettings;
    public bool inLoad;
    public bool gamePadOnce = false;

    public EventSystem eventSystem;
    public Selectable firstSelectedMain;
    public Selectable firstSelectedSettings;
    public Selectable firstSelectedLoad;

    // Use this for initialization
    void Start()
    {
        if (eventSystem == null)
        {
            try
            {
                eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
            }
            catch
            {
                print("cant find event system");
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!gamePadOnce)
        {
            if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
            {
                // Checked in the same order as the manager does, so when two flags are up the
                // later panel wins.
                if (inMainMenu)
                {
                    eventSystem.SetSelectedGameObject(firstSelectedMain.gameObject);
                    gamePadOnce = true;
                }
                if (inSettings)
                {
                    eventSystem.SetSelectedGameObject(firstSelectedSettings.gameObject);
                    gamePadOnce = true;
                }
                if (inLoad)
                {
                    eventSystem.SetSelectedGameObject(firstSelectedLoad.gameObject);
                    gamePadOnce = true;
                }
            }
        }
    }
}
