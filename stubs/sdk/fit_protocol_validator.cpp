// Stands in for the FIT SDK file fit_protocol_validator.cpp.
