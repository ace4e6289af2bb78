/*
 * When YorickPreferences.floating is set, bobs the object 10 units up and down and rolls it 7
 * degrees with time; otherwise holds it at the origin, unrotated.
 */
using UnityEngine;

[System.Serializable]
public class YorickFloatingController : MonoBehaviour
{
    public void Update()
    {
        Transform tr = transform;

        if (YorickPreferences.floating)
        {
            tr.position = new Vector3(0, Mathf.Sin(Time.time) * 10, 0);
            tr.eulerAngles = new Vector3(0, 0, Mathf.Cos(Time.time) * 7);
        }
        else
        {
            tr.position = new Vector3(0, 0, 0);
            tr.eulerAngles = new Vector3(0, 0, 0);
        }
    }
}
