using UnityEngine;

/// <summary>
/// While enabled, walks its object along the path's nodes, round and round.
/// </summary>
public class Way_Points : MonoBehaviour {

	public PathWay path;
	public float speed = 2;
	private int current;

	void Update () {
		Transform node = path.nodes[current];
		transform.position = Vector3.MoveTowards(transform.position, node.position, speed * Time.deltaTime);
		if(Vector3.Distance(transform.position, node.position) == 0)
			current = (current + 1) % path.nodes.Length;
	}
}
