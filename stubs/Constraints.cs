// Stands in for the game engine's random-map API: classes and constraints keep their values;
// nothing here tests a placement against them.
public class Class {
    public static readonly Class All = new Class("all");
    public string Name { get; }
    public Class(string name) { Name = name; }
}

public abstract class Constraint {
    public string Name { get; }
    public float Distance { get; }
    public float BufferDistance { get; private set; }
    protected Constraint(string name, float distance) {
        Name = name;
        Distance = distance;
    }
    public void SetBufferDistance(float distance) { BufferDistance = distance; }
}

public class ClassDistanceConstraint : Constraint {
    public Class Class { get; }
    public ClassDistanceConstraint(string name, Class avoid, float distance) : base(name, distance) { Class = avoid; }
}

public class TypeDistanceConstraint : Constraint {
    public string Type { get; }
    public TypeDistanceConstraint(string name, string type, float distance) : base(name, distance) { Type = type; }
}

public class TerrainDistanceConstraint : Constraint {
    public string Terrain { get; }
    public bool Flag { get; }
    public TerrainDistanceConstraint(string name, string terrain, bool flag, float distance) : base(name, distance) {
        Terrain = terrain;
        Flag = flag;
    }
}

public class TerrainMaxDistanceConstraint : TerrainDistanceConstraint {
    public TerrainMaxDistanceConstraint(string name, string terrain, bool flag, float distance) : base(name, terrain, flag, distance) { }
}
