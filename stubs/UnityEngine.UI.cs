// Stand-in for Unity's UI: the Image whose alpha the black screen's fade moves.
namespace UnityEngine.UI;

public class Image : Component
{
    public float alpha = 1;
}
