/*
 * Builds a one-triangle mesh at runtime and gives it to the MeshFilter, keeping the renderer
 * hidden until the mesh is complete. The static count shifts which array slot holds each corner on
 * every apply, across all instances. OnDestroy destroys the runtime mesh.
 */
using UnityEngine;

// フィルタ・レンダラが必要
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]

public class GfxTestDynamicMesh : MonoBehaviour {

	// メンバ
	private Mesh mesh = null;
	private MeshFilter meshFilter;
	private Vector3[] vertices;
	private int[] triangles;
	private Vector2[] uvs;
	private static int count = 0;

	void Start()
	{
		mesh = new Mesh();
		meshFilter = (MeshFilter)GetComponent("MeshFilter");
		GetComponent<Renderer>().enabled = false;
		apply();
	}
	void OnDestroy()
	{
		if (mesh != null)
		{
			// A mesh made with new Mesh() is not released with the GameObject, so it is destroyed
			// here.
			Destroy(mesh);
			mesh = null;
		}
	}
	public void apply()
	{
		// メッシュデータの初期化
		mesh.Clear();

		// vertices
		vertices = new Vector3[3];
		// With count 0, slots 0, 1, 2 hold origin, (0,100,10) and (100,0,10). With count 1, they
		// hold (100,0,10), origin and (0,100,10). The corners are rotated cyclically, so triangle
		// 0,1,2 keeps its winding.
		int order_p0 = count % 3;
		int order_p1 = (count+1) % 3;
		int order_p2 = (count+2) % 3;
		vertices[order_p0] = Vector3.zero;
		vertices[order_p1] = new Vector3(0,100,10);
		vertices[order_p2] = new Vector3(100,0,10);
		count ++;

		// triangles
		triangles = new int[3];
		triangles[0] = 0;
		triangles[1] = 1;
		triangles[2] = 2;
			
		// uv座標系設定
		uvs = new Vector2[3];
		uvs[0] = Vector2.zero;
		uvs[1] = Vector2.right;
		uvs[2] = Vector2.up;

		// 頂点座標・XY平面の法線方向・三角形の面の設定
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.uv = uvs;
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		meshFilter.sharedMesh = mesh;
		meshFilter.sharedMesh.name = "SimpleMesh";
		GetComponent<Renderer>().enabled = true;
	}
}
