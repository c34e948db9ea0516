// Stand-in for the ITS framework: nothing from it is used, the namespace only lets its using compile.
namespace ITS.UniversalFramework { }
