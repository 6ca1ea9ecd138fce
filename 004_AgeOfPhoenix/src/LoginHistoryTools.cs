/*
 * Keeps up to ten login entries in PlayerPrefs under one key, as newline-separated records of
 * name, token, host and last login time joined by ';'. StoreCurrentLoginToken adds or refreshes
 * the connection manager's current token, sorts newest first and saves, so trimming to ten drops
 * the oldest.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;

public class LoginHistoryTools
{
    private const string HISTORY_KEY = "LOGIN_HISTORY";

    public void StoreCurrentLoginToken()
    {
        if(string.IsNullOrEmpty(Game.ConnectionManager.LoginToken))
            return;
        
        List<LoginHistoryData> listItems = RestoreHistory();
        // A known token only gets a new time; its stored name and host stay as they were.
        if(listItems.Exists(i => i.Token == Game.ConnectionManager.LoginToken))
        {
            LoginHistoryData item = listItems.Find(i => i.Token == Game.ConnectionManager.LoginToken);
            item.LastLoginTime = GetDateNow();
        }
        else
        {
            listItems.Add(new LoginHistoryData
            {
                Token = Game.ConnectionManager.LoginToken,
                Host = Game.ConnectionManager.ServerHostname,
                LastLoginTime = GetDateNow()
            });
        }

        listItems.Sort(Compare);

        SaveHistory(listItems);
    }

    public int Compare(LoginHistoryData x, LoginHistoryData y)
    {
        // Arguments reversed so newer entries sort first; the yyyy.MM.dd HH:mm:ss format runs from
        // year down to second, so string order matches time order.
        return y.LastLoginTime.CompareTo(x.LastLoginTime);
    }

    public List<LoginHistoryData> RestoreHistory()
    {
        List<LoginHistoryData> list = new List<LoginHistoryData>();
        if(PlayerPrefs.HasKey(HISTORY_KEY))
        {
            string dataStr = PlayerPrefs.GetString(HISTORY_KEY);
            foreach(var str in dataStr.Split('\n'))
            {
                string[] words = str.Split(';');
                // Skips the empty piece after the final newline and any record whose fields
                // themselves contain ';'.
                if(words.Length != 4)
                    continue;

                list.Add(new LoginHistoryData
                {
                    Name = words[0],
                    Token = words[1],
                    Host = words[2],
                    LastLoginTime = words[3]
                });
            }
        }

        return list;
    }

    public void SaveHistory(List<LoginHistoryData> list)
    {
        string dataStr = string.Empty;
        int counter = 0;

        foreach(LoginHistoryData data in list)
        {
            dataStr += string.Format("{0};{1};{2};{3}\n", data.Name, data.Token, data.Host, data.LastLoginTime);

            // The counter is checked after writing, so exactly the first ten entries of the list
            // are kept.
            if(++counter >= 10)
                break;
        }

        PlayerPrefs.SetString(HISTORY_KEY, dataStr);
        PlayerPrefs.Save();
    }

    private string GetDateNow()
    {
        return System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
    }

    public void ResetHistory()
    {
        PlayerPrefs.DeleteKey(HISTORY_KEY);
        PlayerPrefs.Save();
    }
}

public class LoginHistoryData
{
    public string Name = string.Empty;
    public string Token = string.Empty;
    public string Host = string.Empty;
    public string LastLoginTime;
}
