using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// the script to manage timer. 
/// </summary>
public class Timer : MonoBehaviour
{

    public Text counter;
    /// <summary>
    /// Static so a loaded save or the slider setting carries into the playground scene.
    /// </summary>
    public static int timeleft=100;
    /// <summary>
    /// Makes sure only one countdown coroutine runs at a time, so at most one second is taken off
    /// per second.
    /// </summary>
    private bool isactive=false; //checks for coroutine instances

    //Sets the default time
    void Start(){
        counter.text=timeleft.ToString();
    }

    /// <summary>
    /// This is a coroutine that waits for 1 sec to simulate time decrement.
    /// </summary>
    IEnumerator timer(){
        isactive=true;
        yield return new WaitForSeconds(1);
        timeleft--;
        counter.text=timeleft.ToString();
        isactive=false;
    
    }


    /// <summary>
    /// It runs on the physics step, but the one-second wait keeps the countdown tied to real
    /// seconds.
    /// </summary>
    void FixedUpdate()
    {
        
        //Start coroutine if its not already running
        if(!isactive && timeleft>0){
            StartCoroutine(timer());
        }

        //colour and font change
        if(timeleft <= 10){
            counter.color=Color.red;
            counter.fontSize = 14;
        }

        //stops at total time and game over scene is loaded.
        if(timeleft == 0)
        {
            // The timer is reset to 100 after loading, so the next game starts at 100 and not at
            // the slider value.
            Time.timeScale=0;
            SceneManager.LoadScene(3);  //loads gameover scene
            Time.timeScale=1;
            timeleft=100;
        }

    }

}
