/*
 * Editor-set tag values, each int and bool paired with a string naming its meaning.
 */
using UnityEngine;

public class Tag2 : MonoBehaviour {

    public string tagIntMeaning;
    public int tagInt;
    public string tagInt2Meaning;
    public int tagInt2;
    public string tagBoolMeaning;
    public bool tagBool;
    public string tag2 = string.Empty;

}
