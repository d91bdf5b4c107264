/*
 * On click, shows a waiting panel and asks the Apple store extensions to restore earlier
 * purchases. When the result arrives, it hides the waiting panel and shows either the success
 * panel or the failure panel.
 */
using AssemblyCSharp.Scripts.Data;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class RestoreSubscriptionButtonController : MonoBehaviour {

	public GameObject WaitASecondPanel;
	public GameObject RestoreSucceededPanel;
	public GameObject RestoreFailedPanel;
	public Purchaser Purchaser;

	// Use this for initialization
	void Start () {
		var button = GetComponent<Button> ();

		button.onClick.AddListener (RestoreButtonClicked);

	}

    void RestoreButtonClicked()
    {
        WaitASecondPanel.SetActive(true);

        var appleExtensions = Purchaser.GetAppleExtensions();

        // The callback receives the outcome as a bool. The waiting panel stays visible until the
        // callback runs.
        appleExtensions.RestoreTransactions((result) =>
        {
            WaitASecondPanel.SetActive(false);

            if (result)
            {
                RestoreSucceededPanel.SetActive(true);
            }
            else
            {
                RestoreFailedPanel.SetActive(true);
            }
        });
    }
}
