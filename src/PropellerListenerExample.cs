/*
 * Receives the Propeller SDK's callbacks and routes each one. A finished match passes its
 * tournament id, match id and player name to PropellerExample. A social login request goes to its
 * native login. Invites and shares go through Facebook, Twitter or plain-text email, depending on
 * which service is logged in. Exit and failure are only logged.
 */
using System.Collections.Generic;
using System.Diagnostics;

public class PropellerListenerExample : PropellerSDKListener
{
    private string m_tournamentID = null;
    private string m_matchID = null;
    PropellerExample m_propellerExample;
    
    public PropellerListenerExample( PropellerExample propellerExample ) : base()
    {
        m_propellerExample = propellerExample;
    }

    override public void SdkCompletedWithMatch(Dictionary<string, string> matchResult)
    {
        PropellerPlugin.LogMethodCall();

        // The dictionary indexer throws KeyNotFoundException if the result lacks any of the three
        // keys. The two ids stay in fields, holding the most recent match.
        m_tournamentID = matchResult["tournamentid"];
        m_matchID = matchResult["matchid"];
        
        m_propellerExample.NoteMatchCompletedWithWinner(m_tournamentID, m_matchID, matchResult["playername"]);
    }

    override public void SdkCompletedWithExit()
    {
        PropellerPlugin.Log("SDK Finished with Exit!");
    }

    override public void SdkFailed(string reason)
    {
        PropellerPlugin.Log("SDK Failed! Reason: " + reason);
    }

    override public void SdkSocialLogin(bool allowCache)
    {
        PropellerPlugin.Log("Process native social login");
        m_propellerExample.NativeUserLogin(allowCache);
    }    

    override public void SdkSocialInvite(string subject, string longMessage, string shortMessage, string linkUrl)
    {
        PropellerPlugin.LogMethodCall();

        // When logged in, the invite posts the long message and link to the Facebook timeline;
        // otherwise it emails the short message without the link.
        if (PropellerSDK.Instance().IsNativeFacebookLoggedIn())
        {
            PropellerSDK.Instance().FacebookPostOnTimeline(longMessage + " " + linkUrl);
        }
        else
        {
            PropellerPlugin.PackageAndSendPlainTextEmail(subject, shortMessage);
        }
    }

    override public void SdkSocialShare(string subject, string longMessage, string shortMessage, string linkUrl)
    {
        PropellerPlugin.LogMethodCall();

        // Facebook takes precedence over Twitter. The Facebook feed gets only the link, Twitter
        // gets the link and short message, and the email carries the short message followed by the
        // link.
        if (PropellerSDK.Instance().IsNativeFacebookLoggedIn())
        {
            PropellerSDK.Instance().FacebookSendFeed(linkUrl);
        }
        else if (PropellerSDK.Instance().IsNativeTwitterLoggedIn())
        {
            PropellerSDK.Instance().TwitterSendInvitation(linkUrl, shortMessage);
        }
        else
        {
            PropellerPlugin.PackageAndSendPlainTextEmail(subject, shortMessage + " " + linkUrl);
        }
    }
}
