using UnityEngine;
using System.IO;

/// <summary>
/// This script contains all the functions for saving and loading game. This stores the game in a file.
/// </summary>
public class Savegame : MonoBehaviour
{

    /// <summary>
    /// Saves the first save slot.
    /// </summary>
    public static void saveslot1(){
        // Each slot is its own JSON file under the persistent data folder, named saves1 to saves4.
        string path=Application.persistentDataPath+"/saves1";
        // Takes a snapshot of the static state; the stored highscore field is left at 0.
        playerdata data=new playerdata();
        data.score=Score.score;
        data.health=Health.health;
        data.timeleft=Timer.timeleft;
        data.no_of_collisions=script.count;
        // Overwrites any earlier save in this slot without asking.
        File.WriteAllText(path,JsonUtility.ToJson(data));
    }

    /// <summary>
    /// Saves the second save slot.
    /// </summary>
    public static void saveslot2(){
        string path=Application.persistentDataPath+"/saves2";
        playerdata data=new playerdata();
        data.score=Score.score;
        data.health=Health.health;
        data.timeleft=Timer.timeleft;
        data.no_of_collisions=script.count;
        File.WriteAllText(path,JsonUtility.ToJson(data));
    }

    /// <summary>
    /// Saves the third save slot.
    /// </summary>
    public static void saveslot3(){
        string path=Application.persistentDataPath+"/saves3";
        playerdata data=new playerdata();
        data.score=Score.score;
        data.health=Health.health;
        data.timeleft=Timer.timeleft;
        data.no_of_collisions=script.count;
        File.WriteAllText(path,JsonUtility.ToJson(data));
    }

    /// <summary>
    /// Saves the fourth save slot.
    /// </summary>
    public static void saveslot4(){
        string path=Application.persistentDataPath+"/saves4";
        playerdata data=new playerdata();
        data.score=Score.score;
        data.health=Health.health;
        data.timeleft=Timer.timeleft;
        data.no_of_collisions=script.count;
        File.WriteAllText(path,JsonUtility.ToJson(data));
    }

    /// <summary>
    /// Returns the values loaded for the first save slot.
    /// </summary>
    public static playerdata loadslot1(){
        string path=Application.persistentDataPath+"/saves1";
        if(File.Exists(path)){
            // JsonUtility fills only the fields it finds, so a file missing a field loads it as 0.
            return JsonUtility.FromJson<playerdata>(File.ReadAllText(path));
        }
        else
        {
            // A missing file is logged as an error and the caller gets null; callers must check
            // for it.
            Debug.LogError("Saved game file not found! in"+ path);
            return null;
        }
    }

    /// <summary>
    /// Returns the values loaded for the second save slot.
    /// </summary>
    public static playerdata loadslot2(){
        string path=Application.persistentDataPath+"/saves2";
        if(File.Exists(path)){
            return JsonUtility.FromJson<playerdata>(File.ReadAllText(path));
        }
        else
        {
            Debug.LogError("Saved game file not found! in"+ path);
            return null;
        }
    }

    /// <summary>
    /// Returns the values loaded for the third save slot.
    /// </summary>
    public static playerdata loadslot3(){
        string path=Application.persistentDataPath+"/saves3";
        if(File.Exists(path)){
            return JsonUtility.FromJson<playerdata>(File.ReadAllText(path));
        }
        else
        {
            Debug.LogError("Saved game file not found! in"+ path);
            return null;
        }
    }

    /// <summary>
    /// Returns the values loaded for the fourth save slot.
    /// </summary>
    public static playerdata loadslot4(){
        string path=Application.persistentDataPath+"/saves4";
        if(File.Exists(path)){
            return JsonUtility.FromJson<playerdata>(File.ReadAllText(path));
        }
        else
        {
            Debug.LogError("Saved game file not found! in"+ path);
            return null;
        }
    }

}
