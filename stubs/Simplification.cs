// Stand-in for nobnak.Geometry.Simplification, outside code that no registry serves: a small working
// replacement written from its callers in AutoLOD. Edges wait in a queue, cheapest first, the cost
// being the edge's length; collapsing one merges its two vertices at their midpoint.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace nobnak.Geometry
{
    public class Edge
    {
        public int a, b;
        public float cost;
    }

    public class EdgeQueue
    {
        readonly SortedSet<Edge> edges = new SortedSet<Edge>(Comparer<Edge>.Create((p, q) =>
            p.cost != q.cost ? p.cost.CompareTo(q.cost) : p.a != q.a ? p.a.CompareTo(q.a) : p.b.CompareTo(q.b)));

        public int Count => edges.Count;

        public Edge RemoveFront()
        {
            var front = edges.Min;
            edges.Remove(front);
            return front;
        }

        internal void Add(Edge e) => edges.Add(e);

        internal void RemoveAround(int v) => edges.RemoveWhere(e => e.a == v || e.b == v);
    }

    public class Simplification
    {
        public readonly EdgeQueue costs = new EdgeQueue();
        readonly Vector3[] points;
        readonly bool[] merged;
        readonly List<int[]> faces = new List<int[]>();

        public Simplification(Vector3[] vertices, int[] triangles)
        {
            points = vertices;
            merged = new bool[vertices.Length];
            for (int i = 0; i + 2 < triangles.Length; i += 3)
                faces.Add(new[] { triangles[i], triangles[i + 1], triangles[i + 2] });
            for (int v = 0; v < vertices.Length; v++) CostAround(v);
        }

        /// <summary>
        /// Merges the edge's second vertex into its first, drops the triangles that fold flat and
        /// costs again the edges around the merged vertex.
        /// </summary>
        public void CollapseEdge(Edge edge)
        {
            int a = edge.a, b = edge.b;
            points[a] = (points[a] + points[b]) * 0.5f;
            merged[b] = true;
            costs.RemoveAround(a);
            costs.RemoveAround(b);
            foreach (var f in faces)
                for (int k = 0; k < 3; k++)
                    if (f[k] == b) f[k] = a;
            faces.RemoveAll(Flat);
            CostAround(a);
        }

        /// <summary>The remaining vertices and triangles, indexed afresh.</summary>
        public void ToMesh(out Vector3[] vertices, out int[] triangles)
        {
            var index = new int[points.Length];
            var kept = new List<Vector3>();
            for (int v = 0; v < points.Length; v++)
            {
                if (merged[v]) continue;
                index[v] = kept.Count;
                kept.Add(points[v]);
            }
            vertices = kept.ToArray();
            triangles = faces.SelectMany(f => f.Select(v => index[v])).ToArray();
        }

        void CostAround(int v)
        {
            foreach (var f in faces.Where(f => f.Contains(v)))
                foreach (var w in f.Where(w => w != v))
                {
                    var d = points[v] - points[w];
                    costs.Add(new Edge { a = System.Math.Min(v, w), b = System.Math.Max(v, w), cost = (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) });
                }
        }

        bool Flat(int[] f)
        {
            if (f[0] == f[1] || f[1] == f[2] || f[0] == f[2]) return true;
            Vector3 p = points[f[1]] - points[f[0]], q = points[f[2]] - points[f[0]];
            float x = p.y * q.z - p.z * q.y, y = p.z * q.x - p.x * q.z, z = p.x * q.y - p.y * q.x;
            return x * x + y * y + z * z < 1e-12f;
        }
    }
}
