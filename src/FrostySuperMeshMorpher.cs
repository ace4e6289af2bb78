using UnityEngine;


/*
This is a way of experimenting with meshes that can turn into other meshes, a sort of limited morph target.
*/	
	
[RequireComponent(typeof(MeshFilter))]
public class FrostySuperMeshMorpher : MonoBehaviour {

	/// <summary>
	/// Needs at least two meshes, and every mesh must have the same vertex count as the first.
	/// </summary>
	public Mesh[] m_Meshes;

	/// <summary>
	/// One weight per mesh. Awake starts them at 1 for mesh 0 and 0 for the rest.
	/// </summary>
	private float[] ramps;
	
	int m_SrcMesh = -1;
	int m_DstMesh = -1;
	float m_Weight = -1;

	private Mesh m_Mesh;

	
	// 'Private' interface
	
	public void RampTowardTarget(int which, float amount) {
		// A zero step would leave the weights as they are, so the vertex rebuild is skipped.
		if (Mathf.Approximately(amount,0)) return; // no change, fast exit.  sloppy floating point comparison
		ramps[which] = Mathf.Min(1,ramps[which]+amount);
		float total=0;
		for (var i=0;i<ramps.Length;i++) {
			if (i==which) continue;
			// Every other weight drops by the same amount, floored at 0, and the target gets what
			// remains of 1. Example: {1,0} with (1, 0.25) becomes {0.75, 0.25}.
			ramps[i] = Mathf.Max(0,ramps[i]-amount);
			total+=ramps[i];
		}
		total = Mathf.Max(0,1-total);
		ramps[which] = total;
						UpdateMorph();
	}
	
	public void UpdateMorph () {
		// Each vertex is the weighted sum of the same index across all meshes, which is why the
		// counts must match.
		Vector3[] vertices = new Vector3[ m_Mesh.vertexCount];
		Vector3 tmp;
		int i;
		for (i=0;i<vertices.Length;i++) {
			tmp = new Vector3(0,0,0);
			for (var j=0;j<m_Meshes.Length;j++)
				tmp=tmp+m_Meshes[j].vertices[i]*ramps[j] ; // here's the magic
			vertices[i]=tmp;
		}
		
		// Bounds are recalculated so culling follows the moved vertices.
		m_Mesh.vertices = vertices;
		m_Mesh.RecalculateBounds ();
	}
	
	
		
	// 'public' methods
	
	public void OnGUI () {
		var msg = "";
		for (var i = 0; i < ramps.Length; ++i)
			msg += ramps[i] + "\n";
		GUI.Label (new Rect (0, 0, 100, 400), msg);
	}
	
	public void Awake () {
		// find the first MeshFilter component
		MeshFilter meshFilter = GetComponent<MeshFilter>();
		
		// check if every mesh is setup
		int a;
		for (a = 0; a < m_Meshes.Length; ++a)
		{
			if (m_Meshes[a] == null)
			{
				Debug.Log ("MeshMorpher mesh  " + a + " has not been setup correctly");
				// Returning here, or at the later checks, leaves ramps and m_Mesh unset.
				return;
			}
		}
		if (m_Meshes.Length < 2) {
			Debug.Log ("The mesh morpher needs at least 2 source meshes");
			return;
		}
		
		// Assigned before the mesh copy is taken, so the copy starts as mesh 0 and the source
		// asset is left untouched.
		meshFilter.sharedMesh = m_Meshes[0];
		
		// get a copy of the mesh to be able to manipulate it
		m_Mesh = meshFilter.mesh;
		
		var vertexCount = m_Mesh.vertexCount;
		for (a = 0; a < m_Meshes.Length; ++a)
		{
			if (m_Meshes[a].vertexCount != vertexCount)
			{
				Debug.Log ("Mesh " + a + " doesn't have the same number of vertices as the first mesh");
				return;
			}
		}
		
		ramps = new float[m_Meshes.Length];
		for (a=0;a<m_Meshes.Length;a++)
			ramps[a] = 0;
		ramps[0]=1;
	}
}
