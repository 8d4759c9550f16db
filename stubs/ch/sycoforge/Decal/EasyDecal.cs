// Stand-in for the Easy Decal package's EasyDecal (a projected decal), written from its callers here.
using UnityEngine;

namespace ch.sycoforge.Decal {
	public class EasyDecal : MonoBehaviour {
		public static StaticProxyCollection proxyCollection;

		public static EasyDecal ProjectAt (GameObject decalPrefab, GameObject parent, Vector3 position, Vector3 normal) {
			GameObject decal = new GameObject(decalPrefab.name);
			decal.transform.position = position;
			decal.transform.rotation = Quaternion.LookRotation(normal);
			decal.transform.parent = parent.transform;
			return decal.AddComponent<EasyDecal>();
		}

		public static void SetStaticProxyCollection (StaticProxyCollection collection) {
			proxyCollection = collection;
		}
	}
}
