using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The load slots manages the loading of saved datas.
/// </summary>
public class Loadslots : MonoBehaviour
{
    /// <summary>
    /// Shows the stored high score and is rewritten every frame from PlayerPrefs, so any slot load
    /// that raises it shows up at once.
    /// </summary>
    public Text highscore;

    /// <summary>
    /// Loads the data from the first slot.
    /// </summary>
    public void load1()
    {
        // A missing save file yields null here, and the button then does nothing and stays on this
        // scene.
        playerdata data = Savegame.loadslot1();
        if (data == null)
            return;
        // The saved score can lift the stored high score but never lower it.
        if (data.score > PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
        // Restores the static game state before the scene loads, so the playground starts from
        // these values rather than the defaults.
        Score.score = data.score;
        Health.health = data.health;
        script.count = data.no_of_collisions;
        Timer.timeleft = data.timeleft;
        // Scene 1 is the playground, the same index that resume and letsplay load.
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Loads the data from the second slot.
    /// </summary>
    public void load2()
    {
        playerdata data = Savegame.loadslot2();
        if (data == null)
            return;
        if (data.score > PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
        Score.score = data.score;
        Health.health = data.health;
        script.count = data.no_of_collisions;
        Timer.timeleft = data.timeleft;
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Loads the data from the third slot.
    /// </summary>
    public void load3()
    {
        playerdata data = Savegame.loadslot3();
        if (data == null)
            return;
        if (data.score > PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
        Score.score = data.score;
        Health.health = data.health;
        script.count = data.no_of_collisions;
        Timer.timeleft = data.timeleft;
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Loads the data from the fourth slot.
    /// </summary>
    public void load4()
    {
        playerdata data = Savegame.loadslot4();
        if (data == null)
            return;
        if (data.score > PlayerPrefs.GetInt("HighScore", 0))
            PlayerPrefs.SetInt("HighScore", data.score);
        Score.score = data.score;
        Health.health = data.health;
        script.count = data.no_of_collisions;
        Timer.timeleft = data.timeleft;
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Updates the high score.
    /// </summary>
    void Update()
    {
        highscore.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
    }

    /// <summary>
    /// Resets the high score.
    /// </summary>
    public void reset()
    {
        // Shows zero at once; after the key is deleted, GetInt falls back to 0 anyway.
        highscore.text = "0";
        PlayerPrefs.DeleteKey("HighScore");
    }
}
