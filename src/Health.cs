using UnityEngine;

/// <summary>
/// Holds the player's health.
/// </summary>
public class Health
{
    /// <summary>
    /// Static so it carries across scenes and into save files; a new game sets it to 100.
    /// </summary>
    public static int health;
}
