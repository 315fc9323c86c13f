// Stands in for the FIT SDK file FITMessage+Internal.h.
