/*
 * Text editor program. SetText stores the document's expected text, and CheckCorrectText completes
 * the edit task when the player's input equals it exactly.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class text_program : program
{
    public TMP_Text to_write;
    public TMP_InputField player_input;

    public string text_to_write;
    public static text_program instance { get; private set; }

    public override void Setup()
    {
        to_write.text = player_input.text = null;


    }

    public void SetText(text_icon text) {
        to_write.text = text.text_to_write;
        text_to_write = text.text_to_write;
    }


    public override void SetInstance() {
        instance = this;
    }


    public void CheckCorrectText()
    {
        Debug.Log("Checking text");
        // Plain string equality, so any difference in whitespace or case leaves the task open.
        if(player_input.text == text_to_write)
        {
            task_manager.instance.TryCompleteEditDocumentTask(player_input.text);
        }
    }
}
