// Stands in for the FIT SDK file FITDecoder.h.
