// Stands in for the FIT SDK file FITDeveloperFieldDefinition.mm.
