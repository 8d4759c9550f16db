using System;
using System.Collections.Generic;
using UnityEngine;

namespace ch.sycoforge.Decal.Demo
{
    /// <summary>
    /// Calculation routines for straigt line polylines to smooth curve splines
    /// </summary>
    public static class BezierUtil
    {
        /// <summary>
        /// Converts a path constructed of straight lines segments to a smooth curve
        /// </summary>
        public static List<Vector3> InterpolatePath(List<Vector3> path, int segments, float radius, float angleThreshold)
        {
            // Fewer than three points have no corner to round, so the same list instance comes
            // back.
            if (path.Count < 3)
                return path;

            List<Vector3> newList = new List<Vector3>();

            int last = path.Count - 1;

            newList.Add(path[0]);
            int i = 0;

            // Each pass rounds the corner at path[j - 1]; corners at or below angleThreshold
            // degrees are dropped, not kept as points.
            for (int j = 2; j < path.Count; j++)
            {
                Vector3 prev = path[j - 2];
                Vector3 current = path[j - 1];
                Vector3 next = path[j];

                Vector3 prevToCurrentVector = current - prev;
                Vector3 currentToNextVector = next - current;

                float angle = Mathf.Abs(Vector3.Angle(prevToCurrentVector, currentToNextVector));
                if (angle <= angleThreshold)
                    continue; 

                float prevDist = prevToCurrentVector.magnitude;
                float nextDist = currentToNextVector.magnitude;

                prevToCurrentVector.Normalize();
                currentToNextVector.Normalize();
                // Correct the radius according to the distance, so the curve can't draw past the next point
                prevDist = Mathf.Min(prevDist * .5f, radius);
                // For example, radius 2 with legs of 3 and 10 gives tangent offsets of 1.5 and 2.
                nextDist = Mathf.Min(nextDist * .5f, radius);

                // Generate the control point for the tangential circle segments
                Vector3 t0 = current - prevToCurrentVector * prevDist; // The first tangent point
                Vector3 cp = current;                                         // The control point for the bezier curve which smoothly interpolates between the tangent circles
                Vector3 t1 = current + currentToNextVector * nextDist; // The second tangent point

                // Now interpolate from tangent point t0 to tangent point t1
                float dt;  // The distance over the "bezier shell" between t0 and t1
                float rdt; // The reverse distance over the "bezier shell" between t0 and t1

                // segments must be at least 2: with 1 the divisor is zero and dt becomes NaN. The
                // first sample is t0 and the last t1.
                for (int k = 0; k < segments; k++)
                {
                    dt = k / (segments - 1f);
                    rdt = 1f - dt;

                    // Quadratic Bezier with the corner as control point, so the curve meets both
                    // legs tangentially.
                    Vector3 b = rdt * rdt * t0 + 2f * rdt * dt * cp + dt * dt * t1;
                    newList.Add(b);
                }

                i = j;
            }

            // i never exceeds last, so the end point is always appended.
            if (i <= last)
            {
                newList.Add(path[last]);
            }

            return newList;
        }

        /// <summary>
        /// Fills indices 0 to outputSegmentCount; with 4 segments t takes 0, .25, .5, .75 and 1.
        /// </summary>
        public static Vector3[] GetBezierApproximation(Vector3[] controlPoints, int outputSegmentCount)
        {
            // Utility Code Used to Calculate Bezier
            Vector3[] output = new Vector3[outputSegmentCount + 1];
            for (int i = 0; i <= outputSegmentCount; i++)
            {
                float t = (float)i / outputSegmentCount;
                output[i] = GetBezierPoint(t, controlPoints, 0, controlPoints.Length);
            }

            return output;
        }

        /// <summary>
        /// De Casteljau recursion: each level blends neighbouring points, and calls double per
        /// level, so keep control points few.
        /// </summary>
        public static Vector3 GetBezierPoint(float t, Vector3[] controlPoints, int index, int count)
        {
            if (count == 1)
                return controlPoints[index];
            var P0 = GetBezierPoint(t, controlPoints, index, count - 1);
            var P1 = GetBezierPoint(t, controlPoints, index + 1, count - 1);
            var b = (1 - t) * P0 + t * P1;
            return b;
        }
    }
}
