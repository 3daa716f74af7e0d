/*
 * Start replaces the MeshFilter's mesh with one thin triangle whose tip sits at the local origin
 * and whose 0.6-wide base lies at y = 3, so rotating the object about its pivot swings the
 * triangle like a ray.
 */
using UnityEngine;

public class Triangle : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		float height = 3f;
		const float baseline = 0.6f;

        Mesh mesh = GetComponent<MeshFilter>().mesh;
        mesh.Clear();

		#region Vertices
		Vector3[] vertices = new Vector3[3]
		{
			new Vector3(0, 0, 0),
			new Vector3(-baseline/2, height, 0),
			new Vector3(baseline/2, height, 0),
		};
		#endregion

		#region UVs
		Vector2[] uvs = new Vector2[3]
		{
			new Vector2(0, 0),
			new Vector2(0, 1),
			new Vector2(1, 1),
		};
		#endregion

		#region Triangles
		int[] tri = new int[3]
		{
			0, 1, 2,
		};
		#endregion

        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.triangles = tri;
    }
	
	// Update is called once per frame
	void Update()
	{
    	
	}
}
