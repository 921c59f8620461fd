/*
 * Save button that asks the text program to check the typed text.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class text_save_program : MonoBehaviour 
{
    public void OnClick()
    {
        text_program.instance.CheckCorrectText();
    }
}
