/*
 * Holds normal and active scales and colours for the UIButton on the same object, and resets the
 * scale to normalScale each time the object is enabled.
 */
using UnityEngine;

[RequireComponent(typeof(UIButton))]
[AddComponentMenu("NestCustomButton")]
public class UIButtonNestCustom : MonoBehaviour
{
    public Vector3 normalScale = Vector3.one;
    public Vector3 activeScale = Vector3.one;

    public bool isColorSetup = true;
    public Color activeColor = Color.white;
    public Color normalColor = Color.white;

    private void OnEnable()
    {
        gameObject.transform.localScale = normalScale;
    }
}
