/// <summary>
/// Holds one level's progress: its id, whether it is open, stars earned and best score. Instances
/// sort by level id, and ToString writes the comma-separated line that the string constructor reads
/// back.
/// </summary>
public class ModelLevelCompleteMessage : System.IComparable
{
    public ModelLevelCompleteMessage(int id ,bool canChallenge)
    {
        this._levelID = id;
        this._canChallenge = canChallenge;
    }

    public int CompareTo(object obj)
    {
        ModelLevelCompleteMessage temp = obj as ModelLevelCompleteMessage;

        // Comparing against null or any other type throws instead of ordering.
        if (temp == null)
            throw new System.NotImplementedException();

        return this._levelID.CompareTo(temp.LevelID);
    }

    public override string ToString()
    {
        int boolValue = _canChallenge ? 1 : 0;
        // Writes the flag as 1 or 0, so level 3, open, 2 stars and score 150 gives "3,1,2,150";
        // stars and score stay 0 after the first constructor.
        return _levelID + "," + boolValue + "," + _starNum + "," + _bestScore;
    }

    public string showMessage()
    {
        return "关卡ID：" + _levelID +
            "\t是否开启：" + _canChallenge +
            "\t已获得星星数：" + _starNum +
            "\t最好成绩：" + _bestScore;
    }

    public ModelLevelCompleteMessage(string message)
    {
        // Needs at least four fields or the indexing below throws; later fields are ignored.
        string[] arrayValues = message.Split(new char[] { ',' });

        _levelID = int.Parse(arrayValues[0]);
        // Any text other than exactly "1" reads as false.
        _canChallenge = arrayValues[1] == "1" ? true : false;
        _starNum = int.Parse(arrayValues[2]);
        _bestScore = int.Parse(arrayValues[3]);

        showMessage();
    }

    public int LevelID { get { return _levelID; } set { _levelID = value; } }

    public bool CanChallenge { get { return _canChallenge; } set { _canChallenge = value; } }

    public int StarNum { get { return _starNum; } set { _starNum = value; } }

    /// <summary>
    /// 最好成绩
    /// </summary>
    public int BestScore { get { return _bestScore; } set { _bestScore = value; } }

    private int _levelID;
    private bool _canChallenge;
    private int _starNum;
    private int _bestScore;
}
