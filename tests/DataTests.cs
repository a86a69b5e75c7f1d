/*
 * Checks that table row classes turn their text columns into number arrays, cost dictionaries and
 * cached results, and that game config getters read the shared config table or fall back to fixed
 * defaults. Most facts build rows in memory and call the parse methods directly. The config and
 * random-gift facts instead write into GDSManager.Instance.gameconfigGDS and CityProxy, which the
 * getters read on each access.
 */
using System.Collections.Generic;
using System.Globalization;
using SELSAVIO.I18N;
using Xunit;

public class DataTests : SceneTest
{
    [Fact]
    public void RewardAndCostColumnsParse()
    {
        int[][] rows;
        new LevelAchievementGDS { REWARD = "{{1,2,300},{4,5,6}}" }.ParseReward(out rows);
        Assert.Equal(new[] { new[] { 1, 2, 300 }, new[] { 4, 5, 6 } }, rows);
        var station = new MerchantStationRewardGDS { FIX_REWARD = "{{1,1,10}}", RANDOM_REWARD = "{{2,7,1},{2,8,2}}" };
        station.ParseFixReward(out rows);
        Assert.Equal(10, rows[0][2]);
        station.ParseRandomReward(out rows);
        Assert.Equal(8, rows[1][1]);
        new MonsterGameGDS { rewards_display = "{{3,4}}" }.ParseRewardsDisplay(out rows);
        Assert.Equal(new[] { new[] { 3, 4 } }, rows);

        // ParseCost keeps only rows whose first value is 1 and pairs their second and third
        // values, so {2,9,1} drops out; in the dictionary form id 1 maps to COST_FOOD and id 3 to
        // COST_STONE.
        var monster = new MonsterGDS { BUILD_COST = "{{1,1,500},{2,9,1},{1,3,70}}" };
        List<int[]> pairs;
        monster.ParseCost(out pairs);
        Assert.Equal(new[] { new[] { 1, 500 }, new[] { 3, 70 } }, pairs);
        Dictionary<CostConstants, int> cost;
        monster.ParseCost(out cost);
        Assert.Equal(new Dictionary<CostConstants, int> { { CostConstants.COST_FOOD, 500 }, { CostConstants.COST_STONE, 70 } }, cost);

        // Amounts of zero or below are left out: COST_WOOD 0 and COST_FOOD -1 add no entries,
        // while 60 and 9 stay.
        new ResearchLevelGDS { COST_TIME = 60, COST_WOOD = 0, COST_ORE = 9, COST_FOOD = -1 }.ParseCost(out cost);
        Assert.Equal(new Dictionary<CostConstants, int> { { CostConstants.COST_TIME, 60 }, { CostConstants.COST_ORE, 9 } }, cost);
        Assert.Equal(new[] { 7, 8 }, new ResourcesLevelGDS { ITEMID = "[7,8]" }.itemIds);
        int[] ids;
        new IapRandomGDS { IAP_ID_LIST = "[3001,3002]" }.ParseIDList(out ids);
        Assert.Equal(new[] { 3001, 3002 }, ids);
    }

    [Fact]
    public void EmptyColumnsGiveNoRowsAndRepeatedCostsThrow()
    {
        int[][] rows;
        // An empty column yields null, not an empty array.
        new LevelAchievementGDS { REWARD = "" }.ParseReward(out rows);
        Assert.Null(rows);
        int[] ids;
        new IapRandomGDS { IAP_ID_LIST = "" }.ParseIDList(out ids);
        Assert.Null(ids);
        Dictionary<CostConstants, int> cost;
        // The same cost id in two rows makes the dictionary form throw.
        Assert.Throws<System.ArgumentException>(() => new MonsterGDS { BUILD_COST = "{{1,1,5},{1,1,6}}" }.ParseCost(out cost));
    }

