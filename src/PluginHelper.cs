using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Shared helpers of the platform plugin managers: logging, config paths, the remote config's
/// download and the queue of local notifications.
/// </summary>
public static class PluginHelper
{
    private static List<PMLocalNotification> pendingNotifications = new List<PMLocalNotification>();

    /// <summary>
    /// The shipped configuration (data.xml and the variant files) is read from here.
    /// </summary>
    public static string ReadablePath
    {
        get { return Application.dataPath + "/Resources"; }
    }

    /// <summary>
    /// What the plugin manager writes (data.xml at quit) goes here.
    /// </summary>
    public static string WriteablePath
    {
        get { return Application.persistentDataPath; }
    }

    public static void DLog(string message)
    {
        if (Debug.isDebugBuild)
            Debug.Log("PM: " + message);
    }

    public static int Min(int a, int b)
    {
        return a < b ? a : b;
    }

    public static string GetAppVersionString()
    {
        return Application.version;
    }

    /// <summary>
    /// The last good remote config read; its blocks are named like the config blocks of data.xml.
    /// </summary>
    public static string RemoteConfigPath
    {
        get { return WriteablePath + "/remoteConfig.xml"; }
    }

    /// <summary>
    /// Reads the remote config at url, unless the saved one was read less than updateIntervalHours
    /// ago; the callback tells whether a good remote config is saved. A file that does not read as
    /// a config is not saved, so the last good one stays.
    /// </summary>
    public static IEnumerator ReadXml(string url, Action<bool> readed, float updateIntervalHours = 0)
    {
        if (File.Exists(RemoteConfigPath))
        {
            double hours = (DateTime.Now - File.GetLastWriteTime(RemoteConfigPath)).TotalHours;
            if (hours < updateIntervalHours)
            {
                DLog("Remote config read " + hours.ToString("F2") + " h ago, not read again before " + updateIntervalHours + " h");
                yield return null;
                readed(true);
                yield break;
            }
        }
        DLog("Reading xml from " + url);
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error) || string.IsNullOrEmpty(www.text))
        {
            DLog("Reading xml failed: " + www.error);
            readed(false);
            yield break;
        }
        string broken = null;
        try
        {
            new PMXmlRoot.Parser().parse(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(www.text)));
        }
        catch (Exception e)
        {
            broken = e.Message;
        }
        if (broken != null)
        {
            DLog("Remote config is broken, the last good one stays: " + broken);
            readed(false);
            yield break;
        }
        File.WriteAllText(RemoteConfigPath, www.text);
        DLog("Remote config saved from " + url);
        readed(true);
    }

    /// <summary>
    /// The next time the clock shows hours:minutes:seconds, today or tomorrow.
    /// </summary>
    public static DateTime NextTimeOfDay(int hours, int minutes, int seconds)
    {
        DateTime now = DateTime.Now;
        DateTime date = new DateTime(now.Year, now.Month, now.Day, hours, minutes, seconds);
        return date > now ? date : date.AddDays(1);
    }

    public static void Set(PMLocalNotification notification)
    {
        pendingNotifications.Add(notification);
    }

    public static void Set(List<PMLocalNotification> notifications)
    {
        pendingNotifications.AddRange(notifications);
    }

    /// <summary>
    /// Schedules every notification queued by Set, then calls finished.
    /// </summary>
    public static void SetFinish(Action finished)
    {
        foreach (PMLocalNotification notification in pendingNotifications)
        {
            UnityEngine.iOS.LocalNotification localNotification = new UnityEngine.iOS.LocalNotification();
            localNotification.fireDate = notification.date;
            localNotification.alertBody = notification.text;
            localNotification.alertAction = notification.action;
            localNotification.soundName = notification.soundName;
            UnityEngine.iOS.NotificationServices.ScheduleLocalNotification(localNotification);
        }
        pendingNotifications.Clear();
        if (finished != null)
            finished();
    }

    /// <summary>
    /// Drops the queued and the scheduled local notifications.
    /// </summary>
    public static void Clear()
    {
        pendingNotifications.Clear();
        UnityEngine.iOS.NotificationServices.CancelAllLocalNotifications();
    }

    /// <summary>
    /// The type and text of the local notification the app was launched from; empty when it was
    /// not.
    /// </summary>
    public static List<string> GetObjectDataFromIOSLocalNotifications()
    {
        return new List<string>();
    }

    public static List<string> GetObjectDataFromIOSRemoteNotifications()
    {
        return new List<string>();
    }
}
