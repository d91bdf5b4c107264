/*
 * Makes a toggle enable or disable a settings section. When the toggle changes, it fades the
 * section's text faders and sets each input field and toggle in the section interactable or not.
 */
using UnityEngine;
using UnityEngine.UI;

public class SynthSettingSectionTogleController : MonoBehaviour {
	Toggle _currentToggle;

	public GameObject SectionGameObject;

	SynthSettingTextEnabledFader[] _texts;
	InputField[] _inputFields;
	Toggle[] _toggles;

	// Use this for initialization
	void Start () {
		_currentToggle = GetComponent<Toggle> ();

		_currentToggle.onValueChanged.AddListener (ToggleValueChanged);

		_texts = SectionGameObject.GetComponentsInChildren<SynthSettingTextEnabledFader> ();

		_inputFields = SectionGameObject.GetComponentsInChildren<InputField> ();

		// The child components are gathered once in Start, so elements added later are not
		// affected. GetComponentsInChildren skips inactive children by default.
		_toggles = SectionGameObject.GetComponentsInChildren<Toggle>();
	}

	/// <summary>
	/// Runs only on value changes, so the section keeps its designed state until the toggle is
	/// first changed.
	/// </summary>
	private void ToggleValueChanged (bool value)
	{
		foreach (var text in _texts) {
			text.ToggleFade (value);
		}

		foreach (var field in _inputFields)
		{
			field.interactable = value;
		}

		foreach (var toggle in _toggles)
		{
			toggle.interactable = value;
		}
	}

}
