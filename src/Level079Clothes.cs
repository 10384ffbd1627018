/*
 * Cycles one clothing item through arrColors on each call, tweens to the new color, and flags
 * whether it equals goodColor.
 */
using UnityEngine;

public class Level079Clothes : MonoBehaviour
{
    public Color[] arrColors;
    public Color goodColor;
    public int colorNumber = -1;
    public bool isGoodColor;

    void Start()
    {
    
    }

    /// <summary>
    /// colorNumber starts at -1, so the first call picks index 0, and the last index wraps back to
    /// 0.
    /// </summary>
    public void nextColor()
    {
        isGoodColor = false;
        if (colorNumber == (arrColors.Length - 1))
        {
            colorNumber = 0;
        } else
        {
            colorNumber ++;
        }
        if (goodColor == arrColors[colorNumber])
            isGoodColor = true;

        TweenColor.Begin(this.gameObject, 0.5f, arrColors[colorNumber]);
    }

    void Update()
    {
    
    }
}
