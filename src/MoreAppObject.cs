/*
 * Holds seven string properties describing one app entry, with no behavior of its own.
 */
using UnityEngine;

public class MoreAppObject{

	public string icon {
		get;
		set;
	}

	public string info {
		get;
		set;
	}

	public string id {
		get;
		set;
	}

	public string name {
		get;
		set;
	}

	public string package_name {
		get;
		set;
	}

	public string status {
		get;
		set;
	}

	public string url {
		get;
		set;
	}
}
