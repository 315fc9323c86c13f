// Stands in for the FIT SDK file fit_buffered_record_mesg_broadcaster.hpp.
