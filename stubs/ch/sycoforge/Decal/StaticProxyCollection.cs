// Stand-in for the Easy Decal package's StaticProxyCollection (the scene's static proxies), a component.
using UnityEngine;

namespace ch.sycoforge.Decal {
	public class StaticProxyCollection : MonoBehaviour {
	}
}
