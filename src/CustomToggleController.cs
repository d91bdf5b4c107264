/*
 * Switches the sprite of the Image on the same GameObject between an on sprite and an off sprite
 * according to a bool, and applies DefaultValue at Start. ChangeState relies on Start having
 * already fetched the Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomToggleController : MonoBehaviour
{
    public Sprite TurnedOffSprite;

    public Sprite TurnedOnSprite;

    public bool DefaultValue;

    private Image _image;
    void Start()
    {
        _image = GetComponent<Image>();
        ChangeState(DefaultValue);
    }

    public void ChangeState(bool value)
    {
        if (value)
        {
            _image.sprite = TurnedOnSprite;
        }
        else
        {
            _image.sprite = TurnedOffSprite;
        }
    }
}
