/*
 * Hands the assigned static proxy collection to EasyDecal once, at start.
 */
using UnityEngine;

namespace ch.sycoforge.Decal.Demo
{
    public class ProxyRegister : MonoBehaviour
    {
        public StaticProxyCollection ProxyCollection;

        private void Start()
        {
            EasyDecal.SetStaticProxyCollection(ProxyCollection);
        }
    }
}
