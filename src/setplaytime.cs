using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// This script is used to control the timer. There is a time slider to indicate the timer.
/// </summary>
public class setplaytime : MonoBehaviour
{

    public Slider sd;
    public Text txt;
    public static int timecopy=100;

    //sets the timer
    public void settime(){   
        // The slider value is cut to a whole number of seconds.
        Timer.timeleft=(int)sd.value;
        txt.text=sd.value.ToString();
        timecopy=Timer.timeleft;

    }

    //sets the score and health to default and loads the scene
    public void letsplay(){
        Score.score=0;
        // The health start of 100 is set here and not in Health.
        Health.health=100;
        script.count=0;
        SceneManager.LoadScene(1); 
    }

    //sets a random time ranging from 0 to 1000
    public void randomize(){
        // The integer form of Random.Range never returns the upper bound, so the range is 0 to
        // 999.
        int total=Random.Range(0,1000);
        txt.text= total.ToString();
        Timer.timeleft=total;
        // Setting the slider value may fire its change event and run settime again.
        sd.value=total;
        
    }
}
