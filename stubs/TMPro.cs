// TextMeshPro の代わり (stand-in): 入力欄と表示テキストの text だけ
namespace TMPro
{
    public class TMP_InputField
    {
        public string text;
    }

    public class TMP_Text
    {
        public string text;
    }
}
