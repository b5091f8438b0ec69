using UnityEngine;

/// <summary>
/// Was created for saving the high scores var to the file, for easy storage of high score.
/// </summary>
public class highandsavescore : MonoBehaviour
{
    /// <summary>
    /// This holds serializable data only and has no behaviour of its own.
    /// </summary>
    public highscore HIGHSCORE;
    public playerdata DATA;

}
