// Stand-in for the NGUI widgets that the scripts use: components holding a panel's alpha and a sprite's colour.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1;
}

public class UISprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
}
