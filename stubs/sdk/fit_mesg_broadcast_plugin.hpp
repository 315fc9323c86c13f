// Stands in for the FIT SDK file fit_mesg_broadcast_plugin.hpp.
