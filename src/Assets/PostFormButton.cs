/*
 * Posts the entered text as a single form field to the entered URL and shows the response or the
 * error. An empty URL or empty data shows a prompt instead of sending anything.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;

public class PostFormButton : MonoBehaviour
{
    public TMP_InputField urlInputField;   // 送信先URLを入力
    public TMP_InputField dataInputField;  // フォームデータを入力
    public TMP_Text outputText;            // 結果を表示

    public void OnPushButtonClicked()
    {
        string url = urlInputField.text;
        string formData = dataInputField.text;

        if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(formData))
        {
            outputText.text = "Please provide both a URL and data to post.";
            return;
        }

        StartCoroutine(Upload(url, formData));  // Post処理を開始
    }

    private IEnumerator Upload(string url, string formData)
    {
        // All typed text becomes the value of one field named "data". For example, typing a=1
        // sends a field data whose value is "a=1", not a field named a.
        WWWForm form = new WWWForm();
        form.AddField("data", formData);  // フォームにデータを追加

        using (UnityWebRequest request = UnityWebRequest.Post(url, form))
        {
            yield return request.SendWebRequest();

            if (request.result == UnityWebRequest.Result.Success)
            {
                outputText.text = "Post Successful: " + request.downloadHandler.text;
            }
            else
            {
                outputText.text = "Error: " + request.error;
            }
        }
    }
}
