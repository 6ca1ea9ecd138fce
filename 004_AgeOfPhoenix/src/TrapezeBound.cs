/*
 * Maps kingdom locations to local positions inside a trapezoid set by four corner transforms, and
 * maps points back. The location's 0..1 y becomes the height, flipped so 0 lands at the top. The
 * row width and left edge are interpolated between the bottom and top sides. The corner bounds are
 * cached by OnValidate, or computed lazily on first use.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;

public class TrapezeBound : MonoBehaviour
{
    [SerializeField] private Transform _topLeft;
    [SerializeField] private Transform _topRight;
    [SerializeField] private Transform _bottomRight;
    [SerializeField] private Transform _bottomLeft;

    private Bounds _squareBounds;

    public Vector2 TopLeft => _topLeft.localPosition.ToVector2FromXY();
    public Vector2 TopRight => _topRight.localPosition.ToVector2FromXY();
    public Vector2 BottomLeft => _bottomLeft.localPosition.ToVector2FromXY();
    public Vector2 BottomRight => _bottomRight.localPosition.ToVector2FromXY();

    public float TopSideLength => TopRight.x - TopLeft.x;

    public float BottomSideLenght => BottomRight.x - BottomLeft.x;

    /// <summary>
    /// Example: bottom corners at (0,0) and (100,0), top corners at (20,50) and (80,50), location
    /// (0.5, 0.5). coordX1 is .5, so addY is 25. sideLenght is lerp(100, 60, .5) = 80 and minX is
    /// 10, so addX is 10 + 40 = 50.
    /// </summary>
    public Vector2 KingdomLocationToLocalPos(KingdomLocation location)
    {
        // Zero-size bounds mean they were never computed, so they are built on first use.
        if (_squareBounds.size == Vector3.zero)
        {
            CalculateSquareBounds();
        }

        var coordX1 = 1 - location.To01Vector().y;
        var coordY1 = location.To01Vector().x;
        
        var addY = _squareBounds.min.y + _squareBounds.size.y * coordX1;
        var sideLenght = Mathf.Lerp(BottomSideLenght, TopSideLength, coordX1);

        var minX = Mathf.Lerp(BottomLeft.x, TopLeft.x, coordX1);
        
        var addX = minX + sideLenght * coordY1;
        
        return new Vector2(addX, addY);
    }

    public KingdomLocation LocalPosToKingdomLocation(Vector2 point)
    {
        // Inverts KingdomLocationToLocalPos using the left corners' heights instead of the cached
        // bounds. With the example corners, (50, 25) gives coordY1 .5, width 80 and minX 10, so
        // coordX1 is .5.
        float coordY1 = 1 - (point.y - BottomLeft.y) / (TopLeft.y - BottomLeft.y);
        float sideLenght = Mathf.Lerp(BottomSideLenght, TopSideLength, 1 - coordY1);
        
        float minX = Mathf.Lerp(BottomLeft.x, TopLeft.x, 1 - coordY1);
        float coordX1 = (point.x - minX) / sideLenght;
        
        Vector2 vec = new Vector2(coordX1, coordY1);
        return vec.UnitVectorToKingdomLocation();
    }
    
    public float GetTrapezeWidthAtGivenHeight(float height)
    {
        // Interpolates linearly between the bottom and top side lengths. With the example corners,
        // a height of 25 gives 80.
        float relativAeqWidth = (height - BottomLeft.y) / (TopLeft.y - BottomLeft.y);
        return Mathf.Lerp(BottomSideLenght, TopSideLength, relativAeqWidth);
    }

    private void OnValidate()
    {
        CalculateSquareBounds();
    }

    private void CalculateSquareBounds()
    {
        // The bounds start at a corner, so only the corners are included in the result.
        _squareBounds = new Bounds(TopLeft, Vector3.zero);
        _squareBounds.Encapsulate(TopLeft);
        _squareBounds.Encapsulate(TopRight);
        _squareBounds.Encapsulate(BottomLeft);
        _squareBounds.Encapsulate(BottomRight);
    }

    /// <summary>
    /// Draws the trapezoid outline in world space from the four corner transforms.
    /// </summary>
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(_topLeft.position, _topRight.position);
        Gizmos.DrawLine(_topRight.position, _bottomRight.position);
        Gizmos.DrawLine(_bottomRight.position, _bottomLeft.position);
        Gizmos.DrawLine(_bottomLeft.position, _topLeft.position);
    }
}
