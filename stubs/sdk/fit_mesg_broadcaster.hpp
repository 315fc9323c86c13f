// Stands in for the FIT SDK file fit_mesg_broadcaster.hpp.
