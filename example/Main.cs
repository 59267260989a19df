// Unity のシーンの代わり: 入力欄を引数で埋めてボタンを押し、outputText を表示する
using System;
using TMPro;

// Missing arguments become empty strings rather than throwing, so the button receives empty text
// and shows its own prompt.
string Arg(int i) => i < args.Length ? args[i] : "";
var url = new TMP_InputField { text = Arg(1) };
var data = new TMP_InputField { text = Arg(2) };
var output = new TMP_Text();
switch (Arg(0))
{
    case "get":
        new GetButton { urlInputField = url, outputText = output }.OnGetButtonClicked();
        break;
    case "post":
        new PostButton { urlInputField = url, dataInputField = data, outputText = output }.OnPushButtonClicked();
        break;
    case "postform":
        new PostFormButton { urlInputField = url, dataInputField = data, outputText = output }.OnPushButtonClicked();
        break;
    // Any other first argument, including none, prints usage and exits with 1.
    default:
        Console.Error.WriteLine("usage: dotnet run -- get|post|postform URL [DATA]");
        return 1;
}
// The exit code is 0 whenever a button ran, even if the text shown is an error message.
Console.WriteLine(output.text);
return 0;
