/*
 * Blends a set of meshes with equal vertex counts into this object's mesh by one weight per mesh.
 * Awake validates the meshes, puts the first into the filter and places all weight on mesh 0.
 * RampTowardTarget shifts weight toward one mesh and UpdateMorph writes the weighted vertex sum
 * back. OnGUI prints the current weights.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof (MeshFilter))]
public class GordoSuperMeshMorpher : MonoBehaviour
{
	public Mesh[] m_Meshes;

	private float[] ramps;

	private int m_SrcMesh;

	private int m_DstMesh;

	private float m_Weight;

	private Mesh m_Mesh;

	public GordoSuperMeshMorpher()
	{
		m_SrcMesh = -1;
		m_DstMesh = -1;
		m_Weight = -1;
	}

	/// <summary>
	/// Every other weight drops by amount, floored at 0, and the target then takes whatever is left
	/// of 1, so the weights sum to 1. For example, two meshes at 1 and 0 with RampTowardTarget(1,
	/// 0.3) end at 0.7 and 0.3.
	/// </summary>
	public virtual void RampTowardTarget(int which, float amount)
	{
		if (Mathf.Approximately(amount, 0)) return;
		ramps[which] = Mathf.Min(1f, ramps[which] + amount);
		float sum = 0;
		for (int i = 0; i < ramps.Length; i++)
		{
			if (i == which) continue;
			ramps[i] = Mathf.Max(0, ramps[i] - amount);
			sum += ramps[i];
		}
		sum = Mathf.Max(0, 1f - sum);
		ramps[which] = sum;
		UpdateMorph();
	}

	/// <summary>
	/// Mesh 1 gets the weight amount (0 shut to 1 open) and mesh 0 the rest.
	/// </summary>
	public virtual void SetMorph(float amount)
	{
		RampTowardTarget(1, amount - ramps[1]);
	}

	public virtual void UpdateMorph()
	{
		// Each vertex is the weighted sum of the same vertex index across all meshes, which relies
		// on Awake having confirmed equal vertex counts.
		Vector3[] vec = new Vector3[m_Mesh.vertexCount];
		Vector3 avg;
		for (int i = 0; i < vec.Length; i++)
		{
			avg = new Vector3(0, 0, 0);
			for (int j = 0; j < m_Meshes.Length; j++) avg += m_Meshes[j].vertices[i] * ramps[j];
			vec[i] = avg;
		}
		m_Mesh.vertices = vec;
		m_Mesh.RecalculateBounds();
	}

	public virtual void OnGUI()
	{
		String msg = String.Empty;
		for (int i = 0; i < ramps.Length; i++) msg += ramps[i] + "\n";
		GUI.Label(new Rect(0, 0, 100, 400), msg);
	}

	public virtual void Awake()
	{
		MeshFilter filter = (MeshFilter) GetComponent(typeof (MeshFilter));
		int i = 0;
		for (; i < m_Meshes.Length; i++)
			if (m_Meshes[i] == null)
			{
				Debug.Log("MeshMorpher mesh  " + i + " has not been setup correctly");
				return;
			}
		if (m_Meshes.Length < 2)
		{
			Debug.Log("The mesh morpher needs at least 2 source meshes");
			return;
		}
		filter.sharedMesh = m_Meshes[0];
		// Reading filter.mesh gives this object its own mesh instance, so writing vertices leaves
		// the source mesh asset unchanged.
		m_Mesh = filter.mesh;
		int count = m_Mesh.vertexCount;
		i = 0;
		for (; i < m_Meshes.Length; i++)
			if (m_Meshes[i].vertexCount != count)
			{
				Debug.Log("Mesh " + i + " doesn't have the same number of vertices as the first mesh");
				return;
			}
		ramps = new float[m_Meshes.Length];
		i = 0;
		for (; i < m_Meshes.Length; i++) ramps[i] = 0;
		ramps[0] = 1;
	}
}
