// Stands in for the game engine's random-map API: an area keeps what it is given, and Build()
// records it on the map being laid out and returns true.
using System.Collections.Generic;

public class Area {
    public string Name { get; }
    public bool Quest { get; private set; }
    public float MinSize { get; private set; }
    public float MaxSize { get; private set; }
    public float X { get; private set; }
    public float Y { get; private set; }
    public float Coherence { get; private set; }
    public string WaterType { get; private set; }
    public float BaseHeight { get; private set; }
    public bool WarnFailure { get; private set; } = true;
    public string CliffType { get; private set; }
    public string CliffEdge { get; private set; }
    public string CliffHeight { get; private set; }
    public int MinBlobs { get; private set; }
    public int MaxBlobs { get; private set; }
    public float MinBlobDistance { get; private set; }
    public float MaxBlobDistance { get; private set; }
    public int SmoothDistance { get; private set; }
    public string ForestType { get; private set; }
    public float ForestDensity { get; private set; }
    public float ForestClumpiness { get; private set; }
    public float ForestUnderbrush { get; private set; }
    public List<Class> Classes { get; } = new List<Class>();
    public List<Constraint> Constraints { get; } = new List<Constraint>();

    public Area(string name) { Name = name; }
    public void SetQuest(bool quest) { Quest = quest; }
    public void SetSize(float min, float max) {
        MinSize = min;
        MaxSize = max;
    }
    public void SetLocation(float x, float y) {
        X = x;
        Y = y;
    }
    public void SetCoherence(float coherence) { Coherence = coherence; }
    public void SetWaterType(string type) { WaterType = type; }
    public void SetBaseHeight(float height) { BaseHeight = height; }
    public void SetWarnFailure(bool warn) { WarnFailure = warn; }
    public void SetCliffType(string type) { CliffType = type; }
    public void SetCliffEdge(int edges, float size, float variance, float spacing, int mapEdge) { CliffEdge = $"{edges} {size} {variance} {spacing} {mapEdge}"; }
    public void SetCliffHeight(float height, float variance, float ramp, bool flag) { CliffHeight = $"{height} {variance} {ramp} {flag}"; }
    public void SetMinBlobs(int blobs) { MinBlobs = blobs; }
    public void SetMaxBlobs(int blobs) { MaxBlobs = blobs; }
    public void SetMinBlobDistance(float distance) { MinBlobDistance = distance; }
    public void SetMaxBlobDistance(float distance) { MaxBlobDistance = distance; }
    public void SetSmoothDistance(int distance) { SmoothDistance = distance; }
    public void SetForestType(string type) { ForestType = type; }
    public void SetForestDensity(float density) { ForestDensity = density; }
    public void SetForestClumpiness(float clumpiness) { ForestClumpiness = clumpiness; }
    public void SetForestUnderbrush(float underbrush) { ForestUnderbrush = underbrush; }
    public void AddToClass(Class areaClass) { Classes.Add(areaClass); }
    public void AddConstraint(Constraint constraint) { Constraints.Add(constraint); }
    public bool Build() {
        RandomMap.Current.Areas.Add(this);
        return true;
    }
}
