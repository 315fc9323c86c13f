// Stands in for the FIT SDK file fit_runtime_exception.hpp.
