// 代替 System.Speech 的 System.Speech.Recognition 命名空间：代码只 using 了它，没有用到其中的类型；
// 这个内部类型只为让命名空间存在。
namespace System.Speech.Recognition
{
    internal static class SpeechRecognition
    {
    }
}
