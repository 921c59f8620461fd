using TMPro;
using UnityEngine;

/// <summary>
/// Shows the in-game clock, settings time plus its offset, as 24-hour HH:mm:ss.
/// </summary>
public class time_text : MonoBehaviour
{
    public TMP_Text text_field;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any inspector value with the TMP_Text on this object.
        text_field = GetComponent<TMP_Text>();
    }

    // Update is called once per frame
    void Update()
    {
        text_field.text = settings.instance.GetTimeWithOffset().ToString("HH:mm:ss");
    }
}
