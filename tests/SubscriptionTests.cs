/*
 * Tests drive a scene through text commands and check the subscription state and its panels. They
 * cover the first trial and its expiry being picked up by a watcher, and a damaged save file. They
 * also check that end dates only move forward, and cover paid and unpaid purchases and restore.
 * Each test reads its result from SubscriptionService and from which scene objects are active.
 */
using System;
using System.IO;
using AssemblyCSharp.Scripts.Data;
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class SubscriptionTests : SceneTest
    {
        /// <summary>
        /// Reads activeSelf, so this reports the object's own flag even when a parent is inactive.
        /// </summary>
        private static bool Shown(string path)
        {
            return Find(path).activeSelf;
        }

        private static void AssertNear(DateTime expected, DateTime actual)
        {
            // Allows one minute either way, because the service and the test each read UtcNow at
            // slightly different moments.
            Assert.InRange(actual, expected.AddMinutes(-1), expected.AddMinutes(1));
        }

        [Fact]
        public void Job18_TrialThenExpiryAndTheWatcherRechecks()
        {
            // A fresh scene starts with an active trial ending about one day from now, and its end
            // date is shown in local long form.
            Assert.True(SubscriptionService.IsSubscriptionActive());
            Assert.True(Shown("Subscription/ActiveSubscription"));
            Assert.False(Shown("Subscription/BuySubscription"));
            Assert.Equal(SubscriptionService.GetCurrentEndDate().ToLocalTime().ToLongDateString(),
                Find("Subscription/ActiveSubscription/Date").GetComponent<Text>().text);
            AssertNear(DateTime.UtcNow.AddDays(1), SubscriptionService.GetCurrentEndDate());

            var checks = 0;
            // The counter is subscribed after the initial checks, so it counts only change events
            // raised later in this test.
            SubscriptionService.SubscriptionChanged += () => checks++;
            ExpireTrial();
            Run("wait 29.9");
            // The test requires that no change has been raised after 29.9 and that exactly two
            // have been raised after 30.2.
            Assert.Equal(0, checks);
            Assert.True(Shown("Subscription/ActiveSubscription"));
            Run("wait 30.2");
            Assert.Equal(2, checks);
            Assert.True(Shown("Subscription/BuySubscription"));
            Assert.False(Shown("Subscription/ActiveSubscription"));

            // The song is taken before the click, so the test can check that it did not start
            // playing.
            var song = Find(Row("Menu/GenreSongs", "France")).GetComponent<SongElementController>().CurrentSong;
            Run("click " + Row("Menu/GenreSongs", "France") + "/Play");
            Assert.True(Shown("SubscriptionRequired"));
            Assert.False(song.IsPlaying);
        }

        [Fact]
        public void TrialIsGrantedOnceAndACorruptFileGivesNoTemporarySubscription()
        {
            ExpireTrial();
            Assert.False(SubscriptionService.IsSubscriptionActive());

            // Overwrites the saved file with three bytes that are not a valid record. The service
            // must then report no subscription but still accept a new temporary one.
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "subscription.dat"), new byte[] { 1, 2, 3 });
            Assert.False(SubscriptionService.IsSubscriptionActive());
            SubscriptionService.AddTemporarySubscription(TimeSpan.FromHours(1));
            Assert.True(SubscriptionService.IsSubscriptionActive());
        }

        [Fact]
        public void EndDatesOnlyMoveForward()
        {
            // A shorter grant does not cut an existing one short: after 3 days and then 2 days,
            // the end stays near 3 days.
            SubscriptionService.AddTemporarySubscription(TimeSpan.FromDays(3));
            SubscriptionService.AddTemporarySubscription(TimeSpan.FromDays(2));
            AssertNear(DateTime.UtcNow.AddDays(3), SubscriptionService.GetCurrentEndDate());

            // Absolute dates follow the same rule: after 90 days and then 30, the end stays near
            // 90.
            SubscriptionService.AddSubscription(DateTime.UtcNow.AddDays(90));
            SubscriptionService.AddSubscription(DateTime.UtcNow.AddDays(30));
            AssertNear(DateTime.UtcNow.AddDays(90), SubscriptionService.GetCurrentEndDate());
        }

        [Fact]
        public void Job19_UnpaidPurchaseFailsAndGrantsNothing()
        {
            ExpireTrial();
            // No payment was queued, so the purchase fails. It leaves no waiting panel, no
            // "subscription" pref key and no subscription.
            Run("click Subscription/BuySubscription/OneMonth");
            Assert.False(Shown("Purchaser/WaitASecond"));
            Assert.False(PlayerPrefs.HasKey("subscription"));
            Assert.False(SubscriptionService.IsSubscriptionActive());
        }

        [Fact]
        public void Job19_PaidPurchaseExtendsTheSubscriptionByItsMonths()
        {
            ExpireTrial();
            // Raises the change event by hand so the panels refresh after the trial expires,
            // without waiting for the watcher.
            SubscriptionService.InvokeSubscriptionChanged();
            Assert.True(Shown("Subscription/BuySubscription"));

            UnityPurchasing.TakePaymentForTests(TimeSpan.FromDays(92));
            Run("click Subscription/BuySubscription/ThreeMonths");
            AssertNear(DateTime.UtcNow.AddMonths(3), SubscriptionService.GetCurrentEndDate());
            Assert.False(Shown("Purchaser/WaitASecond"));
            Assert.True(Shown("Subscription/ActiveSubscription"));

            // No new payment is queued before this purchase, yet the end date is expected near six
            // months from now.
            Run("click Subscription/BuySubscription/SixMonths");
            AssertNear(DateTime.UtcNow.AddMonths(6), SubscriptionService.GetCurrentEndDate());
        }

        [Fact]
        public void Job20_RestoreShowsFailureWithoutPurchasesAndSuccessAfterOne()
        {
            // With no purchases, restore hides its waiting panel and shows only the failure panel.
            Run("click Subscription/Restore");
            Assert.False(Shown("Subscription/Restore/WaitASecondPanel"));
            Assert.True(Shown("Subscription/Restore/RestoreFailedPanel"));
            Assert.False(Shown("Subscription/Restore/RestoreSucceededPanel"));

            UnityPurchasing.TakePaymentForTests(TimeSpan.FromDays(31));
            Run("click Subscription/BuySubscription/OneMonth");
            // RestorePurchases is called after the paid purchase and before the restore click,
            // which then shows the success panel.
            Run("call Purchaser Purchaser.RestorePurchases");
            Run("click Subscription/Restore");
            Assert.True(Shown("Subscription/Restore/RestoreSucceededPanel"));
        }
    }
}
