/*
 * Holds an achievement's title and description text.
 */
using UnityEngine;

public class Achievement : MonoBehaviour {

    public string title;
    public string description;

    public Achievement(string tit, string desc)
    {
        title = tit;
        description = desc;
    }
}
