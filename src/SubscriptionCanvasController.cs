/*
 * Shows either the buy-subscription view or the active-subscription view, chosen by
 * SubscriptionService.IsSubscriptionActive at Start and again on every SubscriptionChanged event.
 */
using AssemblyCSharp.Scripts.Data;
using UnityEngine;

public class SubscriptionCanvasController : MonoBehaviour {

    public GameObject BuySubscription;
    public GameObject ActiveSubscription;

    // Use this for initialization
    void Start () {

        SubscriptionService.SubscriptionChanged += ToggleRightView;

        // Called once directly so the right view shows before any change event arrives.
        ToggleRightView();
    }

    void OnDestroy () {
        SubscriptionService.SubscriptionChanged -= ToggleRightView;
    }

    void ToggleRightView ()
    {
        if (SubscriptionService.IsSubscriptionActive())
        {
            ShowActiveSubscription();
        }
        else
        {
            ShowBuySubscription();
        }
    }

    void ShowActiveSubscription ()
    {
        // Each branch sets both objects, so after every refresh exactly one of the two views is
        // active.
        ActiveSubscription.SetActive(true);
        BuySubscription.SetActive(false);
    }

    void ShowBuySubscription ()
    {
        ActiveSubscription.SetActive(false);
        BuySubscription.SetActive(true);
    }
}
