/*
 * Reads a URL from an input field when the button handler runs, fetches it with an HTTP GET in a
 * coroutine, and writes the response body or the request error to the output text.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;

public class GetButton : MonoBehaviour
{
    public TMP_InputField urlInputField;  // GetしたいURLを入力するUI
    public TMP_Text outputText;           // Getしたデータを表示するUI

    public void OnGetButtonClicked()
    {
        string url = urlInputField.text;  // URLを取得
        if (!string.IsNullOrEmpty(url))
        {
            // Each click starts its own coroutine, so overlapping requests all write to the same
            // text and the last to finish wins.
            StartCoroutine(GetRequest(url));  // Get処理を開始
        }
        else
        {
            outputText.text = "Please provide a URL.";  // URLが無い場合の処理
        }
    }

    private IEnumerator GetRequest(string uri)
    {
        using (UnityWebRequest request = UnityWebRequest.Get(uri))
        {
            yield return request.SendWebRequest();

            if (request.result == UnityWebRequest.Result.Success)
            {
                outputText.text = "Response: " + request.downloadHandler.text;  // 成功したらレスポンスを表示
            }
            else
            {
                outputText.text = "Error: " + request.error;  // エラーをUIに表示
            }
        }
    }
}
