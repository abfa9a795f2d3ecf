// Stand-in for the Unity engine, not the engine itself: its value types, components and UI widgets,
// with only the members that the game's scripts, the example host and the tests use.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
    }

    public static class Mathf
    {
        public static int CeilToInt(float f) => (int)System.Math.Ceiling(f);
        public static int FloorToInt(float f) => (int)System.Math.Floor(f);
        public static float Min(float a, float b) => System.Math.Min(a, b);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The maximum is left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class Collider : Component { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => flags[name] = value;

        public bool GetBool(string name) => flags.TryGetValue(name, out var v) && v;
    }

    public class Animation : Behaviour { }

    public class Material { }

    public class Mesh
    {
        Vector3[] points = new Vector3[0];
        int[] indices = new int[0];

        public Vector3[] vertices { get => (Vector3[])points.Clone(); set => points = (Vector3[])value.Clone(); }
        public int[] triangles { get => (int[])indices.Clone(); set => indices = (int[])value.Clone(); }

        public void Clear()
        {
            points = new Vector3[0];
            indices = new int[0];
        }

        /// <summary>
        /// Both are empty in this stub, so no normals or tangents are ever computed; Unity rebuilds
        /// them from the mesh's vertices and triangles.
        /// </summary>
        public void RecalculateNormals() { }
        public void RecalculateTangents() { }
    }

    public class MeshFilter : Component
    {
        Mesh shared;
        bool instanced;

        /// <summary>The first read after an assignment gives this object its own copy, as in Unity.</summary>
        public Mesh mesh
        {
            get
            {
                if (!instanced && shared != null)
                    shared = new Mesh { vertices = shared.vertices, triangles = shared.triangles };
                instanced = true;
                return shared;
            }
            set { shared = value; instanced = false; }
        }

        public Mesh sharedMesh { get => shared; set { shared = value; instanced = false; } }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];
    }

    public class MeshRenderer : Renderer { }

    public struct LOD
    {
        public float screenRelativeTransitionHeight;
        public Renderer[] renderers;

        public LOD(float screenRelativeTransitionHeight, Renderer[] renderers)
        {
            this.screenRelativeTransitionHeight = screenRelativeTransitionHeight;
            this.renderers = renderers;
        }
    }

    public class LODGroup : Component
    {
        LOD[] lods = new LOD[0];

        public void SetLODs(LOD[] scriptingLODs) => lods = scriptingLODs.ToArray();
        public LOD[] GetLODs() => lods.ToArray();
        /// <summary>
        /// Empty in this stub, so nothing is recomputed; in Unity this recalculates the group's
        /// bounding region from its renderers.
        /// </summary>
        public void RecalculateBounds() { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class Image : Behaviour { public float fillAmount = 1f; }
    public class Slider : Behaviour { public float value; }
    public class Button : Behaviour { public bool interactable = true; }
    public class Dropdown : Behaviour { public int value; }
}
