/*
 * Builds a random map and supplies helpers that append scripted trigger effects. Main reads the
 * map-size variable, which sets the map width and a multiplier that scales most placement counts.
 * It then lays out terrain, players, four quest areas, a lake, a central cliff, forests, mines,
 * animals, fish, berries and straggler trees, and finally nuggets. One set of distance constraints
 * is built up front and shared, so each placement step is limited by what earlier steps already
 * put down. The TriggerEffect_ methods each add one named effect and then fill its parameters by
 * name, so each parameter call lands on the effect added just before it.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
    private Class playerGroupingClass = new Class("player Grouping");
    private string m_PopupTextResourceBonus = "{61954}";
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;
    /// <summary>
    /// Eight entries; the three 8-by-3 tables below also have eight rows, so a row index valid here
    /// is valid in each of them.
    /// </summary>
    private int[] m_TechData_Start = new int[8] {
        74,
        113,
        780,
        833,
        1916,
        1420,
        1576,
        2364
    };
    private int[,] m_TechData_Age = new int[8, 3] {
        {
            0,
            1,
            2
        },
        {
            110,
            111,
            112
        },
        {
            773,
            774,
            775
        },
        {
            830,
            831,
            832
        },
        {
            1917,
            1918,
            1919
        },
        {
            1483,
            1418,
            1419
        },
        {
            1573,
            1574,
            1575
        },
        {
            2365,
            2366,
            2367
        }
    };
    private int[,] m_TechData_ChampionAge = new int[8, 3] {
        {
            0,
            1498,
            1179
        },
        {
            110,
            111,
            112
        },
        {
            1777,
            1499,
            1181
        },
        {
            1757,
            1500,
            1180
        },
        {
            1917,
            1992,
            1993
        },
        {
            1483,
            1501,
            1505
        },
        {
            1744,
            1646,
            1648
        },
        {
            2365,
            2467,
            2468
        }
    };
    /// <summary>
    /// Most slots hold -1, so a lookup into this table can return -1 instead of a usable id for
    /// those rows and columns.
    /// </summary>
    private int[,] m_TechData_DummyAge = new int[8, 3] {
        {
            -1,
            -1,
            -1
        },
        {
            442,
            443,
            444
        },
        {
            -1,
            -1,
            -1
        },
        {
            -1,
            -1,
            -1
        },
        {
            -1,
            -1,
            -1
        },
        {
            1484,
            -1,
            -1
        },
        {
            -1,
            -1,
            -1
        },
        {
            -1,
            -1,
            -1
        }
    };
    private string m_DefaultTerrain = "Greek Rocky";
    private string m_MapSize = "Standard";
    private string m_MapType = "grass";
    /// <summary>
    /// Tile budgets per map size; Main turns the chosen one into a square map width of 2 *
    /// sqrt(tiles).
    /// </summary>
    private int m_PlayerTiles = 26000;
    private int m_PlayerTilesS = 15000;
    private int m_PlayerTilesL = 37000;
    /// <summary>
    /// Scales placement counts in Main: 1 for Small, 2 for Standard, 4 for Large, so a Large map
    /// gets twice the forests, mines and animals of Standard.
    /// </summary>
    private int m_MapSizeMultiplier = 2;
    private int m_MapSizeMultiplierS = 1;
    private int m_MapSizeMultiplierL = 4;
    private int _gtCurrentTrackingIndex = 1001;
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// _gtNuggetHp, _gtNuggetMeleeDps and _gtNuggetRangedDps each hold five values and are meant to
    /// be read at the same index, so any index into them must stay within 0 to 4.
    /// </summary>
    private readonly float[] _gtNuggetHp = new float[5] {
        150,
        180,
        225,
        450,
        700
    };
    private readonly float[] _gtNuggetMeleeDps = new float[5] {
        0.18f,
        0.18f,
        0.27f,
        0.55f,
        0.7f
    };
    private readonly float[] _gtNuggetRangedDps = new float[5] {
        0.15f,
        0.15f,
        0.27f,
        0.55f,
        0.7f
    };
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;
    /// <summary>
    /// Generates the whole map in a fixed order, reporting progress from 0.01 to 1.0 through
    /// SetStatusText. Quest areas are built before the lake, cliff, forests and resources, so
    /// questClass already has members when the quest-target constraints are checked against it.
    /// Counts derive from m_MapSizeMultiplier, and RandInt is called for the quest layout, the
    /// huntable group count and the predator group size.
    /// </summary>
    public override void Main() {
        UtilsGT_PreInit();
        SetStatusText("", 0.01f);
        // The current m_MapSize ("Standard") is passed as the fallback value, so a missing
        // variable leaves the Standard settings in place.
        m_MapSize = VariableGet("mapSize", m_MapSize);
        // Case-insensitive match; any value other than Small or Large keeps the Standard tile
        // budget and multiplier.
        if (String.Compare(m_MapSize, "Small", true) == 0) {
            m_PlayerTiles = m_PlayerTilesS;
            m_MapSizeMultiplier = m_MapSizeMultiplierS;
        } else if (String.Compare(m_MapSize, "Large", true) == 0) {
            m_PlayerTiles = m_PlayerTilesL;
            m_MapSizeMultiplier = m_MapSizeMultiplierL;
        }
        // Worked sizes: Standard 2 * sqrt(26000) = 322.49, truncated to 322; Small 2 * sqrt(15000)
        // gives 244; Large 2 * sqrt(37000) gives 384.
        int iMapWidth = (int)(2 * Math.Sqrt(m_PlayerTiles));
        Info("Map size=" + iMapWidth + "m x " + iMapWidth + "m");
        SetMapSize(iMapWidth, iMapWidth);
        GetTerrain(m_DefaultTerrain);
        SetMapElevationParameters(ElevationType.ELEVATION_UPLAND, 0.02f, 7, 0.5f, 12.0f);
        InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
        SetMapType(m_MapType);
        SetStatusText("", 0.10f);
        Class playerClass = new Class("player");
        Class classCliff = new Class("classCliff");
        Class forestClass = new Class("forest");
        Class questClass = new Class("questTargets");
        // Constraints are created once and attached to several areas and object definitions below,
        // so changing a distance here affects every placement that shares the constraint.
        Constraint avoidAll = new ClassDistanceConstraint("avoid all", Class.All, 2.0f);
        Constraint avoidForest = new ClassDistanceConstraint("avoid forest", forestClass, 5.0f);
        // Three player distances are used: 10 for mines, the lake and stragglers, 25 for forests,
        // and 60 to push berries well away from starting areas.
        Constraint shortPlayerConstraint = new ClassDistanceConstraint("keep away from the player", playerClass, 10.0f);
        Constraint longPlayerConstraint = new ClassDistanceConstraint("keep away from the player long", playerClass, 60.0f);
        Constraint mediumPlayerConstraint = new ClassDistanceConstraint("keep away from the player medium", playerClass, 25.0f);
        Constraint landConstraint = new TerrainDistanceConstraint("land constraint", "Land", true, 3.0f);
        Constraint waterConstraint = new TerrainDistanceConstraint("avoid water", "Land", false, 10.0f);
        Constraint resourceForestConstraint = new TypeDistanceConstraint("forest", "resource", 4.0f);
        Constraint forestForestConstraint = new ClassDistanceConstraint("forest vs forest", forestClass, 40.0f);
        Constraint smallForestConstraint = new ClassDistanceConstraint("small Avoid forest", forestClass, 10.0f);
        Constraint goldGoldConstraint = new TypeDistanceConstraint("gold vs gold", "MineGold", 75.0f);
        Constraint stoneStoneConstraint = new TypeDistanceConstraint("stone vs stone", "MineStone", 75.0f);
        // The huntable and predator distances use the type variables rather than fixed unit names,
        // so they follow whatever animal types are chosen outside this method.
        Constraint huntableHuntableConstraint = new TypeDistanceConstraint("deer vs deer", huntableType, 45.0f);
        Constraint huntableGoldConstraint = new TypeDistanceConstraint("deer vs gold", "gold", 5.0f);
        // Adds a buffer of 10 on top of the 5-metre minimum from gold; the stone and tree
        // constraints below get the same buffer.
        huntableGoldConstraint.SetBufferDistance(10.0f);
        Constraint huntableStoneConstraint = new TypeDistanceConstraint("deer vs stone", "stone", 5.0f);
        huntableStoneConstraint.SetBufferDistance(10.0f);
        Constraint huntableTreeConstraint = new TypeDistanceConstraint("deer vs tree", "tree", 6.0f);
        huntableTreeConstraint.SetBufferDistance(10.0f);
        Constraint predatorPredatorConstraint = new TypeDistanceConstraint("predator vs predator", predatorType, 80.0f);
        Constraint predatorForestConstraint = new ClassDistanceConstraint("predator vs forest", forestClass, 10.0f);
        Constraint fishFishConstraint = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 25.0f);
        // Unlike the other terrain constraints, this one sets a maximum distance to land, so shore
        // fish must lie within 6 of it.
        Constraint fishNearShoreConstraint = new TerrainMaxDistanceConstraint("fish Near Shore", "Land", true, 6.0f);
        Constraint berryBerryConstraint = new TypeDistanceConstraint("berry vs berry", "BerryBush", 40.0f);
        Constraint dangerousdangerousConstraint = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60.0f);
        Constraint dangerousForestConstraint = new ClassDistanceConstraint("dangerous vs forest", forestClass, 6.0f);
        Constraint questTargetConstraint = new ClassDistanceConstraint("quest target constraint", questClass, 15.0f);
        Constraint farQuestTargetConstraint = new ClassDistanceConstraint("quest target constraint far", questClass, 30.0f);
        SetStatusText("", 0.30f);
        // Players are placed on a circle at radius 0.385 of the map, limited to the section
        // between 0.58 and 0.69. Player areas of size 100 are created next so that later
        // player-distance constraints can measure against playerClass.
        SetPlacementTeam(0);
        SetPlacementSection(0.58f, 0.69f);
        PlacePlayersCircular(0.385f, 0.385f, 0.0f);
        CreatePlayerAreas(playerClass, 100, false);
        SetStatusText("", 0.40f);
        Area area_Quest_A = new Area("Quest_Area_A");
        area_Quest_A.SetQuest(true);
        // Each quest area is 400 tiles, converted to a map fraction, with coherence 1.0.
        area_Quest_A.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
        // questLayout selects one of two placements for the quest areas and the lake; any result
        // other than 1 takes the second branch.
        int questLayout = RandInt(1, 2);
        if (questLayout == 1) {
            // For A, B and C the second layout swaps the x and y of the first, for example (0.25,
            // 0.60) against (0.60, 0.25).
            area_Quest_A.SetLocation(0.25f, 0.60f);
        } else {
            area_Quest_A.SetLocation(0.60f, 0.25f);
        }
        area_Quest_A.SetCoherence(1.0f);
        area_Quest_A.Build();
        Area area_Quest_B = new Area("Quest_Area_B");
        area_Quest_B.SetQuest(true);
        area_Quest_B.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
        if (questLayout == 1) {
            area_Quest_B.SetLocation(0.50f, 0.75f);
        } else {
            area_Quest_B.SetLocation(0.75f, 0.50f);
        }
        area_Quest_B.SetCoherence(1.0f);
        area_Quest_B.Build();
        Area area_Quest_C = new Area("Quest_Area_C");
        area_Quest_C.SetQuest(true);
        area_Quest_C.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
        if (questLayout == 1) {
            area_Quest_C.SetLocation(0.75f, 0.65f);
        } else {
            area_Quest_C.SetLocation(0.65f, 0.75f);
        }
        area_Quest_C.SetCoherence(1.0f);
        area_Quest_C.Build();
        Area area_Quest_D = new Area("Quest_Area_D");
        area_Quest_D.SetQuest(true);
        area_Quest_D.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
        // Area D does not follow the swap: it keeps x at 0.6 and moves y from 0.1 to 0.80.
        if (questLayout == 1) {
            area_Quest_D.SetLocation(0.6f, 0.1f);
        } else {
            area_Quest_D.SetLocation(0.6f, 0.80f);
        }
        area_Quest_D.SetCoherence(1.0f);
        area_Quest_D.Build();
        // Runs only after all four quest areas are built and passes questClass, so whatever it
        // places joins the class the quest-target constraints avoid.
        PlaceExternalObjects(questClass, 0.0f);
        // UtilsGT_Init comes after the quest objects, while UtilsGT_PreInit ran before any map
        // setup.
        UtilsGT_Init();
        SetStatusText("", 0.50f);
        Area smallLake = new Area("small lake");
        // 500 tiles times the multiplier: 500 on Small, 1000 on Standard, 2000 on Large.
        smallLake.SetSize(AreaTilesToFraction(500 * m_MapSizeMultiplier), AreaTilesToFraction(500 * m_MapSizeMultiplier));
        smallLake.SetWaterType(waterType);
        smallLake.SetBaseHeight(4.0f);
        smallLake.AddConstraint(avoidAll);
        smallLake.AddConstraint(shortPlayerConstraint);
        // The lake takes the corner the quest layout leaves free, (0.75, 0.25) or its swap (0.25,
        // 0.75).
        if (questLayout == 1) {
            smallLake.SetLocation(0.75f, 0.25f);
        } else {
            smallLake.SetLocation(0.25f, 0.75f);
        }
        smallLake.SetCoherence(0.5f);
        // Failure warnings are off, so if the constraints leave no room the lake is skipped
        // without a warning and generation continues.
        smallLake.SetWarnFailure(false);
        smallLake.Build();
        // A cliff of the same size as the lake is placed at the centre, built from 3 to 5 blobs,
        // and must stay clear of the quest targets.
        Area bigCliff = new Area("big cliff");
        bigCliff.SetSize(AreaTilesToFraction(500 * m_MapSizeMultiplier), AreaTilesToFraction(500 * m_MapSizeMultiplier));
        bigCliff.SetWarnFailure(false);
        bigCliff.SetCliffType(cliffType);
        bigCliff.AddToClass(classCliff);
        bigCliff.SetCliffEdge(2, 0.40f, 0.0f, 1.0f, 0);
        bigCliff.SetCliffHeight(8.0f, 1.0f, 1.0f, false);
        bigCliff.SetMinBlobs(3);
        bigCliff.SetMaxBlobs(5);
        bigCliff.SetMinBlobDistance(15.0f);
        bigCliff.SetMaxBlobDistance(25.0f);
        bigCliff.SetSmoothDistance(15);
        bigCliff.SetCoherence(0.4f);
        bigCliff.AddConstraint(avoidAll);
        bigCliff.AddConstraint(questTargetConstraint);
        bigCliff.SetLocation(0.5f, 0.5f);
        bigCliff.Build();
        SetStatusText("", 0.60f);
        // Twelve forests on Standard, six on Small and twenty-four on Large, each between 150 and
        // 400 tiles, kept 40 apart from each other and 25 from players.
        int forestAreas = 6 * m_MapSizeMultiplier;
        for (int i = 0; i < forestAreas; i++) {
            Area areaForest = new Area("forest" + i);
            areaForest.SetWarnFailure(false);
            areaForest.SetSize(AreaTilesToFraction(150), AreaTilesToFraction(400));
            areaForest.SetForestType(forestType);
            areaForest.SetForestDensity(1.0f);
            areaForest.SetForestClumpiness(0.0f);
            areaForest.SetForestUnderbrush(0.0f);
            areaForest.SetMinBlobs(2);
            areaForest.SetMaxBlobs(4);
            areaForest.SetMinBlobDistance(5.0f);
            areaForest.SetMaxBlobDistance(20.0f);
            areaForest.SetCoherence(0.5f);
            areaForest.SetSmoothDistance(10);
            areaForest.AddToClass(forestClass);
            areaForest.AddConstraint(avoidAll);
            areaForest.AddConstraint(waterConstraint);
            areaForest.AddConstraint(forestForestConstraint);
            areaForest.AddConstraint(resourceForestConstraint);
            areaForest.AddConstraint(questTargetConstraint);
            areaForest.AddConstraint(mediumPlayerConstraint);
            // m_FailCount counts failures since the last success; a success resets it to zero.
            // Once it reaches 5 the loop stops early, so remaining forests are not tried when the
            // map has run out of room.
            bool success = areaForest.Build();
            if (!success) {
                m_FailCount++;
                if (m_FailCount < 5) {
                    continue;
                }
                break;
            } else {
                m_FailCount = 0;
            }
        }
        SetStatusText("", 0.70f);
        // Gold and stone each get 5 times the multiplier (10 on Standard). Placement starts from
        // the map centre and can spread up to half the map width in metres, with mines of the same
        // type 75 apart.
        int goldAreas = 5 * m_MapSizeMultiplier;
        ObjectDef goldClump = new ObjectDef("GoldMine");
        goldClump.AddItem("MineGold", 1, 0.0f);
        goldClump.SetMinDistance(0.0f);
        goldClump.SetMaxDistance(XFractionToMeters(0.5f));
        goldClump.AddConstraint(avoidAll);
        goldClump.AddConstraint(shortPlayerConstraint);
        goldClump.AddConstraint(goldGoldConstraint);
        goldClump.AddConstraint(questTargetConstraint);
        goldClump.PlaceAtLoc(0, 0.5f, 0.5f, goldAreas);
        int stoneAreas = 5 * m_MapSizeMultiplier;
        ObjectDef stoneMineClump = new ObjectDef("StoneMine");
        stoneMineClump.AddItem("MineStone", 1, 0.0f);
        stoneMineClump.SetMinDistance(0.0f);
        stoneMineClump.SetMaxDistance(XFractionToMeters(0.5f));
        stoneMineClump.AddConstraint(avoidAll);
        stoneMineClump.AddConstraint(shortPlayerConstraint);
        stoneMineClump.AddConstraint(stoneStoneConstraint);
        stoneMineClump.AddConstraint(questTargetConstraint);
        stoneMineClump.PlaceAtLoc(0, 0.5f, 0.5f, stoneAreas);
        SetStatusText("", 0.80f);
        // The group count is rolled once, so every huntable area in the loop below gets the same
        // number of groups.
        int numberGroups = RandInt(6, 8);
        // The loop starts at 1, so it runs 6 * multiplier - 1 times: 5 on Small, 11 on Standard,
        // 23 on Large.
        for (int i = 1; i < 6 * m_MapSizeMultiplier; i++) {
            // Each pass builds a fresh hunting area and attaches constraints to its MainArea
            // before Place, so the constraints must be added before Place is called.
            GenericHuntingArea Huntable = new GenericHuntingArea(region, huntableType, numberGroups);
            Huntable.MainArea.AddConstraint(questTargetConstraint);
            Huntable.MainArea.AddConstraint(huntableHuntableConstraint);
            Huntable.MainArea.AddConstraint(huntableGoldConstraint);
            Huntable.MainArea.AddConstraint(huntableStoneConstraint);
            Huntable.MainArea.AddConstraint(huntableTreeConstraint);
            Huntable.MainArea.AddConstraint(waterConstraint);
            Huntable.Place();
        }
        SetStatusText("", 0.83f);
        ObjectDef predator = new ObjectDef("predator");
        // The group size is rolled once between 1 and suggestedPredatorNum, so all 2 * multiplier
        // predator groups share it (4 groups on Standard).
        int predatorsPerGroup = RandInt(1, suggestedPredatorNum);
        predator.AddItem(predatorType, predatorsPerGroup, 4.0f);
        predator.SetMinDistance(0.0f);
        predator.SetMaxDistance(XFractionToMeters(0.5f));
        predator.AddConstraint(avoidAll);
        predator.AddConstraint(waterConstraint);
        predator.AddConstraint(predatorPredatorConstraint);
        predator.AddConstraint(predatorForestConstraint);
        // Predators use the wider 30-metre quest-target distance, while the dangerous animals
        // below use the 15-metre one.
        predator.AddConstraint(farQuestTargetConstraint);
        predator.PlaceAtLoc(0, 0.5f, 0.5f, 2 * m_MapSizeMultiplier);
        SetStatusText("", 0.86f);
        ObjectDef dangerousPredator = new ObjectDef("dangerous");
        dangerousPredator.AddItem(dangerousType, suggestedDangerousTypeNum, 4.0f);
        dangerousPredator.SetMinDistance(0.0f);
        dangerousPredator.SetMaxDistance(XFractionToMeters(0.5f));
        dangerousPredator.AddConstraint(avoidAll);
        dangerousPredator.AddConstraint(waterConstraint);
        dangerousPredator.AddConstraint(dangerousdangerousConstraint);
        dangerousPredator.AddConstraint(dangerousForestConstraint);
        dangerousPredator.AddConstraint(questTargetConstraint);
        // Starts at 1, so 3 * multiplier - 1 single placements are made: 2 on Small, 5 on
        // Standard, 11 on Large. Each call places one group of suggestedDangerousTypeNum animals.
        for (int i = 1; i < 3 * m_MapSizeMultiplier; i++) {
            dangerousPredator.PlaceAtLoc(0, 0.5f, 0.5f, 1);
        }
        SetStatusText("", 0.89f);
        // Shore fish add the near-shore limit, so they sit within 6 of land; the fish clump below
        // drops it and can be placed farther out. Both types keep fish 25 apart.
        ObjectDef shoreFish = new ObjectDef("shoreFish");
        shoreFish.AddItem("Resource_Fish", 1, 0.0f);
        shoreFish.SetMinDistance(0.0f);
        shoreFish.SetMaxDistance(XFractionToMeters(0.5f));
        shoreFish.AddConstraint(fishFishConstraint);
        shoreFish.AddConstraint(fishNearShoreConstraint);
        shoreFish.AddConstraint(landConstraint);
        shoreFish.PlaceAtLoc(0, 0.5f, 0.5f, 2 * m_MapSizeMultiplier);
        ObjectDef fishClump = new ObjectDef("fish");
        fishClump.AddItem("Resource_Fish", 1, 0.0f);
        fishClump.SetMinDistance(0.0f);
        fishClump.SetMaxDistance(XFractionToMeters(0.5f));
        fishClump.AddConstraint(fishFishConstraint);
        fishClump.AddConstraint(landConstraint);
        // Fish counts are 2 * multiplier near shore and 3 * multiplier in open water: 4 and 6 on
        // Standard.
        fishClump.PlaceAtLoc(0, 0.5f, 0.5f, 3 * m_MapSizeMultiplier);
        SetStatusText("", 0.92f);
        ObjectDef berryclump = new ObjectDef("BerryBush");
        int berryAreas = 3 * m_MapSizeMultiplier;
        // Each clump holds 4 bushes, so Standard places 6 clumps or 24 bushes, kept 60 from
        // players and 40 from other berry bushes.
        berryclump.AddItem("BerryBush", 4, 3.0f);
        berryclump.SetMinDistance(0.0f);
        berryclump.SetMaxDistance(XFractionToMeters(0.5f));
        berryclump.AddConstraint(avoidAll);
        berryclump.AddConstraint(waterConstraint);
        berryclump.AddConstraint(avoidForest);
        berryclump.AddConstraint(berryBerryConstraint);
        berryclump.AddConstraint(longPlayerConstraint);
        berryclump.AddConstraint(questTargetConstraint);
        berryclump.PlaceAtLoc(0, 0.5f, 0.5f, berryAreas);
        SetStatusText("", 0.95f);
        ObjectDef stragglersLeft = new ObjectDef("straggler tree");
        // Each straggler group mixes 3 trees and 2 grass blades, with 10 * multiplier groups: 20
        // on Standard.
        stragglersLeft.AddItem(stragglerTreeType, 3, 6.0f);
        stragglersLeft.AddItem(grassBladesType, 2, 2.0f);
        stragglersLeft.SetMinDistance(0.0f);
        stragglersLeft.SetMaxDistance(XFractionToMeters(0.5f));
        stragglersLeft.AddConstraint(avoidAll);
        stragglersLeft.AddConstraint(waterConstraint);
        stragglersLeft.AddConstraint(shortPlayerConstraint);
        stragglersLeft.AddConstraint(questTargetConstraint);
        stragglersLeft.PlaceAtLoc(0, 0.5f, 0.5f, 10 * m_MapSizeMultiplier);
        SetStatusText("", 0.98f);
        // Nuggets come last so they see the final cliff, player and quest classes; the map size
        // string is passed through as read.
        GenerateNuggets(m_MapSize, playerClass, questClass, classCliff, false);
        SetStatusText("", 1.0f);
    }
    /// <summary>
    /// Adds an "AI Create Defend Plan" effect for the army identified by armyPlayerID and armyID.
    /// Like every helper below, AddTriggerEffect comes first and each parameter setter receives
    /// false as its last argument.
    /// </summary>
    public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, string strPlanName, string strPos, float engageRange, int evaluationFrequency, float gatherDist) {
        AddTriggerEffect("AI Create Defend Plan");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParam("PlanName", strPlanName, false);
        SetTriggerEffectParam("Area", strPos, false);
        SetTriggerEffectParamFloat("EngageRange", engageRange, false);
        SetTriggerEffectParamInt("EvaluationFrequency", evaluationFrequency, false);
        SetTriggerEffectParamFloat("GatherDistance", gatherDist, false);
    }
    public void TriggerEffect_QuestVarEcho(string strQuestVar) {
        AddTriggerEffect("Quest Var Echo");
        SetTriggerEffectParam("QVName", strQuestVar, false);
    }
    /// <summary>
    /// strOp is passed through unchecked as the "Oper" parameter, so the caller supplies an
    /// operator string in the form the effect accepts.
    /// </summary>
    public void TriggerEffect_QuestVarModify(string strQuestVar, string strOp, int val) {
        AddTriggerEffect("Quest Var Modify");
        SetTriggerEffectParam("QVName", strQuestVar, false);
        SetTriggerEffectParam("Oper", strOp, false);
        SetTriggerEffectParamInt("Value", val, false);
    }
    public void TriggerEffect_QuestVarSet(string strQuestVar, int val) {
        AddTriggerEffect("Quest Var Set");
        SetTriggerEffectParam("QVName", strQuestVar, false);
        SetTriggerEffectParamInt("Value", val, false);
    }
    public void TriggerEffect_QuestObjectiveFail(int questID, string strObjectiveName) {
        AddTriggerEffect("Quest Objective : Fail");
        SetTriggerEffectParamInt("QuestID", questID, false);
        SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
    }
    public void TriggerEffect_QuestObjectiveComplete(int questID, string strObjectiveName) {
        AddTriggerEffect("Quest Objective : Complete");
        SetTriggerEffectParamInt("QuestID", questID, false);
        SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
    }
    public void TriggerEffect_ForbidAndDisableUnit(int playerID, string strUnit) {
        AddTriggerEffect("Forbid and Disable Unit");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("ProtoUnit", strUnit, false);
    }
    /// <summary>
    /// Adds the effect with no parameters; any parameters it needs must be set by the caller right
    /// after this call.
    /// </summary>
    public void TriggerEffect_ModifyUnit() {
        AddTriggerEffect("Modify Unit");
    }
    /// <summary>
    /// Shorthand overload that passes "Absolute" as the relativity.
    /// </summary>
    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta) {
        TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
    }
    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity) {
        AddTriggerEffect("Modify ProtoUnit");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("ProtoUnit", strUnit, false);
        // The enum is passed by its integer value, so the order of ModifyProtoUnitFields members
        // decides which field the effect changes.
        SetTriggerEffectParamInt("Field", (int)field, false);
        SetTriggerEffectParamFloat("Delta", delta, false);
        SetTriggerEffectParam("Relativity", strRelativity, false);
    }
    public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit) {
        AddTriggerEffect("Unforbid and Enable Unit");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("ProtoUnit", strUnit, false);
    }
    public void TriggerEffect_SetPlayerDefeated(int playerID) {
        AddTriggerEffect("Set Player Defeated");
        SetTriggerEffectParamInt("Player", playerID, false);
    }
    public void TriggerEffect_PlayerDestroyAllUnits(int playerID) {
        AddTriggerEffect("Player Destroy All Units");
        SetTriggerEffectParamInt("Player", playerID, false);
    }
    public void TriggerEffect_PlayerDestroyAllBuildings(int playerID) {
        AddTriggerEffect("Player Destroy All Buildings");
        SetTriggerEffectParamInt("Player", playerID, false);
    }
    /// <summary>
    /// strFlashBool is a string, not a bool; the caller formats the value and it is forwarded as
    /// given.
    /// </summary>
    public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool) {
        AddTriggerEffect("Flare Minimap");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParamFloat("Duration", duration, false);
        SetTriggerEffectParam("Position", strPos, false);
        SetTriggerEffectParam("Flash", strFlashBool, false);
    }
    public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB) {
        AddTriggerEffect("Flash UI");
        SetTriggerEffectParam("Name", strName, false);
        SetTriggerEffectParamInt("FlashLimit", flashLimit, false);
        SetTriggerEffectParamFloat("ColorR", colorR, false);
        SetTriggerEffectParamFloat("ColorG", colorG, false);
        SetTriggerEffectParamFloat("ColorB", colorB, false);
    }
    /// <summary>
    /// Start and stop times are whole numbers, and eventID is passed as the "Event" parameter.
    /// </summary>
    public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID) {
        AddTriggerEffect("Counter:Add Timer");
        SetTriggerEffectParam("Name", strName, false);
        SetTriggerEffectParamInt("Start", startTime, false);
        SetTriggerEffectParamInt("Stop", endTime, false);
        SetTriggerEffectParam("Msg", strMsg, false);
        SetTriggerEffectParamInt("Event", eventID, false);
    }
    public void TriggerEffect_SetLighting(string setName, float fadeTime) {
        AddTriggerEffect("Set Lighting");
        SetTriggerEffectParam("SetName", setName, false);
        SetTriggerEffectParamFloat("FadeTime", fadeTime, false);
    }
    public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos) {
        AddTriggerEffect("Army Build Building");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParam("ProtoUnit", strUnit, false);
        SetTriggerEffectParam("DstPoint", strPos, false);
    }
    public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration) {
        AddTriggerEffect("Army Flash");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParamFloat("Duration", duration, false);
    }
    public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert) {
        AddTriggerEffect("Army Convert");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParamInt("PlayerID", playerIDConvert, false);
    }
    /// <summary>
    /// The overload below sets the same parameters and adds an "EventID" parameter.
    /// </summary>
    public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove) {
        AddTriggerEffect("Army Move");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParam("DstPoint", strDestPos, false);
        SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
    }
    public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID) {
        AddTriggerEffect("Army Move");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParam("DstPoint", strDestPos, false);
        SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
        SetTriggerEffectParamInt("EventID", eventID, false);
    }
    /// <summary>
    /// Shorthand overload that passes a heading of 0.
    /// </summary>
    public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, string strBoolClear) {
        TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
    }
    /// <summary>
    /// Count units of strUnit are deployed at strPos into the army. strBoolClear is forwarded as
    /// the "Clear" string.
    /// </summary>
    public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear) {
        AddTriggerEffect("Army Deploy");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParam("ProtoName", strUnit, false);
        SetTriggerEffectParam("Location", strPos, false);
        SetTriggerEffectParamInt("Count", count, false);
        SetTriggerEffectParamInt("Heading", heading, false);
        SetTriggerEffectParam("Clear", strBoolClear, false);
    }
    public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr) {
        AddTriggerEffect("Army Set Stance");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
        SetTriggerEffectParam("Stance", stanceStr, false);
    }
    /// <summary>
    /// Sets both players' status; the one-way variant below uses the same parameter names but a
    /// different effect name.
    /// </summary>
    public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID) {
        AddTriggerEffect("Diplomacy");
        SetTriggerEffectParamInt("Player1", player1ID, false);
        SetTriggerEffectParam("Status", strStatus, false);
        SetTriggerEffectParamInt("Player2", player2ID, false);
    }
    public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID) {
        AddTriggerEffect("Diplomacy One Way");
        SetTriggerEffectParamInt("Player1", player1ID, false);
        SetTriggerEffectParam("Status", strStatus, false);
        SetTriggerEffectParamInt("Player2", player2ID, false);
    }
    public void TriggerEffect_GrantResources(int playerID, string strResource, int amount) {
        AddTriggerEffect("Grant Resources");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("ResName", strResource, false);
        SetTriggerEffectParamInt("Amount", amount, false);
    }
    /// <summary>
    /// distLOS becomes the revealer's line-of-sight radius. strRevealerName is the key that
    /// TriggerEffect_RevealerSetActiveState later uses to switch the same revealer.
    /// </summary>
    public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly) {
        AddTriggerEffect("Revealer : Create");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("RevealerName", strRevealerName, false);
        SetTriggerEffectParam("RevealerLoc", strPos, false);
        SetTriggerEffectParamFloat("RevealerLOS", distLOS, false);
        SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly, false);
    }
    public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool) {
        AddTriggerEffect("Revealer : Set Active State");
        SetTriggerEffectParam("RevealerName", strRevealerName, false);
        SetTriggerEffectParam("ActiveState", strBool, false);
    }
    public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter) {
        AddTriggerEffect("AI Func");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("FnName", strFuncName, false);
        SetTriggerEffectParamInt("Parameter", parameter, false);
    }
    public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading) {
        AddTriggerEffect("Unit Create Multi");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("ProtoName", strUnit, false);
        SetTriggerEffectParam("Location", strPos, false);
        SetTriggerEffectParamInt("Count", count, false);
        SetTriggerEffectParamInt("Heading", heading, false);
    }
    public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos) {
        AddTriggerEffect("Unit Create");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParam("ProtoName", strUnit, false);
        SetTriggerEffectParam("Location", strPos, false);
    }
    /// <summary>
    /// statusToSet is passed through as an integer, such as the m_TechStatusActive (2) or
    /// m_TechStatusObtainable (1) values held by this class.
    /// </summary>
    public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet) {
        AddTriggerEffect("Set Tech Status");
        SetTriggerEffectParamInt("PlayerID", playerID, false);
        SetTriggerEffectParamInt("TechID", techID, false);
        SetTriggerEffectParamInt("Status", statusToSet, false);
    }
    /// <summary>
    /// The id goes into the "EventID" parameter, the same name the second ArmyMove overload uses.
    /// </summary>
    public void TriggerEffect_FireEvent(int triggerID) {
        AddTriggerEffect("Fire Event");
        SetTriggerEffectParamInt("EventID", triggerID, false);
    }
    /// <summary>
    /// Both flags are strings forwarded as given, one for fog and one for the black map.
    /// </summary>
    public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap) {
        AddTriggerEffect("Render Fog/Black Map");
        SetTriggerEffectParam("Fog", boolShowFog, false);
        SetTriggerEffectParam("Black", boolShowBlackMap, false);
    }
    public void TriggerEffect_PlaySoundSet(string strSetName) {
        AddTriggerEffect("Play SoundSet");
        SetTriggerEffectParam("SetName", strSetName, false);
    }
    /// <summary>
    /// The unit id is set through the unit-specific setter under "SrcObject", and the effect file
    /// name is passed as given.
    /// </summary>
    public void TriggerEffect_AttachEffect(int unitID, string filename) {
        AddTriggerEffect("Attach Effect");
        SetTriggerEffectParamUnit("SrcObject", unitID, false);
        SetTriggerEffectParam("Filename", filename, false);
    }
}
