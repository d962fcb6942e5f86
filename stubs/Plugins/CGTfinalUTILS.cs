// Stand-in for the CGTfinalUTILS library: the scripts import the namespace and use nothing from it.
namespace CGTfinalUTILS { }
