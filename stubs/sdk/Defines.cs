// Stands in for the FIT SDK file Defines.cs.
