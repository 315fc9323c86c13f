// Stands in for the FIT SDK file DeveloperDataLookup.cs.
