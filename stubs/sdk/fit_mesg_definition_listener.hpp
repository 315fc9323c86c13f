// Stands in for the FIT SDK file fit_mesg_definition_listener.hpp.
