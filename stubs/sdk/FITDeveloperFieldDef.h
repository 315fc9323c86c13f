// Stands in for the FIT SDK file FITDeveloperFieldDef.h.
