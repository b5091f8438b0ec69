using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A script for the main menu.
/// </summary>
public class MainMenu : MonoBehaviour
{

    //quits the game
    void quitgame(){
        // This method is private, so it can only be reached through Unity messaging, not a button
        // bound in the inspector.
        Application.Quit();
    }
}
