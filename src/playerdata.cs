using UnityEngine;


/// <summary>
/// The scores are stored & played with the help of this script
/// </summary>
[System.Serializable]
public class playerdata
{
    /// <summary>
    /// The field names are the JSON keys, so renaming one breaks existing save files.
    /// </summary>
    public int score;
    public int health;
    public int no_of_collisions;
    public int timeleft;
    public int highscore;
}
