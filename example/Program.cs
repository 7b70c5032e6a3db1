/*
 * Makes a mesh filter per argument (empty gives no mesh), adds three components, then runs five
 * 0.25-second frames, printing each filter's mesh name afterward.
 */
#:project ../src/Chickenification.csproj
using Chickenification;
using UnityEngine;

MeshFilter[] filters = args.Select(name => new MeshFilter { mesh = name == "" ? null : new Mesh { name = name } }).ToArray();
new GameObject().AddComponent<CHLauncher>();
new GameObject().AddComponent<ServiceLocator>();
new GameObject().AddComponent<SaveLoaderService>();
for (int frame = 0; frame < 5; frame++)
{
    MonoBehaviour.Frame(0.25f);
    Console.WriteLine(string.Join(" ", filters.Select(filter => filter.mesh?.name)));
}
