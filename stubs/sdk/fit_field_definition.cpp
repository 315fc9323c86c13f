// Stands in for the FIT SDK file fit_field_definition.cpp.
