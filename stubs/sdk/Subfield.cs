// Stands in for the FIT SDK file Subfield.cs.
