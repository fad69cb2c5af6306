// Stands in for the game engine's random-map API: an object definition keeps its items and
// constraints, and each placement is recorded on the map being laid out.
using System.Collections.Generic;

public class ObjectDef {
    public string Name { get; }
    public List<(string Type, int Count, float Distance)> Items { get; } = new List<(string, int, float)>();
    public float MinDistance { get; private set; }
    public float MaxDistance { get; private set; }
    public List<Constraint> Constraints { get; } = new List<Constraint>();

    public ObjectDef(string name) { Name = name; }
    public void AddItem(string type, int count, float distance) { Items.Add((type, count, distance)); }
    public void SetMinDistance(float distance) { MinDistance = distance; }
    public void SetMaxDistance(float distance) { MaxDistance = distance; }
    public void AddConstraint(Constraint constraint) { Constraints.Add(constraint); }
    public void PlaceAtLoc(int player, float x, float y, int times) {
        RandomMap.Current.Placements.Add(new Placement(this, player, $"at {x}, {y}", times));
    }
    public void PlaceInArea(int player, Area area) {
        RandomMap.Current.Placements.Add(new Placement(this, player, "in " + area.Name, 1));
    }
}
