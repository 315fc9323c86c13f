// Stands in for the FIT SDK file FitListener.cs.
