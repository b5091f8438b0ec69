using UnityEngine;

/// <summary>
/// script to set volume.
/// </summary>
public class setvol : MonoBehaviour
{
    
}
