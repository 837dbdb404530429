// The main menu's manager: holds the bus that the menu's buttons choose.
using UnityEngine;

public class MainMenuManager : MonoBehaviour
{
    public static int BusIndex;
}
