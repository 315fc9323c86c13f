// Stands in for the FIT SDK file DecodeMode.cs.
