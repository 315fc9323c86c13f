// Stands in for the FIT SDK file Header.cs.
