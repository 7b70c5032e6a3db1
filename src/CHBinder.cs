/*
 * Replaces every loaded mesh with one mesh from an embedded asset bundle. Init creates a hidden
 * host object once, and each call starts another coroutine on it. The coroutine waits until a
 * ServiceLocator exists and returns an ISaveLoaderService, pauses, then swaps the meshes.
 */
using System.Collections;
using UnityEngine;

namespace Chickenification
{
    public class CHBinder : MonoBehaviour
    {
        /// <summary>
        /// Unity's bool check treats a destroyed host as missing, so Init builds a new one.
        /// </summary>
        private static CHBinder instance;

        public static void Init()
        {
            if (!instance)
            {
                GameObject o = new GameObject();
                o.hideFlags = HideFlags.HideAndDontSave;
                instance = o.AddComponent<CHBinder>();
            }
            instance.StartCoroutine(SwapMeshesWhenLoaded());
        }

        private static IEnumerator SwapMeshesWhenLoaded()
        {
            AssetBundle chickenification = AssetBundle.LoadFromMemory(Properties.Resources.chickenification);
            yield return new WaitUntil(() => Object.FindObjectOfType<ServiceLocator>() != null);
            yield return new WaitUntil(() => ServiceLocator.GetService<ISaveLoaderService>() != null);
            // Add a short delay to give the scene time to load in other things. This delay can be adjusted depending how it looks in-game
            yield return new WaitForSeconds(0.5f);
            // FindObjectsOfTypeAll also returns inactive objects, not only active scene ones.
            foreach (MeshFilter meshFilter in Resources.FindObjectsOfTypeAll<MeshFilter>())
            {
                if (meshFilter && meshFilter.mesh)
                {
                    // The prefab is looked up again for each filter.
                    meshFilter.mesh = chickenification.LoadAsset<GameObject>("cheeken").GetComponent<MeshFilter>().mesh;
                }
            }
        }
    }
}
