using System;
using System.Collections.Generic;

public enum TerrainPickerRegionType {
    Greek
}

/// <summary>
/// A terrain set: its base mix, the types Main lays out with it and the region its animals
/// come from.
/// </summary>
public class TerrainData {
    public string baseMix;
    public string forestType;
    public string cliffType;
    public string waterType;
    public string stragglerTreeType;
    public string grassBladesType;
    public TerrainPickerRegionType region;
}

/// <summary>
/// A region's animals, with how many predators and dangerous animals a map should get.
/// </summary>
public class AnimalCollective {
    public string huntableType;
    public string predatorType;
    public string dangerousType;
    public int suggestedPredatorNum;
    public int suggestedDangerousTypeNum;
}

/// <summary>
/// An area that the caller constrains through MainArea; Place builds it and puts one herd in it.
/// </summary>
public class GenericHuntingArea {
    public Area MainArea;
    private string m_HuntableType;
    private int m_NumberGroups;
    public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int numberGroups) {
        MainArea = new Area("hunting area " + region);
        m_HuntableType = huntableType;
        m_NumberGroups = numberGroups;
    }
    public void Place() {
        if (!MainArea.Build()) {
            return;
        }
        ObjectDef herd = new ObjectDef("herd");
        herd.AddItem(m_HuntableType, m_NumberGroups, 4.0f);
        herd.PlaceInArea(0, MainArea);
    }
}

public partial class RMScript {
    private string baseMix;
    private string forestType;
    private string cliffType;
    private string waterType;
    private string stragglerTreeType;
    private string grassBladesType;
    private TerrainPickerRegionType region;
    private string huntableType;
    private string predatorType;
    private string dangerousType;
    private int suggestedPredatorNum;
    private int suggestedDangerousTypeNum;
    private int m_FailCount = 0;
    private string m_NuggetType = "Nugget";
    private int _gtCurrentTier = 0;
    public RMScript() {
        terrainList[m_DefaultTerrain] = new TerrainData {
            baseMix = "GreekRocky",
            forestType = "GreekPineForest",
            cliffType = "GreekCliff",
            waterType = "GreekLake",
            stragglerTreeType = "PineTree",
            grassBladesType = "GrassBlades",
            region = TerrainPickerRegionType.Greek
        };
        animalList[TerrainPickerRegionType.Greek] = new AnimalCollective {
            huntableType = "Deer",
            predatorType = "Wolf",
            dangerousType = "Bear",
            suggestedPredatorNum = 3,
            suggestedDangerousTypeNum = 1
        };
    }
    private void GetTerrain(string name) {
        TerrainData terrain = terrainList[name];
        baseMix = terrain.baseMix;
        forestType = terrain.forestType;
        cliffType = terrain.cliffType;
        waterType = terrain.waterType;
        stragglerTreeType = terrain.stragglerTreeType;
        grassBladesType = terrain.grassBladesType;
        region = terrain.region;
        AnimalCollective animals = animalList[region];
        huntableType = animals.huntableType;
        predatorType = animals.predatorType;
        dangerousType = animals.dangerousType;
        suggestedPredatorNum = animals.suggestedPredatorNum;
        suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
    }
    /// <summary>
    /// Reads the players' level, held between the starting and the maximum level, and works out
    /// its tier, 0 to 4, which indexes the nugget stat arrays.
    /// </summary>
    private void UtilsGT_PreInit() {
        int level = int.Parse(VariableGet("playerLevel", _gtStartingPlayerLevel.ToString()));
        level = Math.Clamp(level, _gtStartingPlayerLevel, _gtMaxPlayerLevel);
        _gtCurrentTier = (level - _gtStartingPlayerLevel) / _gtLevelsPerTier;
    }
    /// <summary>
    /// Carries the tier into the game: its quest var and the stats of the nuggets GenerateNuggets
    /// places for player 0.
    /// </summary>
    private void UtilsGT_Init() {
        TriggerEffect_QuestVarSet(_gtPlayerTier, _gtCurrentTier);
        TriggerEffect_ModifyProtounit(0, m_NuggetType, ModifyProtoUnitFields.Hitpoints, _gtNuggetHp[_gtCurrentTier]);
        TriggerEffect_ModifyProtounit(0, m_NuggetType, ModifyProtoUnitFields.MeleeDps, _gtNuggetMeleeDps[_gtCurrentTier]);
        TriggerEffect_ModifyProtounit(0, m_NuggetType, ModifyProtoUnitFields.RangedDps, _gtNuggetRangedDps[_gtCurrentTier]);
    }
    /// <summary>
    /// Places 4 nuggets per size step, scaled like Main's features (1, 2 or 4 steps), away from
    /// the players, the quest areas and the cliff, and away from water unless nearWater is set.
    /// </summary>
    private void GenerateNuggets(string mapSize, Class playerClass, Class questClass, Class cliffClass, bool nearWater) {
        // Any size other than Small or Large is Standard, whose multiplier is 2.
        int multiplier = 2;
        if (String.Compare(mapSize, "Small", true) == 0) {
            multiplier = m_MapSizeMultiplierS;
        } else if (String.Compare(mapSize, "Large", true) == 0) {
            multiplier = m_MapSizeMultiplierL;
        }
        ObjectDef nugget = new ObjectDef("nugget");
        nugget.AddItem(m_NuggetType, 1, 0.0f);
        nugget.SetMinDistance(0.0f);
        nugget.SetMaxDistance(XFractionToMeters(0.5f));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 25.0f));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs quest", questClass, 15.0f));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs cliff", cliffClass, 10.0f));
        if (!nearWater) {
            nugget.AddConstraint(new TerrainDistanceConstraint("nugget avoid water", "Land", false, 10.0f));
        }
        nugget.PlaceAtLoc(0, 0.5f, 0.5f, 4 * multiplier);
    }
}