    [Fact]
    public void IapRowsParseAndCacheAsWritten()
    {
        var iap = new IapGDS
        {
            iap_reward = "{{1,6,60},{2,7,1}}", alliance_gift = "{{3,8,5}}", audience = "{{1,10}}",
            start_time = "{{2026,1,1}}", end_time = "{{2026,2,1}}", extra_rule = "{{5}}", iap_reward_choose = "{{9,9}}",
        };
        int[][] gift, again;
        // ParseGift appends the alliance_gift rows after the iap_reward rows and caches the
        // result, so after the column edit below it returns the very same array.
        iap.ParseGift(out gift);
        Assert.Equal(new[] { new[] { 1, 6, 60 }, new[] { 2, 7, 1 }, new[] { 3, 8, 5 } }, gift);
        iap.iap_reward = "{}";
        iap.ParseGift(out again);
        Assert.Same(gift, again);

        // ParseAudience parses afresh on each call: the content is equal but the arrays are
        // distinct.
        iap.ParseAudience(out gift);
        iap.ParseAudience(out again);
        Assert.NotSame(gift, again);
        Assert.Equal(new[] { new[] { 1, 10 } }, again);

        iap.ParseStartTime(out gift);
        // ParseStartTime caches too, so the 2030 edit is ignored and 2026 still comes back.
        iap.start_time = "{{2030,1,1}}";
        iap.ParseStartTime(out again);
        Assert.Equal(2026, again[0][0]);
        iap.ParseEndTime(out again);
        Assert.Equal(2, again[0][1]);
        iap.ParseExtraRule(out again);
        Assert.Equal(5, again[0][0]);
        // iap_reward became "{}" before this first ParseReward call, and "{}" gives an empty,
        // non-null array.
        iap.ParseReward(out again);
        Assert.Empty(again);
        iap.ParseRewardChoose(out again);
        Assert.Equal(new[] { 9, 9 }, again[0]);
    }

    [Fact]
    public void GameSettingsComeFromTheTableElseTheirDefaults()
    {
        // With no table entries the getters return their defaults.
        Assert.Equal(4, GameConfigGDS.vip_fte_level);
        Assert.Equal(0.4f, GameConfigGDS.again_alliance_building_value_coe);
        Assert.Equal("[{1,6}]", GameConfigGDS.unlock_flag_num);
        var config = GDSManager.Instance.gameconfigGDS;
        config[GameConfigGDS.VIP_FTE_LEVEL] = "9";
        config[GameConfigGDS.AGAIN_ALLIANCE_BUILDING_VALUE_COE] = "0.25";
        // A switch value of "2" reads as false.
        config[GameConfigGDS.UI_BLUR_EFFECT_SWITCH] = "2";
        Assert.Equal(9, GameConfigGDS.vip_fte_level);
        Assert.Equal(0.25f, GameConfigGDS.again_alliance_building_value_coe);
        Assert.False(GameConfigGDS.ui_blur_effect_switch);

        config[GameConfigGDS.GOLD_FORMULA_SECOND] = "-0.25";
        config[GameConfigGDS.STAMINA_RECOVERY] = "0.5";
        // Under de-DE the comma is the decimal separator, so this passes only if config numbers
        // are parsed without regard to the current culture; finally restores the culture for later
        // facts.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try { Assert.Equal(new[] { -0.25f, 0.5f }, new[] { GameConfigGDS.gold_formula_second, GameConfigGDS.stamina_recovery }); }
        finally { CultureInfo.CurrentCulture = culture; }
    }

    [Fact]
    public void RandomGiftOpensAboveTheConfiguredCastleLevel()
    {
        // With no city loaded the flag is false and one log entry is written.
        CityProxy.Instance.City = null;
        Assert.False(GameConfigGDS.is_random_gift);
        Assert.Single(logs);

        CityProxy.Instance.City = new CityVO();
        // Only the castle counts, not the level-20 farm: castle level 6 opens the gift for a
        // setting of 5 but not for 6, so the level must be above the setting.
        CityProxy.Instance.City.buildings.Add(new BuildingVO { type = BuildingConstants.FARM, level = 20 });
        CityProxy.Instance.City.buildings.Add(new BuildingVO { type = BuildingConstants.CASTLE, level = 6 });
        GDSManager.Instance.gameconfigGDS[GameConfigGDS.RANDOM_IAP_IS_OPEN] = "5";
        Assert.True(GameConfigGDS.is_random_gift);
        GDSManager.Instance.gameconfigGDS[GameConfigGDS.RANDOM_IAP_IS_OPEN] = "6";
        Assert.False(GameConfigGDS.is_random_gift);
    }

    [Fact]
    public void LocalizedTextFillsItsArgsAndFallsBackToTheKey()
    {
        // The dragontype argument fills the title, and an unknown key comes back as the key
        // itself.
        Assert.Equal("Max", I18n.T("common.max"));
        Assert.Equal("Evolve Fire Dragon", I18n.T("dialogs.dragonstage.title", new Dictionary<string, object> { { "dragontype", "Fire Dragon" } }));
        Assert.Equal("no.such.key", I18n.T("no.such.key"));
    }
}
