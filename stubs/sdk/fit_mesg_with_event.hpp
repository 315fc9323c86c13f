// Stands in for the FIT SDK file fit_mesg_with_event.hpp.
