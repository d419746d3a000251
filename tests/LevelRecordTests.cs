/*
 * Checks that a level record parses from comma-separated text, sorts by level and prints back to
 * the same text.
 */
using System.Collections.Generic;
using Xunit;

// The game's managers are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelRecordTests
{
    [Fact]
    public void RecordsAreWrittenReadBackAndSortedByLevel()
    {
        // The fields are level, challenge flag, stars and best score. The flag reads 1 as true,
        // while the text true gives false.
        ModelLevelCompleteMessage record = new ModelLevelCompleteMessage("3,1,2,1500");
        Assert.Equal(3, record.LevelID);
        Assert.True(record.CanChallenge);
        Assert.Equal(2, record.StarNum);
        Assert.Equal(1500, record.BestScore);
        Assert.False(new ModelLevelCompleteMessage("4,true,0,0").CanChallenge);
        Assert.Contains("1500", record.showMessage());

        List<ModelLevelCompleteMessage> records = new List<ModelLevelCompleteMessage>
        {
            record, new ModelLevelCompleteMessage(1, false)
        };
        records.Sort();
        Assert.Equal("1,0,0,0;3,1,2,1500", string.Join(";", records));
        Assert.Equal("3,1,2,1500", new ModelLevelCompleteMessage(record.ToString()).ToString());
    }
}
