// Stand-in for Boo's runtime: the script names it, calls nothing.
namespace Boo.Lang.Runtime { }
