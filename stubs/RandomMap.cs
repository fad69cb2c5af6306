// Stands in for the game engine's random-map API: a plain stand-in, not the engine. It keeps
// what the script asks for so that a host can show it; it places nothing and draws nothing.
using System;
using System.Collections.Generic;

public enum ElevationType {
    ELEVATION_UPLAND
}

public enum ModifyProtoUnitFields {
    Hitpoints,
    MeleeDps,
    RangedDps
}

public class TriggerEffect {
    public string Name { get; }
    public List<KeyValuePair<string, object>> Params { get; } = new List<KeyValuePair<string, object>>();
    public TriggerEffect(string name) { Name = name; }
}

public class Placement {
    public ObjectDef Definition { get; }
    public int Player { get; }
    public string Where { get; }
    public int Times { get; }
    public Placement(ObjectDef definition, int player, string where, int times) {
        Definition = definition;
        Player = player;
        Where = where;
        Times = times;
    }
}

public abstract class RandomMap {
    // The map being laid out on this thread: areas and object definitions record onto it.
    [ThreadStatic]
    public static RandomMap Current;
    private readonly Dictionary<string, string> variables = new Dictionary<string, string>();
    private Random random = new Random(0);
    public int Width { get; private set; }
    public int Height { get; private set; }
    public string Mix { get; private set; }
    public string MapType { get; private set; }
    public float Progress { get; private set; }
    public string Elevation { get; private set; }
    public int PlacementTeam { get; private set; }
    public string PlacementSection { get; private set; }
    public string PlayersCircular { get; private set; }
    public string PlayerAreas { get; private set; }
    public string ExternalObjects { get; private set; }
    public List<Area> Areas { get; } = new List<Area>();
    public List<Placement> Placements { get; } = new List<Placement>();
    public List<TriggerEffect> TriggerEffects { get; } = new List<TriggerEffect>();

    protected RandomMap() { Current = this; }
    public abstract void Main();

    // What the host does before Main.
    public void SetVariable(string name, string value) { variables[name] = value; }
    public void SetSeed(int seed) { random = new Random(seed); }

    public string VariableGet(string name, string defaultValue) {
        return variables.TryGetValue(name, out string value) ? value : defaultValue;
    }
    public int RandInt(int min, int max) { return random.Next(min, max + 1); }
    public void Info(string line) { Console.WriteLine(line); }
    public void SetStatusText(string text, float progress) { Progress = progress; }
    public void SetMapSize(int width, int height) {
        Width = width;
        Height = height;
    }
    public float AreaTilesToFraction(int tiles) { return (float)tiles / (Width * Height); }
    public float XFractionToMeters(float fraction) { return fraction * Width; }
    public void SetMapElevationParameters(ElevationType type, float a, int b, float c, float d) {
        Elevation = $"{type} {a} {b} {c} {d}";
    }
    public void InitializeAsLandWithMix(string mix, float a, float b) { Mix = mix; }
    public void SetMapType(string type) { MapType = type; }
    public void SetPlacementTeam(int team) { PlacementTeam = team; }
    public void SetPlacementSection(float from, float to) { PlacementSection = $"{from}-{to}"; }
    public void PlacePlayersCircular(float x, float z, float angle) { PlayersCircular = $"{x} {z} {angle}"; }
    public void CreatePlayerAreas(Class playerClass, int tiles, bool flag) { PlayerAreas = $"{playerClass.Name} {tiles} {flag}"; }
    public void PlaceExternalObjects(Class questClass, float distance) { ExternalObjects = $"{questClass.Name} {distance}"; }

    public void AddTriggerEffect(string name) { TriggerEffects.Add(new TriggerEffect(name)); }
    private void SetParam(string name, object value) {
        TriggerEffects[TriggerEffects.Count - 1].Params.Add(new KeyValuePair<string, object>(name, value));
    }
    public void SetTriggerEffectParam(string name, string value, bool flag) { SetParam(name, value); }
    public void SetTriggerEffectParamInt(string name, int value, bool flag) { SetParam(name, value); }
    public void SetTriggerEffectParamFloat(string name, float value, bool flag) { SetParam(name, value); }
    public void SetTriggerEffectParamArmy(string name, int playerID, int armyID, bool flag) { SetParam(name, $"{playerID},{armyID}"); }
    public void SetTriggerEffectParamUnit(string name, int unitID, bool flag) { SetParam(name, unitID); }
}
