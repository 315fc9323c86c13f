// Stands in for the FIT SDK file FitException.cs.
