using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A script for the main menu.
/// </summary>
public class MainMenu : MonoBehaviour
{

    //quits the game
    public void quitgame(){
        Application.Quit();
    }
}
