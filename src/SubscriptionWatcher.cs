/*
 * Raises SubscriptionService's subscription-changed notification at Start and then every 30
 * seconds, for as long as its GameObject stays active.
 */
using System.Collections;
using AssemblyCSharp.Scripts.Data;
using UnityEngine;
using UnityEngine.UI;

public class SubscriptionWatcher: MonoBehaviour
{
    
void Start()
{
	StartCoroutine(WatchSubscription());
}

    private IEnumerator WatchSubscription()
{
	while (true)
	{
		SubscriptionService.InvokeSubscriptionChanged();
		yield return new WaitForSeconds(30f);
	}
}
}
