using TMPro;
using UnityEngine;

public class sent_mail_btn : MonoBehaviour
{
    public TMP_InputField to;
    public TMP_InputField subject;
    public TMP_InputField body;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnClick()
    {
        // The task manager decides whether the entered address, subject and body complete a task.
        task_manager.instance.TryCompleteMailToTask(to.text, subject.text, body.text);
    }
}
