/*
 * Shows a white Text at 40% opacity from start and switches it to 90% or back to 40% when
 * ToggleFade is called.
 */
using UnityEngine.UI;
using UnityEngine;

public class SynthSettingTextEnabledFader : MonoBehaviour
{
    private Text _text;

    private readonly Color _disabled = new Color(1f, 1f, 1f, .4f);
    private readonly Color _enabled = new Color(1f, 1f, 1f, .9f);

    void Start()
    {
        _text = GetComponent<Text>();
        _text.color = _disabled;
    }

    /// <summary>
    /// Expects Start to have cached the Text first.
    /// </summary>
    public void ToggleFade(bool enabled)
    {
        _text.color = enabled ? _enabled : _disabled;
    }
}
