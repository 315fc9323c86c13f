// Stands in for the FIT SDK file fit_accumulated_field.cpp.
