/*
 * Checks the moving parts of world1Level1: the platform's travel between its points,
 * PathDefinition's point order and gizmo lines, and the parallax layers once the camera follows
 * the player. Path order is read with Take, which stops after a count, because the enumerator goes
 * back and forth without end.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MotionTests : GameTest
{
    [Fact]
    public void MovingPlatformReachesEachPointAndWrapsToTheFirst()
    {
        Open("world1Level1");
        MovingPlatform moving = Get<MovingPlatform>("Platform");
        Assert.Equal("PlatformEnd", moving.currentPoint.name);
        Run("frames 75");
        // After 75 frames the platform is expected at x 8, with PlatformStart as its next point.
        Assert.Equal(new Vector3(8, 0, 0), moving.transform.position);
        Assert.Equal("PlatformStart", moving.currentPoint.name);
    }

    [Fact]
    public void PathGoesBackAndForthRepeatsOnePointEndsWithNoneAndDrawsForward()
    {
        Open("world1Level1");
        PathDefinition path = Get<PathDefinition>("Path");
        Assert.Equal(new[] { "PathA", "PathB", "PathC", "PathB", "PathA", "PathB" }, Take(path, 6));
        TextWriter console = System.Console.Out;
        var drawn = new StringWriter();
        // Console.Out is swapped so the gizmo lines can be captured, then restored before the
        // assertion; three points give two lines, A to B and B to C.
        System.Console.SetOut(drawn);
        path.OnDrawGizmos();
        System.Console.SetOut(console);
        Assert.Equal("Gizmos.DrawLine (10.00, 0.00, 0.00) (12.00, 0.00, 0.00)\nGizmos.DrawLine (12.00, 0.00, 0.00) (14.00, 0.00, 0.00)\n", drawn.ToString());

        path.Points = new[] { path.Points[0] };
        // A single point repeats without end, while an empty path ends at once.
        Assert.Equal(new[] { "PathA", "PathA", "PathA" }, Take(path, 3));
        path.Points = new Transform[0];
        Assert.False(path.GetPathEnumerator().MoveNext());
    }

    [Fact]
    public void ParallaxMovesEachLayerByMinusItsZ()
    {
        Open("world1Level1");
        GameObject.Find("Player").transform.position = new Vector3(1, 0, 0);
        Run("frames 2");
        // The camera followed the player 1 to the right; each layer's target moves by -z times -1, and the
        // layers lerp toward it by smoothing times the frame's length.
        Assert.Equal(1 * Program.FrameSeconds, GameObject.Find("bgLayer0").transform.position.x, 4);
        Assert.Equal(2 * Program.FrameSeconds, GameObject.Find("bgLayer1").transform.position.x, 4);
    }

    /// <summary>
    /// Collects at most count names, stopping early if the enumerator ends.
    /// </summary>
    static List<string> Take(PathDefinition path, int count)
    {
        var names = new List<string>();
        IEnumerator<Transform> points = path.GetPathEnumerator();
        while (names.Count < count && points.MoveNext())
            names.Add(points.Current.name);
        return names;
    }
}
