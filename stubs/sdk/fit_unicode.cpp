// Stands in for the FIT SDK file fit_unicode.cpp.
