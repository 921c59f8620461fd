using TMPro;
using UnityEngine;

/// <summary>
/// Only caches the input field on start; nothing else happens per frame.
/// </summary>
public class text_to_write_lines : MonoBehaviour
{
    private TMP_InputField inputField;
    // Start is called before the first frame update
    void Start()
    {
        inputField = GetComponent<TMP_InputField>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
