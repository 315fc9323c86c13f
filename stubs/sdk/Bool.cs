// Stands in for the FIT SDK file Bool.cs.
