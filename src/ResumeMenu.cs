using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This class manages the pause functions and scene switching.
/// </summary>
public class ResumeMenu : MonoBehaviour
{

    //loads the playground
    public void resume(){
        // The scene indices here assume build order 0 main menu, 1 playground, 2 pause, 3 game
        // over, 4 save scene.
        SceneManager.LoadScene(1);
    }

    //loads the pause scene
    public void stop(){
        SceneManager.LoadScene(2);
    }

    //return to main menu
    public void quit(){
        SceneManager.LoadScene(0);
    }

    //returns to the savegame scene
    public void savesuccess(){
        SceneManager.LoadScene(4);
    }

}
