// Stand-in for TextMeshPro: only what src/Assets calls.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.Component
{
    public string text;
}
