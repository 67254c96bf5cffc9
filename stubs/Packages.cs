// Stand-ins for TextMeshPro's text and URP's Light2D: only what the scripts use.
namespace UnityEngine.Rendering.Universal
{
    public class Light2D : Behaviour
    {
    }
}

namespace TMPro
{
    /// <summary>
    /// Instantiable here; TextMeshPro's TMP_Text is abstract.
    /// </summary>
    public class TMP_Text
    {
        public string text { get; set; }
    }
}
