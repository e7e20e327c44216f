using UnityEngine;

/// <summary>
/// Holds a SimpleSQL manager reference for queries; Start does nothing yet.
/// </summary>
public class SimpleQuery : MonoBehaviour {
	public SimpleSQL.SimpleSQLManager dbManager;
	
	// Use this for initialization
	void Start () {
	}
}
