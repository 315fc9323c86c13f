// Stands in for the FIT SDK file Encode.cs.
