using UnityEngine;

/// <summary>
/// Plays the red sound, when the player hits a sphere.
/// </summary>
public class Audio : MonoBehaviour
{
    public AudioSource red;

    //plays the red sound
    public void playred(){
        red.Play();
    }
}
