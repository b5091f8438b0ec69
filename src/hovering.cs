using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Creates hover feature on the scene. 
/// </summary>
public class hovering : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    private Vector3 cachedScale;
    void Start()
    {
        // Stores the starting scale so leaving the element restores it exactly.
        cachedScale=transform.localScale;
    }

    /// <summary>
    ///  Increases the scale of the hovering text
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        // A Vector2 leaves the z scale at 0 until the pointer exits.
        transform.localScale=new Vector2(1.5f,1.5f);
    }

    /// <summary>
    /// Restores the original scale when the cursor is not hovering
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        transform.localScale=cachedScale;
    }
}
