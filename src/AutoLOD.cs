/*
 * Generates two simplified copies of this object's mesh on child objects and registers them,
 * together with the original renderer, as three LOD levels. Each copy is reduced by edge collapse
 * through a nobnak.Geometry.Simplification held in the shared _simp field, which CollapseNow and
 * UpdateMesh both use, so it is rebuilt before each mesh is processed. The second child starts
 * from the first child's mesh after its reduction, so the farthest level is reduced twice. SetUp
 * then builds the LODGroup, and it must run after both meshes exist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AutoLOD : MonoBehaviour {

    private Mesh _mesh;
    private Material[] materials;
    private nobnak.Geometry.Simplification _simp;

    public bool coroutine;

    private Mesh lodLess;  

    public float lod0Distance = 0.05f;
    public float lod1Distance = 0.02f;
    public float lod2Distance = 0.007f;

    private MeshRenderer Renderer;
    private MeshRenderer Renderer1;
    private MeshRenderer Renderer2;
    private MeshFilter Filter;
    private MeshFilter Filter1;
    private MeshFilter Filter2;


    // Use this for initialization
    void Start () {

        Renderer = GetComponent<MeshRenderer>();
        // The children reuse these materials, so all three levels render with the same materials.
        materials = Renderer.sharedMaterials;

        _mesh = GetComponent<MeshFilter>().mesh;

        // Mysh wariacja LOD
        var go1 = new GameObject();
        // The child sits at identity local position, rotation and scale so its mesh overlaps the
        // original exactly.
        go1.transform.parent = transform;
        go1.transform.localPosition = Vector3.zero;
        go1.transform.localRotation = Quaternion.identity;
        go1.transform.localScale = Vector3.one;
        Filter1 = go1.AddComponent<MeshFilter>();
        Filter1.mesh = _mesh;
        Renderer1 = go1.AddComponent<MeshRenderer>();
        Renderer1.sharedMaterials = materials;

        // pobieramy mesh na przerobienie, upraszcznie
        var lodMesh1 = Filter1.mesh;

        // startujemy upraszczanie mesha
        _simp = new nobnak.Geometry.Simplification(lodMesh1.vertices, lodMesh1.triangles);

        if (coroutine)
        {
            lodLess = lodMesh1;
            // Unity runs a coroutine up to its first yield inside StartCoroutine, so Collapse
            // finishes reducing the mesh before this call returns, the same as the direct path.
            StartCoroutine("Collapse");
        }
        else
        {
            CollapseNow(lodMesh1);
        }

        var go2 = new GameObject();
        go2.transform.parent = transform;
        go2.transform.localPosition = Vector3.zero;
        go2.transform.localRotation = Quaternion.identity;
        go2.transform.localScale = Vector3.one;
        Filter2 = go2.AddComponent<MeshFilter>();
        // The second level starts from the already reduced first-level mesh.
        Filter2.mesh = Filter1.mesh;
        Renderer2 = go2.AddComponent<MeshRenderer>();
        Renderer2.sharedMaterials = materials;//  clone wariacja lod

        // pobieramy mesh na przerobienie, upraszcznie
        var lodMesh2 = Filter2.mesh;

        // startujemy upraszczanie mesha
        _simp = new nobnak.Geometry.Simplification(lodMesh2.vertices, lodMesh2.triangles);

        if (coroutine)
        {
            lodLess = lodMesh2;
            StartCoroutine("Collapse"); // sposob wykonania w wielowatkowosci - UNityowskim
        }
        else
        {
            CollapseNow(lodMesh2); // wykonanie kodu w pelni za jednym razem
        }

        SetUp();
    }

    IEnumerator Collapse()
    {
        CollapseNow(lodLess);
        yield return 0;
    }

    void CollapseNow(Mesh lodLess)
    {
        // The number of collapse steps is half the current vertex count: a mesh with 1000 vertices
        // gets 500 collapses.
        var cnt = lodLess.vertices.Length / 2;

        for (int i = 0; i < cnt; i++)
        {
            // When five or fewer candidate edges remain in the cost queue, the current mesh is
            // written back and the simplifier is rebuilt from it to refill the queue.
            if (_simp.costs.Count <= 5) // gdy licznik krawedzi wynosi 5
            {
                UpdateMesh(lodLess);
                _simp = new nobnak.Geometry.Simplification(lodLess.vertices, lodLess.triangles);
            }
            _simp.CollapseEdge(_simp.costs.RemoveFront());
            // The mesh is rewritten after every single collapse, so the work grows with the number
            // of steps.
            UpdateMesh(lodLess);
        }
    }

    void UpdateMesh(Mesh lodLess)
    {
        Vector3[] vertex;
        int[] triangle;
        _simp.ToMesh(out vertex, out triangle);
        // Clearing first stops old triangle indices from pointing past the end of the new, shorter
        // vertex array while it is being assigned.
        lodLess.Clear();
        lodLess.vertices = vertex;
        lodLess.triangles = triangle;
        lodLess.RecalculateNormals();
        lodLess.RecalculateTangents();
    }

    void SetUp()
    {
        // po procesie upraszczania mozemy ustawic LOD itd
        var lodGroup = gameObject.AddComponent<LODGroup>();
        // The transition heights must fall from level to level, as the defaults do: 0.05, then
        // 0.02, then 0.007 of screen height.
        var lods = new LOD[3];
        lods[0] = new LOD(lod0Distance, new Renderer[] { Renderer });
        lods[1] = new LOD(lod1Distance, new Renderer[] { Renderer1 });
        lods[2] = new LOD(lod2Distance, new Renderer[] { Renderer2 });
        lodGroup.SetLODs(lods);
        lodGroup.RecalculateBounds();
    }
}
