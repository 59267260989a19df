// Unity エンジンの代わり: MonoBehaviour と WWWForm のうちスクリプトが呼ぶ部分だけ
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // yield されたリクエストは完了済みなので最後まで回す
        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the whole routine at once, unlike Unity, which resumes it over later frames.
            while (routine.MoveNext())
            {
            }
        }
    }

    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new(fieldName, value));
        }
    }
}
