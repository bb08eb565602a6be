/*
 * Tests a dice cover and the screen scaler by building the table a scene would hold and calling
 * the drag handlers and Start directly. xUnit gives each case a fresh instance, so the
 * constructor's reset of PlayerPrefs and the dice count keeps static state from leaking between
 * cases. Deals are checked through the dice's sprites, positions and active flags, the shown
 * number and a saved flag. Drags are checked through the bowl's world position and the callback
 * count.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs, GameController.DICE_NUMBER and the engine's settings are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptsTest
{
    /// <summary>
    /// These are the local positions of the three dice; a deal may shift each die by at most 10
    /// units on x and y.
    /// </summary>
    static readonly Vector3[] layout = { new Vector3(-60, 40, 0), new Vector3(60, 40, 0), new Vector3(0, -60, 0) };

    readonly Transform table = new GameObject("Table").transform;
    readonly Transform dices = new GameObject("Dices").transform;
    readonly Transform bowl = new GameObject("Bowl").transform;
    readonly Sprite[] faces = Enumerable.Range(1, 6).Select(i => new Sprite { name = "" + i }).ToArray();
    readonly MoveButton cover;
    int moves;

    // A table as a scene holds it: a "Number" Text, three dice with an Image each, and a bowl
    // holding the cover.
    public ScriptsTest()
    {
        PlayerPrefs.DeleteAll();
        GameController.DICE_NUMBER = 3;
        new GameObject("Number").AddComponent<Text>().transform.parent = table;
        dices.parent = table;
        foreach (var position in layout)
        {
            var die = new GameObject("Dice").AddComponent<Image>().transform;
            die.parent = dices;
            die.localPosition = position;
        }
        bowl.parent = table;
        bowl.localPosition = new Vector3(100, 200, 0);
        cover = new GameObject("Cover").AddComponent<MoveButton>();
        cover.transform.parent = bowl;
        cover.dices = dices;
        cover.sprDices = faces;
        cover.onDraging = () => moves++;
    }

    Transform Die(int i) => dices.GetChild(i);

    /// <summary>
    /// Returns the sprite's index in faces plus one, so a die with no sprite (IndexOf gives -1)
    /// reads as 0.
    /// </summary>
    int Face(int i) => Array.IndexOf(faces, Die(i).GetComponent<Image>().sprite) + 1;

    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    /// <summary>
    /// Three dice total 3 to 18; covers 1 and 4 must land in the high half, 11 to 18, and covers 2
    /// and 3 in the low half, 3 to 10, on every one of 30 deals.
    /// </summary>
    [Theory]
    [InlineData(1, 11, 18)]
    [InlineData(2, 3, 10)]
    [InlineData(3, 3, 10)]
    [InlineData(4, 11, 18)]
    public void BeginDragShowsTheNumberAndDealsThreeDiceWithinTheCoversRange(int number, int min, int max)
    {
        cover.number = number;
        for (int deal = 0; deal < 30; deal++)
        {
            cover.OnBeginDrag(At(0, 0));
            int total = Face(0) + Face(1) + Face(2);
            Assert.InRange(total, min, max);
            for (int i = 0; i < 3; i++)
            {
                Assert.True(Die(i).gameObject.activeSelf);
                Assert.InRange(Die(i).localPosition.x, layout[i].x - 10, layout[i].x + 10);
                Assert.InRange(Die(i).localPosition.y, layout[i].y - 10, layout[i].y + 10);
            }
        }
        Assert.Equal("" + number, table.Find("Number").GetComponent<Text>().text);
        // The begin also stores 1 under the key made of "LuuViTri" and the cover number.
        Assert.Equal(1, PlayerPrefs.GetInt("LuuViTri" + number));
    }

    // The flag stays saved from an earlier launch while this object's captured layout is new.
    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void ThreeDiceKeepTheLayoutWhenTheFlagIsSavedFromAnEarlierLaunch(int number)
    {
        PlayerPrefs.SetInt("LuuViTri" + number, 1);
        cover.number = number;
        cover.OnBeginDrag(At(0, 0));
        for (int i = 0; i < 3; i++)
        {
            Assert.InRange(Die(i).localPosition.x, layout[i].x - 10, layout[i].x + 10);
            Assert.InRange(Die(i).localPosition.y, layout[i].y - 10, layout[i].y + 10);
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void FewerDiceLeaveTheOthersInactive(int diceNumber)
    {
        // With 1 die only die 0 stays active; with 2, dice 0 and 1 stay active.
        GameController.DICE_NUMBER = diceNumber;
        cover.number = 1;
        cover.OnBeginDrag(At(0, 0));
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(i < diceNumber, Die(i).gameObject.activeSelf);
        }
    }

    [Theory]
    [InlineData("dongmo")]
    [InlineData("xoc")]
    public void NoDealWhileAFlagIsSet(string flag)
    {
        // Either flag set to 1 must stop the deal, so no die gets a sprite and none leaves its
        // exact layout position.
        PlayerPrefs.SetInt(flag, 1);
        cover.number = 1;
        cover.OnBeginDrag(At(0, 0));
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(0, Face(i));
            Assert.Equal(layout[i].x, Die(i).localPosition.x);
            Assert.Equal(layout[i].y, Die(i).localPosition.y);
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void DraggingMovesTheBowlWithThePointerOnlyWhenAllowed(bool canDrag)
    {
        cover.canDrag = canDrag;
        // The bowl should end offset by the pointer's travel from the begin to the last drag:
        // (90−50, 120−60) = (40, 60) on top of (100, 200). Each OnDrag fires the callback once, so
        // moves is 2. With dragging off, nothing moves and the callback never fires.
        cover.OnBeginDrag(At(50, 60));
        cover.OnDrag(At(80, 100));
        cover.OnDrag(At(90, 120));
        var bowlPosition = bowl.position;
        Assert.Equal(canDrag ? 140 : 100, bowlPosition.x);
        Assert.Equal(canDrag ? 260 : 200, bowlPosition.y);
        Assert.Equal(canDrag ? 1 : 0, bowlPosition.z);
        Assert.Equal(canDrag ? 2 : 0, moves);
    }

    [Fact]
    public void ScaleScreenFitsTheDesignWidthToTheScreen()
    {
        Screen.width = 1080;
        Screen.height = 2160;
        var layoutRoot = new GameObject("Layout");
        layoutRoot.AddComponent<ScaleScreen>().screenDesignRatio = new Vector2(9, 16);
        layoutRoot.SendMessage("Start");
        // Dividing 1080/2160 = 0.5 by the 9:16 design's 0.5625 gives about 0.889 on x, compared to
        // 5 decimal places. Start must also turn off multi-touch and set 60 frames per second.
        Assert.Equal(0.5 / 0.5625, layoutRoot.transform.localScale.x, 5);
        Assert.Equal(1, layoutRoot.transform.localScale.y);
        Assert.False(Input.multiTouchEnabled);
        Assert.Equal(60, Application.targetFrameRate);
    }
}
