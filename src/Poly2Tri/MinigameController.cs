/*
 * Declares Poly2Tri triangulation options: the algorithm, the triangulation mode and point
 * orientation (clockwise, counter-clockwise or collinear).
 */
namespace Poly2Tri
{
    public enum TriangulationAlgorithm
    {
        DTSweep
    }

    public enum TriangulationMode
    {
        Unconstrained,
        Constrained,
        Polygon
    }

    public enum Orientation
    {
        CW,
        CCW,
        Collinear
    }

}
