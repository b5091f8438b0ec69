using UnityEngine;

/// <summary>
/// Signals the camera to follow the player according to the offset.
/// </summary>
public class followplayer : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;

    //camera follows the player always
    void Update()
    {
        // The camera follows position only, not rotation, so it keeps the same world offset as the
        // player turns.
        transform.position=player.transform.position+offset;
    }
}
