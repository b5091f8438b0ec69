/*
 * Writes the current score, health, time left and collision count to one of four slot files
 * through Savegame, reads that slot back, and raises the PlayerPrefs high score when the saved
 * score beats it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Saves the four seperate save slots.
/// </summary>
public class Saveslots : MonoBehaviour
{
    public void save1(){
        Savegame.saveslot1();
        playerdata data=Savegame.loadslot1();
        // Only a strictly higher score replaces the high score; 0 is used when none is stored yet.
        if(data.score>PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
    }

    public void save2(){
        Savegame.saveslot2();
        playerdata data=Savegame.loadslot2();
        if(data.score>PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
    }

    public void save3(){
        Savegame.saveslot3();
        playerdata data=Savegame.loadslot3();
        if(data.score>PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
    }

    public void save4(){
        Savegame.saveslot4();
        playerdata data=Savegame.loadslot4();
        if(data.score>PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
    }

}
