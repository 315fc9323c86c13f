// Stands in for the FIT SDK file FITDate.h.
