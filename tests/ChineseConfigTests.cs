/*
 * Checks the localized string tables of ChineseConfig by indexing them as [language][entry] and
 * filling their slots with string.Format, as the game's screens would. The asserted texts show row
 * 0 holding simplified Chinese, row 1 traditional Chinese and row 2 Thai. Tables() collects every
 * public static string[][] field by reflection, so the shape and format checks at the end cover
 * each such table without listing it.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

/// <summary>
/// Reads the tables of ChineseConfig as the game's screens do: Table[language][entry], slots
/// filled with string.Format.
/// </summary>
public class ChineseConfigTests
{
    /// <summary>
    /// Every per-language table of ChineseConfig, by name.
    /// </summary>
    static (string Name, string[][] Table)[] Tables()
    {
        // GetValue(null) works because the fields are static; only jagged string tables are kept,
        // so single-level arrays such as VipIcon are skipped.
        return typeof(ChineseConfig).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(field => field.FieldType == typeof(string[][]))
            .Select(field => (field.Name, (string[][])field.GetValue(null)))
            .ToArray();
    }

    [Fact]
    public void OneEntryIsOneTextInEachLanguage()
    {
        // Entry 2 is the same entry in every row, and simplified and traditional Chinese share the
        // same text for it.
        Assert.Equal("退出", ChineseConfig.ExitConfirm[0][2]);
        Assert.Equal("退出", ChineseConfig.ExitConfirm[1][2]);
        Assert.Equal("ออก", ChineseConfig.ExitConfirm[2][2]);
    }

    [Fact]
    public void SlotsAreFilledIntoTheWholeSentence()
    {
        Assert.Equal("资源加载中(2/4)...50%", string.Format(ChineseConfig.LoadingStr[0][0], 2, "50%"));
        Assert.Equal("當前購買[00ff88]60[-]體力，將消耗[aa0000]50[-]魔石，(您是[ffff00]VIP3[-]，今日購買剩餘2次)。",
            string.Format(ChineseConfig.AlertTwoBtn[1][1], 60, 50, 3, 2));
        Assert.Equal("当前尚有[4EFD9E]3[-]封邮件未读取或有未领取道具，是否对邮件进行删除", string.Format(ChineseConfig.MailLbl[0][3], 3));
        Assert.StartsWith("ยังมีเมล[4EFD9E]3[-]ฉบับ", string.Format(ChineseConfig.MailLbl[2][3], 3));
    }

    [Fact]
    public void TextsArePutTogetherAsTheCommentsDescribe()
    {
        // LadderVar[.][0] takes the time, the opponent, a result word from entry 1 (win) or entry
        // 2 (loss), and the score change; for example "3小时", "Tom", the win word and "+12" give
        // the whole sentence.
        Assert.Equal("3小时前，您与Tom的对战中取得胜利，+12积分",
            string.Format(ChineseConfig.LadderVar[0][0], "3小时", "Tom", ChineseConfig.LadderVar[0][1], "+12"));
        Assert.Equal("3小時前，您與Tom的對戰中不幸落敗，-12積分",
            string.Format(ChineseConfig.LadderVar[1][0], "3小時", "Tom", ChineseConfig.LadderVar[1][2], "-12"));
        Assert.Equal("ยินดีด้วย เลื่อนเป็นตำแหน่งMaster",
            string.Format(ChineseConfig.LadderVar[2][3], ChineseConfig.LadderLevelVar[2][6]));
        Assert.Equal("每周一 ", string.Format(ChineseConfig.ActivityTips[0][4], ChineseConfig.ActivityTips[0][5]));
        Assert.Equal("ทุกวันอาทิตย์ ", string.Format(ChineseConfig.ActivityTips[2][4], ChineseConfig.ActivityTips[2][11]));
        // PveChangeEnemy entries 7 to 10 pair with TimeVar units 0 to 3; each text takes the count
        // in slot 0 and ends in the same "前".
        for (int unit = 0; unit < 4; unit++)
        {
            Assert.Equal("5" + ChineseConfig.TimeVar[0][unit] + "前",
                string.Format(ChineseConfig.PveChangeEnemy[0][7 + unit], 5));
        }
    }

    [Fact]
    public void NotificationsAreSixTitleAndBodyPairs()
    {
        // Each row holds six notifications, with the title at 2k and the body at 2k+1; k=5 gives
        // indices 10 and 11, the last pair.
        foreach (string[] row in ChineseConfig.LocalNotificationInfo)
        {
            Assert.Equal(12, row.Length);
        }
        Assert.Equal("體力已滿", ChineseConfig.LocalNotificationInfo[1][2 * 5]);
        Assert.Equal("您的體力已經完全恢復，請重新踏上征途吧", ChineseConfig.LocalNotificationInfo[1][2 * 5 + 1]);
    }

    [Fact]
    public void NamesDoNotChangeWithTheLanguage()
    {
        // Level 1 maps to index 0 ("005_tequanicon1") and level 12 maps to index 11.
        for (int level = 1; level <= 12; level++)
        {
            Assert.Equal("005_tequanicon" + level, ChineseConfig.VipIcon[level - 1]);
        }
        Assert.Equal(ChineseConfig.ErrorBtnName[0], ChineseConfig.ErrorBtnName[1]);
        Assert.Equal(ChineseConfig.ErrorBtnName[0], ChineseConfig.ErrorBtnName[2]);
    }

    [Fact]
    public void TraditionalOnlyTablesHoldTheirTextsInRowOne()
    {
        Assert.Equal("今天剩餘3次尋寶", string.Format(ChineseConfig.FindGold[1][0], 3));
        foreach (string[][] table in new[] { ChineseConfig.FindGold, ChineseConfig.GongHuiLbl })
        {
            // In these two tables, rows 0 and 2 hold a single empty string, so only row 1 has
            // text.
            Assert.Equal(new[] { string.Empty }, table[0]);
            Assert.Equal(new[] { string.Empty }, table[2]);
        }
    }

    [Fact]
    public void EveryTableHasThreeRowsOfOneLength()
    {
        foreach (var (name, table) in Tables())
        {
            Assert.True(table.Length == 3, name);
            // These two tables are left out of the length check because their rows differ in
            // length, as the previous test shows.
            if (name == "FindGold" || name == "GongHuiLbl")
            {
                continue;
            }
            Assert.True(table[1].Length == table[0].Length, name);
            Assert.True(table[2].Length == table[0].Length, name);
        }
    }

    [Fact]
    public void EveryTextTakesFourValues()
    {
        foreach (var (name, table) in Tables())
        {
            for (int language = 0; language < table.Length; language++)
            {
                for (int entry = 0; entry < table[language].Length; entry++)
                {
                    // Four arguments make Format throw only when a text uses slot index 4 or
                    // higher or has malformed braces; texts with fewer slots ignore the extra
                    // values.
                    var exception = Record.Exception(() => string.Format(table[language][entry], 1, 2, 3, 4));
                    // The message names the failing table, language and entry.
                    Assert.True(exception == null, name + "[" + language + "][" + entry + "]");
                }
            }
        }
    }
}
