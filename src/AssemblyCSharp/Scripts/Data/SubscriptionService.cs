/*
 * Decides whether the player may use subscription content by combining two end dates. A purchased
 * date is kept as a culture-formatted string in PlayerPrefs, and a temporary date is kept as an
 * 8-byte DateTime binary in a file under persistentDataPath. IsSubscriptionActive is the entry
 * point; the first call on a device with no install marker records one and grants one day of
 * temporary access. Each write path refuses a date earlier than the end date it compares against,
 * and each write it does perform raises SubscriptionChanged.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using PlayerPrefs = UnityEngine.PlayerPrefs;

namespace AssemblyCSharp.Scripts.Data
{
    public static class SubscriptionService
    {
        /// <summary>
        /// Starts with a slash because it is appended directly to persistentDataPath with no
        /// separator.
        /// </summary>
        private const string _subscriptionFileName = "/subscription.dat";
        private const string _iCloudKey = "subscriptionEndDate";
        private const string _playerPrefKey = "subscription";
        /// <summary>
        /// Only the presence of this key is checked; the install time stored under it is not read
        /// back here.
        /// </summary>
        private const string _firstInstallDateKey = "firstInstallDate";

        public static event Action SubscriptionChanged;
        public static void InvokeSubscriptionChanged()
        {
            if (SubscriptionChanged == null)
                return;
            
            SubscriptionChanged.Invoke();
        }

        private static string GetSubscriptionFileName()
        {
            return UnityEngine.Application.persistentDataPath + _subscriptionFileName;
        }

        /// <summary>
        /// Has a side effect: AwardFirstDaySubscription runs before the checks, so the first call
        /// on a fresh install creates the file and already returns true.
        /// </summary>
        public static bool IsSubscriptionActive()
        {
            AwardFirstDaySubscription();
            return UserPurchasedSubscription() || UserHasTemporarySubscription();
        }

        private static void AwardFirstDaySubscription()
        {
            // PlayerPrefs persists across sessions, so the one-day grant happens once per install
            // unless the prefs are cleared.
            if (!PlayerPrefs.HasKey(_firstInstallDateKey))
            {
                PlayerPrefs.SetString(_firstInstallDateKey, DateTime.UtcNow.ToString());
                AddTemporarySubscription(TimeSpan.FromDays(1));
            }                
        }
            
        private static bool UserHasTemporarySubscription()
        {
            try
            {
                // The existence check is needed because GetCurrentEndDate opens the file with
                // FileMode.Open, which throws when it is missing; a file of the wrong length
                // throws SerializationException, which is swallowed and read as no subscription.
                if (File.Exists(GetSubscriptionFileName()))
                {
                    DateTime endDate = GetCurrentEndDate();
                    return endDate > DateTime.UtcNow;
                }
            }
            catch(SerializationException)
            {
            }
            
            return false;
        }

        /// <summary>
        /// Prefers the purchased date while it is still in the future, so the file is read only
        /// after the purchase has lapsed. For example, a purchase ending tomorrow is returned even
        /// if the file holds a later date. Callers must make sure the file exists in the other
        /// case.
        /// </summary>
        public static DateTime GetCurrentEndDate()
        {
            DateTime iapEndDate = GetIapEndDate();

            if (iapEndDate > DateTime.UtcNow)
                return iapEndDate;

            using (FileStream fs = File.Open(GetSubscriptionFileName(), FileMode.Open))
            using (BinaryReader reader = new BinaryReader(fs))
            {
                // Exactly eight bytes are expected, which is what WriteNewDateToFile produces with
                // ToBinary; any other length is treated as corrupt.
                if (fs.Length != sizeof(long))
                    throw new SerializationException("Invalid subscription file.");
                return DateTime.FromBinary(reader.ReadInt64());
            }

        }

        private static bool UserPurchasedSubscription()
        {
            DateTime endDate = GetIapEndDate();
            return DateTime.UtcNow < endDate;
        }

        public static void AddTemporarySubscription(TimeSpan timeSpan)
        {
            DateTime newEndDate = DateTime.UtcNow + timeSpan;
            
            WriteNewDateToFile(newEndDate);
        }

        private static void WriteNewDateToFile(DateTime newEndDate)
        {
            // The comparison goes through GetCurrentEndDate, so while a purchase is active the new
            // date is weighed against the purchase end, not the file. For example, with a purchase
            // ending in 30 days, a 1-day grant is dropped with no write and no event; an equal
            // date is still written.
            if(NewEndDateLessThanOld(newEndDate))
                return;          
            
            // FileMode.Create replaces any previous contents, keeping the file at exactly one
            // Int64.
            using (FileStream fs = File.Open(GetSubscriptionFileName(), FileMode.Create))
            using (BinaryWriter writer = new BinaryWriter(fs))
            {
                writer.Write(newEndDate.ToBinary());
            }

            InvokeSubscriptionChanged();
        }

        private static bool NewEndDateLessThanOld(DateTime newEndDate)
        {
            try
            {
                // A missing or corrupt file counts as no earlier date, so the write goes ahead and
                // recreates the file.
                if (File.Exists(GetSubscriptionFileName()))
                {
                    DateTime endDate = GetCurrentEndDate();
                    return endDate > newEndDate;
                }
            }
            catch(SerializationException)
            {
            }
            return false;
        }

        internal static void AddSubscription(DateTime dateTime)
        {
            DateTime endDate = GetIapEndDate();

            // Only a later end date than the stored one replaces it and fires the event; an
            // unparseable stored value reads as DateTime.MinValue, so any date wins.
            if (dateTime > endDate)
            {
                // Written with ToString and read back with TryParse, so both depend on the
                // device's current culture format; a string that no longer parses counts as no
                // purchase.
                PlayerPrefs.SetString(_playerPrefKey, dateTime.ToString());
                InvokeSubscriptionChanged();
            }    
        }

        private static DateTime GetIapEndDate()
        {
            return GetPlayerPrefEndDate();        
        }

        private static DateTime GetPlayerPrefEndDate()
        {
            string endDateString = PlayerPrefs.GetString(_playerPrefKey);

            DateTime date;
            bool wasParsingSuccessfull = DateTime.TryParse(endDateString, out date);
            return wasParsingSuccessfull ? date : DateTime.MinValue;
        }

        private static DateTime GetICloudEndDate()
        {
            try
            {
                EPPZ.Cloud.Cloud.Synchrnonize();
                string endDateString = EPPZ.Cloud.Cloud.StringForKey(_iCloudKey);

                DateTime date;
                bool wasParsingSuccessfull = DateTime.TryParse(endDateString, out date);
                return wasParsingSuccessfull ? date : DateTime.MinValue;
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.Log(ex);
            }

            return DateTime.MinValue;
        }
    }
}
