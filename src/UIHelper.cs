/*
 * Flips the attached GameObject between active and inactive, keeping the current state in a flag
 * rather than reading it from the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHelper : MonoBehaviour
{
    /// <summary>
    /// Starts true, so the first toggle hides the object.
    /// </summary>
    private bool isVisible = true;

    public void ToggleVisibility()
    {
        if (isVisible)
            Hide();
        else
            Show();
    }

    private void Hide()
    {
        gameObject.SetActive(false);
        isVisible = false;
    }

    private void Show()
    {
        gameObject.SetActive(true);
        isVisible = true;
    }
}
