/*
 * Tries to unlock achievement 20, marks the doors opened, calls UnlockFrontDoor on both door
 * halves, closes the inventory popup and plays "End Tune". Only the achievement lookup is guarded;
 * the other lookups must find their objects.
 */
using UnityEngine;

public class I2FrontDoorController : MonoBehaviour
{
    public bool isOpened;
    public FrontDoorLeft fdl;
    public FrontDoorRight fdr;
    // Use this for initialization
    void Start()
    {

    }

    public void UnlockFrontDoors()
    {
        try
        {
            GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(20);
        }
        catch
        {
            print("Cant find unlocked");
        }
        isOpened = true;
        fdl.UnlockFrontDoor();
        fdr.UnlockFrontDoor();
        GameObject.Find("InventoryController").GetComponent<InventoryController>().InventoryPopupClose();
        GameObject.Find("End Tune").GetComponent<AudioSource>().Play();
    }
}
