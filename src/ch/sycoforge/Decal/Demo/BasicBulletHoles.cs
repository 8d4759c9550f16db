/*
 * Projects a bullet-hole decal wherever the left mouse button is released over a collider within
 * 200 units of the main camera.
 */
using UnityEngine;

namespace ch.sycoforge.Decal.Demo
{
    public class BasicBulletHoles : MonoBehaviour
    {
        public EasyDecal DecalPrefab;

        public void Start()
        {
            if (DecalPrefab == null)
            {
                Debug.LogError("The DynamicDemo script has no decal prefab attached.");
            }
        }

        // Update is called once per frame
        public void Update()
        {
            if (Input.GetMouseButtonUp(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                RaycastHit raycastHit;

                if (Physics.Raycast(ray, out raycastHit, 200.0f))
                {
                    Debug.DrawLine(ray.origin, raycastHit.point, Color.red);

                    // The decal goes onto the hit collider's object, placed at the hit point and
                    // oriented by the surface normal.
                    EasyDecal.ProjectAt(DecalPrefab.gameObject, raycastHit.collider.gameObject, raycastHit.point, raycastHit.normal);
                }
            }
        }
    }
}
