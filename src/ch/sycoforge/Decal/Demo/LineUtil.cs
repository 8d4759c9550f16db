/*
 * Draws a polyline in blue with Unity's immediate-mode GL API, as thin lines or as camera-facing
 * quads. DrawPath sets the material pass and opens one GL batch, and DrawLine adds the vertices
 * for each pair of consecutive points.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ch.sycoforge.Decal.Demo
{
    public static class LineUtil
    {
        public static void DrawPath(float thickness, Material material, List<Vector3> path)
        {
            if (path == null || (path != null && path.Count < 2))
                return;

            material.SetPass(0);

            if(thickness <= Mathf.Epsilon)
                GL.Begin(GL.LINES);
            else
                GL.Begin(GL.QUADS);

            GL.Color(Color.blue);

            Vector3 prev = path[0];

            for (int i = 1; i < path.Count; i++)
            {
                Vector3 current = path[i];
                DrawLine(thickness, prev, current);
                prev = current;
            }

            GL.End();
        }

        private static void DrawLine(float thickness, Vector3 start, Vector3 end)
        {
            if (thickness <= Mathf.Epsilon)
            {
                GL.Vertex(start);
                GL.Vertex(end);
            }
            else
            {
                Camera cam = Camera.main;

                Vector3 line = end - start;
                Vector3 lineDir = line.normalized;
                Vector3 viewPoint = start - cam.transform.position;
                Vector3 viewDir = viewPoint.normalized;

                // Crossing the view direction with the line direction gives an offset across the
                // line as seen from the camera, and halving thickness puts half on each side, so
                // 0.2 gives 0.1 per side; its length also scales with the sine of the angle
                // between them.
                Vector3 perp = Vector3.Cross(viewDir, lineDir) * (thickness / 2f);

                GL.Vertex(start - perp);
                GL.Vertex(start + perp);
                GL.Vertex(end + perp);
                GL.Vertex(end - perp);
            }
        }
    }
}
