// Does the host's part: sets the map variables (name=value) and the seed (seed=N) from the
// command line, calls RMScript.Main() and prints what the map then holds.
using System;
using System.Linq;

RMScript map = new RMScript();
foreach (string arg in args) {
    string[] pair = arg.Split('=', 2);
    if (pair[0] == "seed") {
        map.SetSeed(int.Parse(pair[1]));
    } else {
        map.SetVariable(pair[0], pair[1]);
    }
}
map.Main();
Console.WriteLine($"Map {map.Width} x {map.Height}, mix {map.Mix}, type {map.MapType}");
foreach (Area area in map.Areas) {
    string what = area.Quest ? "quest" : area.WaterType != null ? "water " + area.WaterType
        : area.CliffType != null ? "cliff " + area.CliffType : area.ForestType != null ? "forest " + area.ForestType : "land";
    Console.WriteLine($"Area {area.Name} at {area.X}, {area.Y}, size {area.MinSize:0.####}-{area.MaxSize:0.####}, {what}, classes [{string.Join(", ", area.Classes.Select(c => c.Name))}]");
}
foreach (Placement placement in map.Placements) {
    string items = string.Join(", ", placement.Definition.Items.Select(i => $"{i.Count} {i.Type}"));
    Console.WriteLine($"Place {placement.Definition.Name} ({items}) {placement.Where}, {placement.Times} times");
}
foreach (TriggerEffect effect in map.TriggerEffects) {
    Console.WriteLine($"Effect {effect.Name}: {string.Join(", ", effect.Params.Select(p => $"{p.Key}={p.Value}"))}");
}
