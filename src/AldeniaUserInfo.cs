/*
 * Serializable holder for one user's nickname, id, text score and rank, with a self flag and debug
 * logging.
 */
using System;

[Serializable]
public class AldeniaUserInfo
{
    public string nickName = "--";
    public string userId = "";
    public string score = "0";
    public int rank = 0;
    public bool mySelf = false;
    public AldeniaUserInfo()
    {
    }

    public void LogShow()
    {
        Log.d("nickName:" + this.nickName + " userId:" + this.userId + " rank:" + this.rank + " score:" + this.score);
    }
}
