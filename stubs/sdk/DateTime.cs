// Stands in for the FIT SDK file DateTime.cs.
