/*
 * Writes the active subscription's end date, converted to local time and formatted as a long date,
 * into the attached Text at Start and after every SubscriptionChanged event.
 */
using UnityEngine;
using AssemblyCSharp.Scripts.Data;
using UnityEngine.UI;

public class SubscriptionDateDisplayController : MonoBehaviour {

	Text text;

	// Use this for initialization
	void Start () {

        text = GetComponent<Text>();

		SubscriptionService.SubscriptionChanged+=UpdateSubscriptionDate;

		UpdateSubscriptionDate ();
	}

	void OnDestroy () {
		SubscriptionService.SubscriptionChanged -= UpdateSubscriptionDate;
	}

	private void UpdateSubscriptionDate ()
	{
        // When no subscription is active the text is left unchanged, keeping whatever it showed
        // before.
        if (SubscriptionService.IsSubscriptionActive())
        {
            text.text = SubscriptionService.GetCurrentEndDate().ToLocalTime().ToLongDateString();
        }

	}
}
