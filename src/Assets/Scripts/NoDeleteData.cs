using UnityEngine;

/// <summary>
/// Serializable so the save system can write and reload it.
/// </summary>
[System.Serializable]
class NoDeleteData
{
    // completeRoutes == 0 - no completed routes
    // completeRoutes == 1 - completed normal route
    // completeRoutes == 2 - unlocked option to play chara routes
    // completeRoutes == 3 - unlocked option to partake genocide route
    // completeRoutes == 4 - completed genocide route
    public int completeRoutes; // used to determine if the player has completed any route and opened specific additions

}
