// Replacement for iTween's iTweenPath: a named list of nodes kept in the scene.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();
	static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	void OnEnable() { paths[pathName.ToLowerInvariant()] = this; }
	void OnDisable() { paths.Remove(pathName.ToLowerInvariant()); }

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath path;
		return paths.TryGetValue(requestedName.ToLowerInvariant(), out path) && path ? path.nodes.ToArray() : null;
	}
}
