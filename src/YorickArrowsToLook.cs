/*
 * Points a pivot transform where the user steers it. Arrow keys ease its local angles up to 20
 * degrees each way. A separate touch routine smooths a look-at target taken from the midpoint of
 * two fingers.
 */
using UnityEngine;

[System.Serializable]
public class YorickArrowsToLook : MonoBehaviour
{
    public Transform transformToPivot;

    private float xRot = 0, yRot = 0;
    private float speed = 3.0f;
    private int angleRange = 20;

    private Vector3 iOSTargetLook = new Vector3(0, 0, 50);
    private Vector3 iOSCurrentLook = new Vector3(0, 0, 50);

    public void Update()
    {
        KeyboardUpdate();
    }

    public void TouchScreenUpdate()
    {
        // Each call moves the current look 20% of the way to the target, so the pivot eases toward
        // it over several frames rather than snapping.
        iOSCurrentLook = iOSTargetLook * .2f + iOSCurrentLook * .8f;
        transformToPivot.LookAt(transformToPivot.position + iOSCurrentLook);

        Vector2 fingerMiddlePos = new Vector2(0, 0);

        int fingersCount = 0;
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                continue;
            fingersCount++;
            fingerMiddlePos += touch.position;
        }

        // Only exactly two active touches update the target; otherwise the old target is kept and
        // the pivot keeps easing toward it.
        if (fingersCount != 2)
            return;

        fingerMiddlePos.x /= 2;
        fingerMiddlePos.y /= 2;

        Vector3 fingerWorldPos = Camera.main.ScreenToWorldPoint(new Vector3(fingerMiddlePos.x, fingerMiddlePos.y,
            Camera.main.nearClipPlane));
        Vector3 screenMiddleWorldPos =
            Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * .5f, Screen.height * .5f,
                Camera.main.nearClipPlane));

        fingerWorldPos -= screenMiddleWorldPos;
        fingerWorldPos *= 200;
        // The offset from screen centre near the camera is small, so it is scaled by 200 and given
        // the same depth, 50, as the initial straight-ahead look.
        fingerWorldPos.z = 50;

        iOSTargetLook = fingerWorldPos;
    }

    public void KeyboardUpdate()
    {
        int lRight = (Input.GetKey(KeyCode.LeftArrow) ? 1 : 0) - (Input.GetKey(KeyCode.RightArrow) ? 1 : 0);
        int lUp = (Input.GetKey(KeyCode.UpArrow) ? 1 : 0) - (Input.GetKey(KeyCode.DownArrow) ? 1 : 0);

        xRot = Mathf.MoveTowards(xRot, lRight, Time.deltaTime * speed);
        yRot = Mathf.MoveTowards(yRot, lUp, Time.deltaTime * speed);

        // Sine easing: xRot 0.5 gives about 0.71, so about 14 of the 20 degrees.
        float effRotX = Mathf.Sin(xRot * Mathf.PI / 2);
        float effRotY = Mathf.Sin(yRot * Mathf.PI / 2);
        float angleY = effRotX * angleRange;
        float angleX = effRotY * angleRange;

        transformToPivot.localEulerAngles = new Vector3(-angleX, angleY, 0);
    }
}
