// A plain stand-in for TextMeshPro's UI text, not TextMeshPro.
using UnityEngine;

namespace TMPro;

public class TextMeshProUGUI : Component
{
    /// <summary>
    /// This is a plain field, unlike TextMeshPro, where setting text redraws.
    /// </summary>
    public string text;
}
