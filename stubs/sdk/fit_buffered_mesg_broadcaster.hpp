// Stands in for the FIT SDK file fit_buffered_mesg_broadcaster.hpp.
