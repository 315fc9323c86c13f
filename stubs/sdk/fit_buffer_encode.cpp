// Stands in for the FIT SDK file fit_buffer_encode.cpp.
