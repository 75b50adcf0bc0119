/*
 * Links Pushwoosh push messages and local notifications to gameplay. Start subscribes to the
 * Pushwoosh registration and receive events and caches the Android helper component in a static
 * field. A received payload is parsed as JSON, and a custom value of "fulllives" grants unlimited
 * lives. The static scheduling methods all go through that cached helper, so Start must have run
 * before they are called.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PushNotificator : MonoBehaviour
{
    /// <summary>
    /// Holds the device token once push registration succeeds.
    /// </summary>
    public static string PushTag=string.Empty;
    private string notificationText = "Pushwoosh is not initialized";
    private static PushNotificationsAndroid pushNotificationsAndroid;

    //J UNLIMITED LIFES NOTIFICATIONS
    static string localNotifText = "The Lives are FULL! Return to JUICE BLAST now.";
    static string[] localNotifList = new string[] { "Juicy explosions await you! Play now", "Find your friends and beat their scores now", "Have you tried our Daily Challenge?", "Juicy pulpy levels just for you @ Juice Blast!" };
    private static int wklyNotificationID;


    void Start()
    {
        Pushwoosh.Instance.OnRegisteredForPushNotifications += onRegisteredForPushNotifications;
        Pushwoosh.Instance.OnFailedToRegisteredForPushNotifications += onFailedToRegisteredForPushNotifications;
        Pushwoosh.Instance.OnPushNotificationsReceived += onPushNotificationsReceived;

        // The helper is found on this same GameObject; being static, it is shared with the static
        // methods below.
        pushNotificationsAndroid = GetComponent<PushNotificationsAndroid>();
    }

    void onRegisteredForPushNotifications(string token)
    {
        notificationText = "Received token: \n" + token;
        Debug.Log(notificationText);
        
        PushTag = token;
        if (TargetBoard.obj && TargetBoard.obj.GetSaved_Notificationtatus())
        {
            

        }
    }

    void onFailedToRegisteredForPushNotifications(string error)
    {
        notificationText = "Error ocurred while registering to push notifications: \n" + error;
        Debug.Log(notificationText);
    }

    void onPushNotificationsReceived(string payload)
    {
        Debug.Log(payload);
        onPushMessage(payload);
        // Push notification received
    }


    public void onPushMessage(string myMessage)
    {
        try
        {
            Debug.Log("Kumar onPushMessageRecieved=" + myMessage);
            // Expects a payload shaped like {"userdata":{"custom":"fulllives"}}; a missing key, a
            // null result or a value of another type throws and is caught below, so a malformed
            // payload grants nothing.
            var dict = Facebook.MiniJSON.Json.Deserialize(myMessage) as Dictionary<string, object>;
            var userdata = dict["userdata"] as Dictionary<string, object>;
            var notifyType = (string)userdata["custom"];
            Debug.Log("onPushMessageRecieved= " + notifyType);
            if (notifyType == "fulllives")
            {
                Debug.Log("Give Unlimited lifes");
                // Stores the current local time as a string under "GivenLives".
                PlayerPrefs.SetString("GivenLives", System.DateTime.Now.ToString());
                GameConfigs2015.mee.GotUnlimitedLives = true;
            }
        }
        catch (Exception)
        {
            Debug.Log("Got Exception in deserializing unlimi");
        }
    }

    //J UNLIMITED LIVES
    public static void ShowLocalNotification(int seconds)
    {
        // Clears pending local notifications, schedules the lives-full message after the given
        // seconds, then adds five reminders.
        ClearLocalNotifications();

        pushNotificationsAndroid.scheduleLocalNotification(localNotifText, seconds);

        for (int i=1;i<6;i++)
        {
            // i * 3 * 24 * 60 * 60 gives 259200 seconds (3 days) per step, so reminders come at 3,
            // 6, 9, 12 and 15 days; the largest, 1296000, fits easily in an int.
            ShowWeeklyNotification(i * 3 * 24 * 60 * 60);
        }
    }
        

    public static void ClearLocalNotifications()
    {
        pushNotificationsAndroid.clearLocalNotifications();
    }

    public static void ShowWeeklyNotification(int seconds)
    {
        // The integer Range excludes its upper bound, so the index is 0 to 3 and always inside
        // localNotifList.
        int id = UnityEngine.Random.Range(0, localNotifList.Length);
        Debug.Log("----wklyNotification rnd::" + id);
        if(PlayerPrefs.HasKey("wklyNotificationID"))
        {
            // If an ID is saved under "wklyNotificationID", that notification is cleared before a
            // new one is scheduled.
            wklyNotificationID = PlayerPrefs.GetInt("wklyNotificationID");
            pushNotificationsAndroid.clearLocalNotification(wklyNotificationID);
        }
        wklyNotificationID = pushNotificationsAndroid.scheduleLocalNotification(localNotifList[id], seconds);
        PlayerPrefs.GetInt("wklyNotificationID", wklyNotificationID);

        Debug.Log("----wkyNotification sent::" + localNotifList[id] + "::seconds::" + seconds + "::notifID::"+ wklyNotificationID);
    }
}
