// Stands in for the FIT SDK file FITEncoder.mm.
