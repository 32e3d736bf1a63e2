// Stand-in for DG.Tweening: the characters import this namespace but call none of its members, so it
// is only the namespace.
namespace DG.Tweening { }
