using UnityEngine;

/// <summary>
/// Store the highscores
/// </summary>
[System.Serializable]
public class highscore
{
   /// <summary>
   /// Stored on its own; the live high score is kept in PlayerPrefs.
   /// </summary>
   public int hscore;
}
