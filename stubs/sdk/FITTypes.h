// Stands in for the FIT SDK file FITTypes.h.
