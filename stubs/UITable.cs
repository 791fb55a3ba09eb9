// Stand-in for NGUI's UITable: the layout that Reposition does is rendering and is not rebuilt.
public class UITable : UnityEngine.MonoBehaviour
{
    public void Reposition()
    {
    }
}
