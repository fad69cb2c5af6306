/*
 * Runs RMScript.Main under the random-map classes and checks what it records. Those checks cover
 * map size and feature counts for each size name, nugget and herd placements, and the trigger
 * effects that carry the player tier. The last test calls the trigger-effect helpers directly.
 * Each test builds a fresh RMScript, whose RandomMap constructor makes it RandomMap.Current, so
 * the areas and placements made during its Main are recorded on that instance.
 */
using System.Linq;
using Xunit;

public class RMScriptTests {
    // Does the host's part: sets the map variables that are given, then calls Main.
    private static RMScript Run(string mapSize, string playerLevel = null) {
        // Main must run before another RMScript is built, because constructing one moves
        // RandomMap.Current, and later Build and Place calls would record onto the newer map.
        RMScript map = new RMScript();
        if (mapSize != null) {
            map.SetVariable("mapSize", mapSize);
        }
        if (playerLevel != null) {
            map.SetVariable("playerLevel", playerLevel);
        }
        map.Main();
        return map;
    }

    /// <summary>
    /// Drops the keys and keeps the values in order; the assertions compare boxed values, so a
    /// float 30f does not equal an int 30, and each stored value's type must match too.
    /// </summary>
    private static object[] Params(TriggerEffect effect) {
        return effect.Params.Select(p => p.Value).ToArray();
    }

    [Theory]
    [InlineData(null, 322, 2)]
    [InlineData("small", 244, 1)]
    [InlineData("Large", 384, 4)]
    [InlineData("Huge", 322, 2)]
    public void Main_SizesTheMapAndScalesItsFeatures(string mapSize, int width, int multiplier) {
        RMScript map = Run(mapSize);
        Assert.Equal(width, map.Width);
        Assert.Equal(width, map.Height);
        Assert.Equal("GreekRocky", map.Mix);
        Assert.Equal(6 * multiplier, map.Areas.Count(a => a.ForestType == "GreekPineForest"));
        // Single also requires exactly one GoldMine placement, with the count scaled through its
        // Times.
        Assert.Equal(5 * multiplier, map.Placements.Single(p => p.Definition.Name == "GoldMine").Times);
        Assert.Equal(5 * multiplier, map.Placements.Single(p => p.Definition.Name == "StoneMine").Times);
        Assert.Equal(6 * multiplier - 1, map.Placements.Count(p => p.Definition.Name == "herd"));
    }

    [Fact]
    public void Main_PlacesNuggetsAndHerdsMoreOnLargeThanSmall() {
        RMScript small = Run("Small");
        RMScript large = Run("LARGE");
        Placement nuggets = large.Placements.Single(p => p.Definition.Name == "nugget");
        Assert.Equal(0, nuggets.Player);
        // GenerateNuggets adds a TerrainDistanceConstraint only when nearWater is false, so this
        // expects Main to keep the nuggets off water on a Large map.
        Assert.Contains(nuggets.Definition.Constraints, c => c is TerrainDistanceConstraint);
        // Times is 4 times the size multiplier in GenerateNuggets, so Large's 4 gives 16 against
        // Small's 4 only if Large's multiplier is the greater.
        Assert.True(nuggets.Times > small.Placements.Single(p => p.Definition.Name == "nugget").Times);
        Placement[] herds = large.Placements.Where(p => p.Definition.Name == "herd").ToArray();
        Assert.All(herds, h => Assert.Equal("Deer", h.Definition.Items.Single().Type));
        Assert.InRange(herds[0].Definition.Items[0].Count, 6, 8);
        Assert.True(herds.Length > small.Placements.Count(p => p.Definition.Name == "herd"));
        // Each GenericHuntingArea.Place builds one area named "hunting area …" and places one herd
        // in it, so herds and such areas pair up one to one.
        Assert.Equal(herds.Length, large.Areas.Count(a => a.Name.StartsWith("hunting area") && a.Constraints.Count == 6));
    }

    [Theory]
    [InlineData(null, 0, 150f, 0.18f, 0.15f)]
    [InlineData("5", 0, 150f, 0.18f, 0.15f)]
    [InlineData("33", 2, 225f, 0.27f, 0.27f)]
    [InlineData("41", 4, 700f, 0.7f, 0.7f)]
    public void Main_CarriesThePlayerTierIntoTheGame(string playerLevel, int tier, float hp, float melee, float ranged) {
        RMScript map = Run(null, playerLevel);
        string nugget = map.Placements.Single(p => p.Definition.Name == "nugget").Definition.Items[0].Type;
        // The nugget type is taken from the placement rather than written out, so the check holds
        // whatever m_NuggetType is.
        Assert.Equal(new object[] { "GT_PlayerTier", tier }, Params(map.TriggerEffects[0]));
        // Skip(1) with an exact list requires that Main add no trigger effect besides the quest
        // var and the three nugget stat changes from UtilsGT_Init.
        Assert.Equal(new[] { "Modify ProtoUnit", "Modify ProtoUnit", "Modify ProtoUnit" }, map.TriggerEffects.Skip(1).Select(e => e.Name));
        // The field is expected as a boxed int, and a boxed enum never equals a boxed int, so the
        // helper must store the field as an int.
        Assert.Equal(new object[] { 0, nugget, (int)ModifyProtoUnitFields.Hitpoints, hp, "Absolute" }, Params(map.TriggerEffects[1]));
        Assert.Equal(new object[] { 0, nugget, (int)ModifyProtoUnitFields.MeleeDps, melee, "Absolute" }, Params(map.TriggerEffects[2]));
        Assert.Equal(new object[] { 0, nugget, (int)ModifyProtoUnitFields.RangedDps, ranged, "Absolute" }, Params(map.TriggerEffects[3]));
    }

    [Fact]
    public void TriggerEffectHelpers_AppendTheirEffectWithItsParameters() {
        // No Main call here, so TriggerEffects starts empty and indexes 0 to 4 are exactly the
        // five helper calls below.
        RMScript map = new RMScript();
        map.TriggerEffect_AICreateDefendPlan(1, 2, "plan", "10,20", 30f, 4, 5f);
        map.TriggerEffect_ArmyDeploy(1, 2, "Hoplite", "10,20", 3, "false");
        map.TriggerEffect_ModifyProtounit(1, "Hoplite", ModifyProtoUnitFields.Hitpoints, 50f);
        map.TriggerEffect_PlayerDestroyAllUnits(3);
        map.TriggerEffect_ModifyUnit();
        Assert.Equal(new[] { "AI Create Defend Plan", "Army Deploy", "Modify ProtoUnit", "Player Destroy All Units", "Modify Unit" }, map.TriggerEffects.Select(e => e.Name));
        TriggerEffect plan = map.TriggerEffects[0];
        Assert.Equal(new[] { "SrcArmy", "PlanName", "Area", "EngageRange", "EvaluationFrequency", "GatherDistance" }, plan.Params.Select(p => p.Key));
        // "1,2" is how SetTriggerEffectParamArmy formats the player ID and army ID into one
        // string.
        Assert.Equal(new object[] { "1,2", "plan", "10,20", 30f, 4, 5f }, Params(plan));
        Assert.Equal(new object[] { "1,2", "Hoplite", "10,20", 3, 0, "false" }, Params(map.TriggerEffects[1]));
        Assert.Equal("Absolute", map.TriggerEffects[2].Params.Last().Value);
        Assert.Equal(new object[] { 3 }, Params(map.TriggerEffects[3]));
        // The Modify Unit helper appends its effect but sets no parameter on it.
        Assert.Empty(map.TriggerEffects[4].Params);
    }
}
