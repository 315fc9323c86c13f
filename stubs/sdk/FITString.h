// Stands in for the FIT SDK file FITString.h.
