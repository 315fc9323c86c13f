// Stands in for the FIT SDK file fit_convert.c.
