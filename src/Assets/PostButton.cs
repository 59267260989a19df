/*
 * Sends one field's text as a JSON request body to the URL in another field, using a coroutine,
 * then shows the server reply or the error. If either field is empty, it stops before any request
 * starts.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;

public class PostButton : MonoBehaviour
{
    public TMP_InputField urlInputField;  // 送信先URLを入力するUI
    public TMP_InputField dataInputField; // 送信データ（JSON形式）を入力するUI
    public TMP_Text outputText;           // 結果を表示するUI

    public void OnPushButtonClicked()
    {
        string url = urlInputField.text;  // URLを取得
        string jsonData = dataInputField.text; // 入力されたJSONデータ

        if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(jsonData))
        {
            outputText.text = "Please provide both a URL and data to post.";
            return;
        }

        StartCoroutine(Upload(url, jsonData));  // 非同期でPost処理を実行
    }

    private IEnumerator Upload(string url, string jsonData)
    {
        // The body is sent as typed, with an application/json content type, and is not checked
        // here, so malformed JSON reaches the server unchanged.
        using (UnityWebRequest request = UnityWebRequest.Post(url, jsonData, "application/json"))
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
