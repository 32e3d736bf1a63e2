// Stand-in for ControllerCreator: the characters import this namespace but call none of its members, so it
// is only the namespace.
namespace ControllerCreator { }
