// Stand-in for the Unity engine, which is not served here. The project's code only says
// `using UnityEngine;` and calls nothing from it, so the namespace is declared and left empty.
namespace UnityEngine
{
}
