// Stands in for the FIT SDK file FITDeveloperFieldDef+Internal.h.
