/*
 * Clamps a world position's x and z into a square region of the field's main grid, leaving y
 * unchanged. The square's corners are two grid coordinates, each used for both axes and converted
 * to world space through the PoliticMap found via the service locator. The ref overload does the
 * work, while the value overload and the node's In entry copy the input and delegate to it.
 */
using UnityEngine;

[FriendlyName("World Position Clamp In Field", "ポジションをフィールド限界点でクランプする")]
[NodePath("Nest/Actions")]
public class uScript_WorldPositionClampInField : uScriptLogic
{
    private const float mapEndMin_ = 8f;
    private const float mapEndMax_ = 38f;

    [FriendlyName("Immediate")]
    public bool Immediate { get { return true; } }

    static void swap(ref float a, ref float b)
    {
        var btmp = a;
        a = b;
        b = btmp;
    }

    public static void clamp(ref Vector3 pos, float mapEndMin = 0f, float mapEndMax = 0f)
    {
        // Zero means "use the default", so grid coordinate 0 itself can't be requested; defaults
        // give corners (8,8) and (38,38).
        if (mapEndMin == 0f) mapEndMin = mapEndMin_;
        if (mapEndMax == 0f) mapEndMax = mapEndMax_;
        var politicMap = ServiceLocator<PoliticMap>.Instance;
        var limit1 = politicMap.Field.MainGrid.getGridToWorldPosition(Vector2.one * mapEndMin);
        var limit2 = politicMap.Field.MainGrid.getGridToWorldPosition(Vector2.one * mapEndMax);
        // The grid-to-world mapping may reverse an axis, so each axis's limits are reordered
        // before clamping.
        if (limit1.x > limit2.x) swap(ref limit1.x, ref limit2.x);
        if (limit1.z > limit2.z) swap(ref limit1.z, ref limit2.z);
        if (pos.x < limit1.x) pos.x = limit1.x;
        if (pos.x > limit2.x) pos.x = limit2.x;
        if (pos.z < limit1.z) pos.z = limit1.z;
        if (pos.z > limit2.z) pos.z = limit2.z;
    }
    public static Vector3 clamp(Vector3 pos, float mapEndMin = 0f, float mapEndMax = 0f)
    {
        Vector3 newPos = pos;
        clamp(ref newPos, mapEndMin, mapEndMax);
        return newPos;
    }

    public void In(Vector3 position, [SocketState(false, false)]float gridMin, [SocketState(false, false)]float gridMax, out Vector3 clampedPosition)
    {
        // A zero gridMin or gridMax falls back to the defaults 8 or 38.
        clampedPosition = position;
        clamp(ref clampedPosition, gridMin, gridMax);
    }
}
