// Stand-in for Boo.Lang, UnityScript's runtime: lluvia.cs and menu.cs name the namespace and use
// nothing from it. No NuGet package serves it. A namespace reaches another assembly only through a
// type, so it holds one empty internal class.
namespace Boo.Lang {
	internal static class Runtime {
	}
}
