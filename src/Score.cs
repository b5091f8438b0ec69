using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// This is the script to control the score and the number of collisions text in the game playground.
/// </summary>
public class Score : MonoBehaviour
{
    public Text txt;
    /// <summary>
    /// Static so the value survives scene loads and can be set by the load, save and setup code.
    /// </summary>
    public static int score=0; //variable to store score
    public Text collcount; //number of collision text object

    //updates the score and number of collisions text every frame
    void Update()
    {
        // Both texts are refreshed every frame, so any change to the statics shows up within one
        // frame.
        txt.text=score.ToString();
        collcount.text=(script.count).ToString(); 
    }    

}
