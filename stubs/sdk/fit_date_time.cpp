// Stands in for the FIT SDK file fit_date_time.cpp.
