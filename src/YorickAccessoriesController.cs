/*
 * Turns the model's accessory children on or off every frame from the shared
 * YorickPreferences.accessories value.
 */
using UnityEngine;

[System.Serializable]
public class YorickAccessoriesController : MonoBehaviour
{
    private Transform crown;
    private Transform pirate;
    private Transform horns;

    public void Awake()
    {
        crown = transform.Find("pivot/yorick/Accessories/crown");
        pirate = transform.Find("pivot/yorick/Accessories/pirate_gear");
        horns = transform.Find("pivot/yorick/Accessories/horns");
    }

    public void Update()
    {
        // A value of 1 shows the horns, 2 the crown and 3 the pirate gear, so at most one is
        // visible; any other value hides all three.
        horns.gameObject.active = YorickPreferences.accessories == 1;
        crown.gameObject.active = YorickPreferences.accessories == 2;
        pirate.gameObject.active = YorickPreferences.accessories == 3;
    }
}
