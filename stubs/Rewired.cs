// Stand-in for Rewired: the characters import this namespace but call none of its members, so it
// is only the namespace.
namespace Rewired { }
