using UnityEngine;

/// <summary>
/// Plays the green sound, when the player hits a cube.
/// </summary>
public class Audio2 : MonoBehaviour
{
    public AudioSource green;

    //plays the green sound
    public void playgreen(){
        green.Play();
    }
}
