// A plain stand-in for the engine's UI slider.
namespace UnityEngine.UI;

public class Slider
{
    public float value;
}
