using UnityEngine ;

//this function creates path of points...this is not useful for CIRCLE_STEER in our game
//this is for linear flow...but in game linear flow is useless as there is no linear flow in game...

[ExecuteInEditMode]
public class PathWay : MonoBehaviour
{
	public Transform[] nodes ;
	public bool isCircular;

	void  Start ()
	{
		Transform[] sourceObjectTransfroms = GetComponentsInChildren <Transform>() ;

		 // GetComponentsInChildren includes this object's own transform first, so it is skipped
		 // and only the children become nodes. With no children the array is empty.
		 nodes = new Transform[ sourceObjectTransfroms.Length - 1];
			for ( int i = 0 ; i < nodes.Length ; i++){
				nodes[i] = sourceObjectTransfroms[i + 1] ;
			}
  	}

	void Update ()
	{	//to maintian path with path max distance(short)->its visual help
		// Draws segments between consecutive nodes only. isCircular is not used to close the loop.
		for (int i = 0 ; i < nodes.Length - 1 ; i ++)
		{
				// Subtracting Vector3.down lifts each line one unit above its node.
				Debug.DrawLine(nodes[i].position - Vector3.down, nodes[i + 1].position - Vector3.down, Color.magenta) ;
		}
  	}

}
