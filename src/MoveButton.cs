/*
 * Drag handler for a cover object that rolls three dice results when a drag starts, lays out the
 * dice children and then moves its parent with the pointer. OnBeginDrag shows number in a sibling
 * Text, draws kq1, kq2 and kq3 under a sum rule picked by number, and arranges the dice according
 * to GameController.DICE_NUMBER when the dongmo and xoc flags are 0. It also stores the
 * pointer-to-parent offset in startPos, which OnDrag reuses while canDrag is true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MoveButton : MonoBehaviour, IDragHandler, IBeginDragHandler, IDropHandler {
	/// <summary>
	/// Only gates movement in OnDrag; OnBeginDrag still rolls and lays out dice when this is false.
	/// </summary>
	public bool canDrag = false;
    /// <summary>
    /// Picks the sum rule and PlayerPrefs key in OnBeginDrag: 1, and any value other than 2 or 3,
    /// need a total above 10, while 2 and 3 need 10 or less.
    /// </summary>
    public int number;

	public delegate void ButtonDelegate ();
	public ButtonDelegate onDraging;

	public Transform dices;
    public Sprite[] sprDices;
    Vector3 startPos = Vector3.zero;
	/// <summary>
	/// Holds one entry per child of dices and has three slots; the layout for any other DICE_NUMBER
	/// reads it back.
	/// </summary>
	Vector3[] startDicesPos = new Vector3[3];     // VI TRI BAN DAU
	/// <summary>
	/// Set per instance and shared by all four number branches, so whichever branch runs first
	/// captures the layout for this object.
	/// </summary>
	bool startDicesPosSaved;
	/// <summary>
	/// Sprite indices for the three dice; each index plus one is the face value, so kq1 + kq2 + kq3
	/// + 3 is the shown total.
	/// </summary>
	int kq1,kq2,kq3;
	public void OnBeginDrag(PointerEventData eventData) {
        transform.parent.parent.Find("Number").GetComponent<Text>().text = "" + number;
        if(number == 1)
        {
            // Capture the dice layout once for this object, and again while this cover's PlayerPrefs
            // flag reads 0, which is also the value for a missing key. The flag is saved across
            // launches but the layout is not.
            if (PlayerPrefs.GetInt("LuuViTri1") == 0 || !startDicesPosSaved)
            {
                for (int i = 0; i < dices.childCount; i++)
                {
                    startDicesPos[i] = dices.GetChild(i).localPosition;
                }
                PlayerPrefs.SetInt("LuuViTri1", 1);
                startDicesPosSaved = true;
            }
            // The int overload of Random.Range excludes the max, so each index falls in 0 to
            // sprDices.Length - 1, and all three are redrawn until the total exceeds 10. With six
            // sprites, indices 2, 3, 4 give 3 + 4 + 5 = 12 and are kept, while 0, 1, 2 give 6 and
            // are redrawn.
            kq1 = Random.Range(0, sprDices.Length);
            kq2 = Random.Range(0, sprDices.Length);
            kq3 = Random.Range(0, sprDices.Length);
            while ((kq1 + kq2 + kq3 + 3) <= 10)
            {
                kq1 = Random.Range(0, sprDices.Length);
                kq2 = Random.Range(0, sprDices.Length);
                kq3 = Random.Range(0, sprDices.Length);
            }
        }else if(number == 2)
        {
            if (PlayerPrefs.GetInt("LuuViTri2") == 0 || !startDicesPosSaved)
            {
                for (int i = 0; i < dices.childCount; i++)
                {
                    startDicesPos[i] = dices.GetChild(i).localPosition;
                }
                PlayerPrefs.SetInt("LuuViTri2", 1);
                startDicesPosSaved = true;
            }
            // Same draw, but kept only when the total is 10 or less; with six sprites, indices 1,
            // 2, 3 give 9 and are kept.
            kq1 = Random.Range(0, sprDices.Length);
            kq2 = Random.Range(0, sprDices.Length);
            kq3 = Random.Range(0, sprDices.Length);
            while ((kq1 + kq2 + kq3 + 3) > 10)
            {
                kq1 = Random.Range(0, sprDices.Length);
                kq2 = Random.Range(0, sprDices.Length);
                kq3 = Random.Range(0, sprDices.Length);
            }
        }else if (number == 3)
        {
            if (PlayerPrefs.GetInt("LuuViTri3") == 0 || !startDicesPosSaved)
            {
                for (int i = 0; i < dices.childCount; i++)
                {
                    startDicesPos[i] = dices.GetChild(i).localPosition;
                }
                PlayerPrefs.SetInt("LuuViTri3", 1);
                startDicesPosSaved = true;
            }
            kq1 = Random.Range(0, sprDices.Length);
            kq2 = Random.Range(0, sprDices.Length);
            kq3 = Random.Range(0, sprDices.Length);
            while ((kq1 + kq2 + kq3 + 3) > 10)
            {
                kq1 = Random.Range(0, sprDices.Length);
                kq2 = Random.Range(0, sprDices.Length);
                kq3 = Random.Range(0, sprDices.Length);
            }
        }else
        {
            if (PlayerPrefs.GetInt("LuuViTri4") == 0 || !startDicesPosSaved)
            {
                for (int i = 0; i < dices.childCount; i++)
                {
                    startDicesPos[i] = dices.GetChild(i).localPosition;
                }
                PlayerPrefs.SetInt("LuuViTri4", 1);
                startDicesPosSaved = true;
            }
            // Reached for any number other than 1, 2 or 3, with the same above-10 rule as number
            // 1.
            kq1 = Random.Range(0, sprDices.Length);
            kq2 = Random.Range(0, sprDices.Length);
            kq3 = Random.Range(0, sprDices.Length);
            while ((kq1 + kq2 + kq3 + 3) <= 10)
            {
                kq1 = Random.Range(0, sprDices.Length);
                kq2 = Random.Range(0, sprDices.Length);
                kq3 = Random.Range(0, sprDices.Length);
            }
        }    
        // GetInt returns 0 for a missing key, so layout runs unless either flag holds a nonzero
        // value.
        if (PlayerPrefs.GetInt("dongmo") == 0 && PlayerPrefs.GetInt("xoc") == 0) {
            for (int i = 0; i < dices.childCount; i++) {
                // With one die only child 0 shows, at a random offset from the origin and with a
                // random sprite, so kq1 is not used here.
                if (GameController.DICE_NUMBER == 1) {
                    if (i == 0) {
                        dices.GetChild(i).gameObject.SetActive(true);
                        var pos = Vector3.zero;
                        pos.x += Random.Range(-200, 200);
                        pos.y += Random.Range(-200, 200);
                        dices.GetChild(i).localPosition = pos;
                        dices.GetChild(i).GetComponent<Image>().sprite = sprDices[Random.Range(0, sprDices.Length)];
                        dices.GetChild(i).Rotate(new Vector3(0, 0, Random.Range(0, 360)));
                    }
                    else {
                        dices.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else if (GameController.DICE_NUMBER == 2) {
                    if (i == 0 || i == 1) {
                        dices.GetChild(i).gameObject.SetActive(true);
                        // The two dice sit 138 units either side of centre, and their sprites are
                        // also random rather than kq1 and kq2.
                        var pos = i == 0 ? new Vector3(-138, 0, 0) : new Vector3(138, 0, 0);
                        pos.x += Random.Range(-40, 40);
                        pos.y += Random.Range(-200, 200);
                        dices.GetChild(i).localPosition = pos;
                        dices.GetChild(i).GetComponent<Image>().sprite = sprDices[Random.Range(0, sprDices.Length)];
                        dices.GetChild(i).Rotate(new Vector3(0, 0, Random.Range(0, 360)));
                    }
                    else {
                        dices.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else {
                    // For any other DICE_NUMBER, each child starts from its saved position plus
                    // jitter and shows the rolled faces; children past index 1 take kq3.
                    dices.GetChild(i).gameObject.SetActive(true);
                                    var pos = startDicesPos[i];
                                    pos.x += Random.Range(-10, 10);
                                    pos.y += Random.Range(-10, 10);
                                    dices.GetChild(i).localPosition = pos;
                                    if(i == 0) {
                                        dices.GetChild(i).GetComponent<Image>().sprite = sprDices[kq1];
                                    }else if(i == 1) {
                                        dices.GetChild(i).GetComponent<Image>().sprite = sprDices[kq2];
                                    }else {
                                        dices.GetChild(i).GetComponent<Image>().sprite = sprDices[kq3];
                                    }
                    // Rotate adds to the current angle, so turns build up across drags.
                    dices.GetChild(i).Rotate(new Vector3(0, 0, Random.Range(0, 360)));
                }
            }     
        }
		// With the parent at (2, 3) and the press at (1, 1), startPos becomes (1, 2), so OnDrag
		// keeps the grab point instead of snapping the parent to the pointer.
		Vector3 worldPos = Camera.main.ScreenToWorldPoint (eventData.position);
		startPos = transform.parent.position;
		startPos.x -= worldPos.x;
		startPos.y -= worldPos.y;
	}

	public void OnDrag(PointerEventData eventData) {
		if (canDrag) {
			Vector3 worldPos = Camera.main.ScreenToWorldPoint (eventData.position);
			worldPos.x += startPos.x;
			worldPos.y += startPos.y;
			worldPos.z = 1.0f;
			transform.parent.position = worldPos;

			if (onDraging != null) {
				onDraging ();
			}
		}
	}

	public void OnDrop(PointerEventData eventData) {
		
	}
}
