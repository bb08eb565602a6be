// Plays the engine's part with the stand-ins in stubs/: builds what a scene would hold, starts it,
// and plays one drag as the event system would.
// Usage: dotnet run --project example -- [cover number, default 1] [dice on the table, default 3]
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

int number = args.Length > 0 ? int.Parse(args[0]) : 1;
GameController.DICE_NUMBER = args.Length > 1 ? int.Parse(args[1]) : 3;

// A 1080 by 2160 screen has a ratio of 0.5 against the 9:16 design's 0.5625, so the printed x
// scale should come out near 0.889 while y stays 1.
Screen.width = 1080;
Screen.height = 2160;
var layout = new GameObject("Layout");
layout.AddComponent<ScaleScreen>().screenDesignRatio = new Vector2(9, 16);
// The stub engine runs no lifecycle, so Start is sent by hand.
layout.SendMessage("Start");

var table = new GameObject("Table").transform;
var numberText = new GameObject("Number").AddComponent<Text>();
numberText.transform.parent = table;
var dices = new GameObject("Dices").transform;
dices.parent = table;
// These are the same three die offsets the tests use.
foreach (var position in new[] { new Vector3(-60, 40, 0), new Vector3(60, 40, 0), new Vector3(0, -60, 0) })
{
    var die = new GameObject("Dice").AddComponent<Image>().transform;
    die.parent = dices;
    die.localPosition = position;
}
var bowl = new GameObject("Bowl").transform;
bowl.parent = table;

var faces = new Sprite[6];
for (int i = 0; i < faces.Length; i++)
    faces[i] = new Sprite { name = "" + (i + 1) };
int moves = 0;
var cover = new GameObject("Cover").AddComponent<MoveButton>();
cover.transform.parent = bowl;
cover.number = number;
cover.canDrag = true;
cover.dices = dices;
cover.sprDices = faces;
cover.onDraging = () => moves++;

// The drag is one begin and one move, with dragging allowed; onDraging bumps moves, so moves
// should print 1.
cover.OnBeginDrag(new PointerEventData { position = new Vector2(540, 300) });
cover.OnDrag(new PointerEventData { position = new Vector2(900, 700) });

Console.WriteLine($"x scale: {layout.transform.localScale.x:0.###}");
Console.WriteLine($"table shows: {numberText.text}");
int total = 0;
for (int i = 0; i < dices.childCount; i++)
{
    var die = dices.GetChild(i);
    var face = die.GetComponent<Image>().sprite;
    // Only active dice count toward the total; with fewer than three dice, the rest are left
    // inactive.
    if (die.gameObject.activeSelf)
        total += int.Parse(face.name);
    Console.WriteLine($"die {i + 1}: {(die.gameObject.activeSelf ? "active" : "inactive")}, face {face?.name ?? "-"}, at {die.localPosition}, angle {die.eulerAngles.z}");
}
Console.WriteLine($"total: {total}");
Console.WriteLine($"bowl at: {bowl.position}");
Console.WriteLine($"moves: {moves}");
